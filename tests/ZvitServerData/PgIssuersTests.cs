/*
 * Checks that a half-year card of the financial results form is found when the issuers' data is
 * asked for by quarter. The test seeds a form with character code S0100212 and creates the card
 * through IRepData. It then queries IIssuersData with the June date and with the March date.
 */
using System;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The issuers' reports of a period (the data layers' IIssuersData) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgIssuersTests
    {
        /// <summary>
        /// The firm code and the form code share one value. The firm's cards and that form are
        /// cleared before seeding.
        /// </summary>
        private const long Org = 900000042;
        private const int Form = 900000042;

        public PgIssuersTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgIssuersTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void SecondQuarterOfTheFinancialResultsIsFoundUnderTheHalfYear()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'S0100212', 'Звіт про фінансові результати')", "form", Form);
            }
            var june = new DateTime(2024, 6, 1);
            // The card is created as a half-year dated June. Its code is what the quarterly lookup
            // must return.
            long card = DataFactory.GetZInterface<IRepData>().CreateDocument(new DocCrtParam
            {
                IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.HalfYear, PerDate = june, CrtUserId = 1
            });

            var issuers = DataFactory.GetZInterface<IIssuersData>();
            // A quarter is asked for with the June date, yet the half-year card is expected to be
            // the one row found.
            var found = issuers.GetIssuersData("S0100212", Org, june, (int)EPeriodType.Quarter);
            Assert.Single(found.Rows);
            Assert.Equal(card, Convert.ToInt64(found.Rows[0]["CODE"]));
            // The March quarter finds nothing, so the match depends on the date and not only on
            // the form and firm.
            Assert.Empty(issuers.GetIssuersData("S0100212", Org, new DateTime(2024, 3, 1), (int)EPeriodType.Quarter).Rows);
        }
    }
}
