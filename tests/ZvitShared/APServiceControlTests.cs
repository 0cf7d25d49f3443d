using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    [Collection("CurrentConfig")]
    public class APServiceControlTests
    {
        [Fact]
        public void ConfiguredOrganisationRunsItsJobPassAfterPassUntilStopped()
        {
            var counters = new DataTable();
            counters.Columns.Add("REQCODE", typeof(long));
            var server = new ServerObjects();
            var comparison = new ServerCalls(typeof(IComparison), (name, args) => name == "GetRegStatCountersDetail" ? counters : null);
            server.Objects[typeof(IComparison)] = comparison;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            IAPServiceControl control = new APServiceControl();
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                Assert.False(control.Start(new OperationInitiator { UserId = 4 }));
                Assert.NotEmpty(control.GetLastStartProtocol());

                control.Configure(new AutoProcStartParamsList
                {
                    new AutoProcStartParams
                    {
                        IdOrg = 3, IdUser = 4, CommonParams = new AutoProcCommonParams { Interval = 50 },
                        ItemParams = new Dictionary<LogEnum, Dictionary<string, object>>
                        {
                            { LogEnum.AutomaticProcessEnum, new Dictionary<string, object> { { "SendReqForDate", true }, { "CntSendForDate", "1" } } }
                        }
                    }
                });
                Assert.True(control.Start(new OperationInitiator { UserId = 4 }));
                Assert.Equal(AutoProcState.Started, control.State);
                Assert.Equal(new List<long> { 3 }, control.GetConfiguredOrgs());
                // Each pass asks for the day before today's counters.
                var deadline = DateTime.Now.AddSeconds(20);
                while (comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(3,")).Count < 2 && DateTime.Now < deadline)
                    Thread.Sleep(20);
                control.Stop(new OperationInitiator { UserId = 4 });
                Assert.Equal(AutoProcState.Stopped, control.State);
                Assert.Equal(AutoProcState.Stopped, control.GetOperationInitiator().State);
                var passes = comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(3," + DateTime.Today.AddDays(-1))).Count;
                Assert.True(passes >= 2, passes + " passes");
                Thread.Sleep(200);
                Assert.Equal(passes, comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(")).Count);
            }
            finally
            {
                control.Stop(null);
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
