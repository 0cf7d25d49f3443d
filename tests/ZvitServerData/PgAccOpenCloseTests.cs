/*
 * Seeds a form with char code DPI20101 and a firm. It then creates the firm's May 2024 notice card
 * through Reps.CreateDocument and marks it sent. Last, it checks that AccOpenClose lists the card
 * in the register for a date within May but not June, and counts it under its sending state. The
 * setup deletes and reinserts rows under fixed codes, so a run does not depend on what an earlier
 * run left.
 */
using System;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MelleLia;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
	/// <summary>
	/// The account opening and closing notices' server (the published IAccOpenClose) on the PostgreSQL database of
	/// db/pg/create.sh: a firm's notice card of a month is listed in that month's register and counted under its state.
	/// </summary>
	public class PgAccOpenCloseTests
	{
		private const long Org = 900000041;
		private const int Form = 900000041;

		public PgAccOpenCloseTests()
		{
			// Clearing the ambient transaction keeps the test's database calls from enlisting in a
			// transaction left current on the thread.
			System.Transactions.Transaction.Current = null;
		}

		static PgAccOpenCloseTests()
		{
			// Runs once, before the class's first test, and registers SingleDbStartupConnect in
			// the provider as the type for IStartupConnect.
			MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
		}

		[Fact]
		public void NoticeOfTheMonthIsListedInItsRegisterAndCountedUnderItsState()
		{
			var db = DataFactory.GetZInterface<IZvData>();
			using (DbConnection con = db.NewConnect())
			{
				// Cards of the org or form are removed before the org and form rows they name.
				db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org OR FORM = @form", "org", Org, "form", Form);
				db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
				db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
				db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'DPI20101', 'Повідомлення про відкриття рахунку')", "form", Form);
				db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '41000041', 'Фірма')", "org", Org);
			}
			var perDate = new DateTime(2024, 5, 1);
			long card = new Reps().CreateDocument(new DocCrtParam
			{
				IDOrg = Org, OrgEDRPOU = "41000041", FormCode = Form, PerType = EPeriodType.Month, PerDate = perDate, CrtUserId = 1
			});
			using (DbConnection con = db.NewConnect())
				db.Execute(con, "UPDATE CARD SET SENDSTT = @stt WHERE CODE = @card", "stt", (int)DocSendStt.Sent, "card", card);

			IAccOpenClose server = new AccOpenClose();
			// 15 May is inside the card's month, so the card is listed; a date in June gives an
			// empty register.
			AccOpenCloseRstDS rst = server.GetAccOpenCloseRst(Org, 1, perDate.AddDays(14), "DPI20101", (int)DocSendStt.ALL);
			Assert.Equal(card, Assert.Single(rst.Rst).CODE);
			Assert.Empty(server.GetAccOpenCloseRst(Org, 1, perDate.AddMonths(1), "DPI20101", (int)DocSendStt.ALL).Rst);

			AccOpenCloseRstDS cnt = server.GetAccOpenCloseRstCnt(Org, 1, perDate, "DPI20101");
			// The single card is expected to count 1 both under Sent and under _NOT_DEFINED.
			Assert.Equal(1, cnt.Rst101Cnt.Single(r => r.STT == (int)DocSendStt.Sent).CNT);
			Assert.Equal(1, cnt.Rst101Cnt.Single(r => r.STT == (int)DocSendStt._NOT_DEFINED).CNT);
		}
	}
}
