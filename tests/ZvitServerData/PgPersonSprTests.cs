using System.Data;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The book of physical persons (the published IPersonSpr) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgPersonSprTests
    {
        private const long Org = 900000135;

        public PgPersonSprTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgPersonSprTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the persons' book (UCPersonSpr) adds and edits a person, and the card's check (PersonEdit) finds a repeated tax number.</summary>
        [Fact]
        public void PersonIsAddedEditedAndItsTaxNumberFoundRepeated()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
            IPersonSpr persons = new PersonSpr();
            PersonDS.PHYSPERSONSDataTable book = persons.GetPersons(Org);
            Assert.Empty(book);
            DataRow added = book.NewRow();
            added["IDORG"] = Org;
            added["NUM"] = "1234567890";
            added["NAME"] = "Коваль Іван";
            added["UKR_GROMAD"] = 1;
            book.Rows.Add(added);
            persons.UpdatePersons(book.GetChanges());

            book = persons.GetPersons(Org);
            Assert.Equal("Коваль Іван", Assert.Single(book).NAME);
            book[0].NAME = "Коваль Іван Петрович";
            persons.UpdatePersons(book.GetChanges());

            Assert.Empty(persons.CheckPersons(Org, System.Convert.ToInt32(book[0]["CODE"]), "1234567890").Rows);
            Assert.Equal("Коваль Іван Петрович", ((DataRow)Assert.Single(persons.CheckPersons(Org, 0, "1234567890").Rows))["NAME"]);
            Assert.True(persons.ExistsPersonsByOrg(Org));
        }
    }
}
