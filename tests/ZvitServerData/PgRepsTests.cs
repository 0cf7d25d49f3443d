using System;
using System.Collections.Generic;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's reports and documents (the published IReps) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgRepsTests
    {
        private const long Org = 900000041;
        private const int Form = 900000041;

        public PgRepsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRepsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void DocumentOfAPeriodIsCreatedFoundByItsPeriodAndDeleted()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0041', 'Звіт')", "form", Form);
            }
            IReps reps = new Reps();
            DateTime perDate;
            Assert.True(reps.MakePerDate((int)EPeriodType.Quarter, 2, 2024, out perDate));
            Assert.Equal(new DateTime(2024, 6, 1), perDate);

            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Quarter, PerDate = perDate, CrtUserId = 1
            });
            Assert.Equal(new[] { card }, reps.GetCardCodesByParam("T0041", (int)EPeriodType.Quarter, perDate, Org, false, false, false));
            Assert.Equal("T0041", reps.GetCHARCODEByCardCode(card));
            reps.SaveCardFieldsData(card, new Dictionary<string, object> { { "STATUS", 3 } });
            var fields = reps.GetCardFieldsData(card, "STATUS", "FORM");
            Assert.Equal(3, Convert.ToInt32(fields["STATUS"]));
            Assert.Equal(Form, Convert.ToInt32(fields["FORM"]));
            Assert.Equal(Org, Assert.Single(reps.GetCardData(card)).IDORG);
            reps.SaveExchangeDocId("EX-" + card, (object)card);
            Assert.Equal("EX-" + card, reps.GetExchangeDocId(card));

            reps.DeleteDocument(card);
            Assert.Empty(reps.GetCardCodesByParam("T0041", (int)EPeriodType.Quarter, perDate, Org, false, false, false));
        }

        [Fact]
        public void PeriodsMapToTheFormsPeriodColumnsAndBadNumbersAreRefused()
        {
            IReps reps = new Reps();
            Assert.Equal("QUART3", reps.GetFormPerFieldByType(EPeriodType.Quarter, new DateTime(2011, 9, 1)));
            Assert.Equal("HALF2", reps.GetFormPerFieldByType(EPeriodType.HalfYear, new DateTime(2011, 12, 1)));
            Assert.Equal("DECEMB", reps.GetFormPerFieldByType(EPeriodType.Month, new DateTime(2011, 12, 1)));
            Assert.Equal(string.Empty, reps.GetFormPerFieldByType(EPeriodType.Day, new DateTime(2011, 12, 1)));
            DateTime perDate;
            Assert.False(reps.MakePerDate((int)EPeriodType.Quarter, 5, 2024, out perDate));
            Assert.False(reps.MakePerDate((int)EPeriodType.Day, 1, 2024, out perDate));
        }
    }
}
