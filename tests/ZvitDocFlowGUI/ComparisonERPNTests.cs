using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ezvit;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Comparison;
using ZvitInterface;
using ZvitShared.Helpers;
using Tests.ZvitCorpGUI;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The comparison of the firm's documents with the tax office's register (ERPN): for the period the server counts
    /// the documents of both by day; a day whose extract came after it but whose counts differ is told as documents
    /// missing, to be asked of the register.
    /// </summary>
    public class ComparisonERPNTests
    {
        [Fact]
        public void ADayWhoseCountsDifferIsToldAsDocumentsMissing()
        {
            DateTime day = DateTime.Today.AddDays(-1);
            var details = new DataTable();
            foreach (string column in new[] { "FORDATE", "SENDDATE" })
                details.Columns.Add(column, typeof(DateTime));
            foreach (string column in new[] { "ANSWERCODE", "ANSWERCODESMKOR", "REQCODE" })
                details.Columns.Add(column, typeof(long));
            details.Columns.Add("CNTACTUAL", typeof(bool));
            details.Columns.Add("ISFILL", typeof(int));
            // The extract of the day came the day after it (current), but the counts of the firm and the register differ.
            details.Rows.Add(day, day.AddDays(1).AddHours(10), 7L, DBNull.Value, 3L, false, 0);
            var counters = new DataTable();
            counters.Columns.Add("ROUTE", typeof(int));
            counters.Columns.Add("REALCNT", typeof(int));
            counters.Rows.Add(2, 5);

            Ctx oldCtx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            try
            {
                using (new ServedObjects()
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo>())
                    // the user's roles set nothing for the mail, so it may receive it
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => null)
                    .Serve<IComparison>("UpdateStopAtRegInProd", a => null)
                    .Serve<IComparison>("GetCardcodesToConvert", a => new List<long>())
                    .Serve<IComparison>("GetRegStatCounters", a => counters)
                    .Serve<IComparison>("GetRegStatCountersDetail", a => details)
                    .Serve<IComparison>("CheckDocSMKOR", a => { a[1] = false; return false; }))
                using (var main = new FormMain())
                {
                    main.Show();
                    // What the menu item mnuComparisonERPN runs once CanRunModule allows Comparison.
                    UCComparisonERPN.Run();
                    var comparison = Assert.IsType<UCComparisonERPN>(Assert.Single(main.TabUserControls));
                    comparison.RefreshView();

                    UltraLabel told = Label(comparison, "uLbl3"), missing = Label(comparison, "uLbl2"), extract = Label(comparison, "uLblNoActual");
                    Assert.True(told.Visible);
                    Assert.StartsWith("Для отримання документів, яких не вистачає", told.Text);
                    Assert.True(missing.Visible);
                    Assert.False(extract.Visible);
                }
            }
            finally
            {
                Globals.Ctx = oldCtx;
            }
        }

        private static UltraLabel Label(UCComparisonERPN comparison, string name)
        {
            return (UltraLabel)typeof(UCComparisonERPN).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(comparison);
        }
    }
}
