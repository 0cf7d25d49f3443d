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

        /// <summary>As the persons' book (UCPersonSpr) adds and edits a person, and the signer's check finds them by tax number.</summary>
        [Fact]
        public void PersonIsAddedEditedAndFoundByTaxNumber()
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

            PersonDS.PHYSPERSONSDataTable found = persons.GetPersonByINNAndIDORG(Org, "1234567890");
            Assert.Equal("Коваль Іван Петрович", Assert.Single(found).NAME);
            Assert.True(persons.ExistsPersonsByOrg(Org));
        }
    }
}
