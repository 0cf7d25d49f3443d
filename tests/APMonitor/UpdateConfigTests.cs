using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// When another user has started the service with other settings, the monitor's refresh asks (FormUpdateConfig)
    /// whether to keep its own; left at its first option, nothing is saved (no file is asked for) and the service's
    /// settings are taken up, the organisation shown as started.
    /// </summary>
    [Collection("CurrentConfig")]
    public class UpdateConfigTests
    {
        [Fact]
        public void TheServicesSettingsAreTakenUpWhenTheMonitorsOwnAreNotKept()
        {
            var other = new OperationInitiator { State = AutoProcState.Started, UserId = 8, UserName = "other", MachineName = "pc2", OperTime = DateTime.Now };
            var running = new AutoProcStartParamsList { new AutoProcStartParams { IdOrg = 11, IdUser = 8,
                CommonParams = new AutoProcCommonParams { Interval = 60 * 60000 }, ItemParams = new Dictionary<LogEnum, Dictionary<string, object>>() } };
            bool asked = false;
            using (StartStopTests.Serve(new global::ZvitShared.Mechanics.APServiceControl())
                .Serve<IAPServiceControl>("GetOperationInitiator", args => other)
                .Serve<IAPServiceControl>("GetActiveUsersCount", args => 2)
                .Serve<IAPServiceControl>("GetAllRunnedTasksConfiguration", args => running)
                .Serve<IAPServiceControl>("get_State", args => AutoProcState.Started))
            using (var monitor = new Monitor())
            using (var answer = new Timer { Interval = 100 })
            {
                Assert.NotEqual(60 * 60000, monitor.Journal.Interval);
                // the question answered OK with its first option (the service's settings) as it stands
                answer.Tick += delegate
                {
                    foreach (Form question in Application.OpenForms.OfType<global::APMonitor.FormUpdateConfig>().ToArray())
                    {
                        asked = true;
                        question.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                // the refresh finds the other user's start and leaves the question to the window's thread
                monitor.Run(monitor.Action("Update"));
                for (DateTime deadline = DateTime.Now.AddSeconds(20); monitor.Journal.Interval != 60 * 60000; Application.DoEvents())
                    Assert.True(DateTime.Now < deadline, "the service's settings were not taken up");
                answer.Stop();
                Assert.True(asked);
                Assert.Equal(AutoProcState.Started, monitor.ItemState);
            }
        }
    }
}
