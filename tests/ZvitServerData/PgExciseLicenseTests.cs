/*
 * Tests the excise licences register against a live database with one licence filing and two
 * free-form cards under one organisation id. It seeds a licence form marked with the RTFExcise
 * part and a free form with none, a licence card numbered through RDCARD, and two free-form cards,
 * one under the licence and one with no parent. It then asks the register, through Ask, for its
 * summary counters and for its list in and out of the bin, and checks that only the licence card
 * shows, with its child reached through the R relation.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The excise licences' register (the published IExciseLicense) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgExciseLicenseTests
    {
        private const long Org = 900000171;
        private const int LicForm = 900000171, FreeForm = 900000172;

        public PgExciseLicenseTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgExciseLicenseTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Every ask filters on Org; the INTRASH condition is added only for the list, and the
        /// summary rows report INTRASH as one of their counted columns instead.
        /// </summary>
        private static ExciseLicenseRstParams Ask(bool summaries, int inTrash)
        {
            var rp = new ExciseLicenseRstParams(GalsaRixTypes.ExciseLicence) { Summaries = summaries };
            rp.Conditions = new ConditionsCollection { new Condition { Name = "IDORG", DataType = typeof(long), Type = ConditionType.Equal, Value = Org } };
            if (!summaries)
                rp.Conditions.Add(new Condition { Name = "INTRASH", DataType = typeof(short), Type = ConditionType.InSet, Value = inTrash });
            return rp;
        }

        /// <summary>
        /// As the register loads (UCExciseLicenseRstBase): a filing of a licence form is counted by its state and listed
        /// outside the bin with its free form under it; the bin's ask lists nothing; a form of another part is not the register's.
        /// </summary>
        [Fact]
        public void ALicenceFilingIsCountedAndListedWithWhatIsUnderIt()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@l, @f)", "l", LicForm, "f", FreeForm);
                // The licence form carries the RTFExcise part in SIGNCMPL and the free form NULL;
                // the single-row assertions below show the loose free-form card is not listed.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@l, 'J1300101', 'Заява', @part), (@f, 'J1360102', 'Лист', NULL)",
                    "l", LicForm, "f", FreeForm, "part", (int)ZFormPartSubSys.RTFExcise);
                // RETURNING CODE yields the generated key, used for the RDCARD row and as IDPARENT
                // of the first free-form card.
                long lic = Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO CARD (IDORG, FORM, SENDSTT, STATUS) VALUES (@org, @l, 0, 1) RETURNING CODE", "org", Org, "l", LicForm));
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, NUM) VALUES (@c, @org, 'Л-1')", "c", lic, "org", Org);
                // The first free-form card hangs under the licence, the second has no parent.
                db.Execute(con, "INSERT INTO CARD (IDORG, FORM, IDPARENT) VALUES (@org, @f, @p), (@org, @f, NULL)", "org", Org, "f", FreeForm, "p", lic);
            }
            IExciseLicense register = new ExciseLicense();

            DataRow counter = Assert.Single(register.GetRstDS(Ask(true, 0)).Tables["SUMMARIES"].Rows.Cast<DataRow>());
            // The one counter row reads SENDSTT 0, STATUS 1, INTRASH 0 and REC_COUNT 1: only the
            // licence card is counted, with the states it was inserted with.
            Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { "SENDSTT", "STATUS", "INTRASH", "REC_COUNT" }.Select(c => Convert.ToInt32(counter[c])).ToArray());

            DataSet rows = register.GetRstDS(Ask(false, 0));
            DataRow filing = Assert.Single(rows.Tables["query"].Rows.Cast<DataRow>());
            Assert.Equal("Л-1", filing["DOCNUM"]);
            Assert.Equal("Заява", filing["DOCNAME"]);
            // DOCNUM matches the RDCARD NUM and DOCNAME the form's NAME; the only child row in
            // relation R is the free-form card under the licence, known by its form code.
            Assert.Equal(FreeForm, Convert.ToInt32(Assert.Single(filing.GetChildRows("R"))["FCODE"]));
            // Asking with INTRASH 1 lists nothing.
            Assert.Empty(register.GetRstDS(Ask(false, 1)).Tables["query"].Rows);
        }
    }
}
