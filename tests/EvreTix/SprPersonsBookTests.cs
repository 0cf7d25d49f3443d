using System;
using System.Data;
using Xunit;
using ZvitData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The staff book (UCPersonSpr) as the persons' books (UCSharePers, Довідники → Співробітники, засновники, інші особи)
    /// read it from the server's IPersonSpr on the PostgreSQL database: the rows its Додати запис opens the card (PersonEdit) on.
    /// </summary>
    public class SprPersonsBookTests
    {
        private const long Firm = 900000462;

        /// <summary>
        /// The firm's person comes with the names of its tax inspection and department, which the card binds, and a row added
        /// to the list takes a code below zero (it had none, and the card's read of the new person's work record by that code
        /// threw "Object cannot be cast from DBNull"; the card's bindings of the names threw "Cannot bind to property").
        /// </summary>
        [Fact]
        public void TheFirmsPersonsComeWithTheCardsNamesAndANewRowTakesACode()
        {
            ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = '4646'");
            ZvData.DB.ExecuteNC("INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('4646', 'ДПІ у місті')");
            ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, TAXINSPNUM) VALUES (@org, '1234567890', 'Коваленко Олена Петрівна', '4646')", "org", Firm);
            try
            {
                DataTable persons = new ZvitPublishedObjects.Server.PersonSpr().GetPersons(Firm);
                Assert.Equal("ДПІ у місті", persons.Rows[0]["TAXINSPNAME"]);
                Assert.True(persons.Columns.Contains("DEPNAME") && persons.Columns.Contains("DOCNAME") && persons.Columns.Contains("USEEMAIL"));
                Assert.True(Convert.ToInt64(persons.DefaultView.AddNew()["CODE"]) < 0);
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = '4646'");
            }
        }
    }
}
