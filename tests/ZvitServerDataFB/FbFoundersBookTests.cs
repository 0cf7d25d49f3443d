using System;
using System.Data;
using System.Linq;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The founders' book (Довідники → Співробітники, засновники, інші особи → Пайовики) on Firebird: the application server
    /// on the Firebird database of db/fb/create.sh answers its first step (a founder added on the list and saved) through its
    /// TCP channel, as the station calls it.
    /// </summary>
    public class FbFoundersBookTests
    {
        private const long Firm = 947000003;

        /// <summary>
        /// The list's new row, filled in the founder's card (FormShareholder), is taken by the list and saved (the key column
        /// of Firebird's rows takes no null, and the card's end of the edit threw "Column 'CODE' does not allow nulls").
        /// </summary>
        [Fact]
        public void AFounderAddedOnTheListIsSavedOnFirebird()
        {
            FbTeldanexRegistersTests.Served(objects =>
            {
                var persons = (IPersonSpr)objects(typeof(IPersonSpr), "PersonSpr");
                persons.DeleteShareholdersByIdOrg(Firm);
                DataTable founders = persons.GetShareholders(Firm);
                DataRowView added = founders.DefaultView.AddNew();
                added["IDORG"] = Firm;
                added["NUM"] = "1234567899";
                added["NAME"] = "Шевченко Тарас";
                added.EndEdit();
                persons.UpdateShareholder(founders);
                Assert.Equal("Шевченко Тарас", Assert.Single(persons.GetShareholders(Firm).Rows.Cast<DataRow>())["NAME"]);
                persons.DeleteShareholdersByIdOrg(Firm);
            });
        }
    }
}
