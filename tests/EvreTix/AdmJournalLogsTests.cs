using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvreTix.Adm;
using Tests.Station;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>The journal of events' view (EvreTix.Adm.UCAdmJuornalLogs: Журнал подій of Звірка документів з ЄРПН and of the
    /// administration's journal), its Показати over the server's IJournalEvents on the PostgreSQL database.</summary>
    public class AdmJournalLogsTests
    {
        /// <summary>Показати lists the organisation's events of the kinds asked (IJournalEvents.GetMergedJournalLogs threw
        /// NotImplementedException and the station ended).</summary>
        [Fact]
        public void ShowListsTheOrganisationsEventsOfTheKindsAsked()
        {
            const long firm = 900000461;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            var server = new ZvitPublishedObjects.Server.JournalEvents();
            try
            {
                server.CurrentEvent(LogEnum.WorkGovQrySMKOR, "Запит до ЄРПН", global::ZvitClientInterface.Client.Globals.UserID, "host", firm);
                using (var services = new FakeServices())
                using (var form = new System.Windows.Forms.Form())
                {
                    services.Add<IJournalEvents>((m, a) => server.GetType().GetMethods().First(x => x.Name == m && x.GetParameters().Length == a.Length).Invoke(server, a));
                    var view = new UCAdmJuornalLogs { OrgCode = firm, EventTypes = new List<LogEnum> { LogEnum.WorkGovQrySMKOR } };
                    form.Controls.Add(view);
                    form.Show();
                    // the period filter's Показати (today to today, as it opens)
                    ((global::EvreTix.Filters.UCFilterPeriods)typeof(UCAdmJuornalLogs).GetField("ucFilterPeriods", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).RefreshView();
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(UCAdmJuornalLogs).GetField("ugJournalLogs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal("Запит до ЄРПН", Assert.Single(grid.Rows.GetAllNonGroupByRows()).Cells["TEXT"].Value);
                }
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @org", "org", firm);
            }
        }
    }
}
