/*
 * Runs the automatic-processing control in-process against recording fakes of the application
 * server, which the environment's object provider hands out while the test lasts. The control is
 * started once with nothing configured, then configured for organisation 3 and user 4 and started
 * again. While its job runs in the background, the test checks configuration hashes, monitor
 * states and active users, waits for two passes, stops the control and reads what the fakes
 * recorded. The finally block stops the control and puts the provider back, so later tests see
 * neither a running job nor these fakes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The collection runs its tests one after another, because each test swaps the environment's
    /// process-wide object provider.
    /// </summary>
    [Collection("CurrentConfig")]
    public class APServiceControlTests
    {
        [Fact]
        public void ConfiguredOrganisationRunsItsJobPassAfterPassUntilStopped()
        {
            // One day with no query yet, for an organisation that the server keeps as a legal entity.
            var counters = new DataTable();
            counters.Columns.Add("REQCODE", typeof(long));
            counters.Columns.Add("ANSWERCODE", typeof(long));
            counters.Columns.Add("CNTACTUAL", typeof(short));
            counters.Columns.Add("CHKBYDATE", typeof(DateTime));
            counters.Columns.Add("ISFILL", typeof(int));
            counters.Rows.Add(DBNull.Value, DBNull.Value, 0, DBNull.Value, 0);
            var org = new OrgDS.ORGDataTable();
            var orgRow = org.NewORGRow();
            orgRow.CODE = 3;
            orgRow.EDRPOU = "12345678";
            orgRow.JUR = 1;
            org.AddORGRow(orgRow);
            var server = new ServerObjects();
            var comparison = new ServerCalls(typeof(IComparison), (name, args) => name == "GetRegStatCountersDetail" ? counters : null);
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                // Every IReps call answers the query code 0 and sets its fifth argument to an
                // empty string, which the fake hands back to the caller as an out argument.
                args[4] = "";
                return (0L, "");
            });
            server.Objects[typeof(IComparison)] = comparison;
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(IOrg)] = new ServerCalls(typeof(IOrg), (name, args) => org);
            var journal = new ServerCalls(typeof(IJournalEvents), (name, args) => null);
            server.Objects[typeof(IJournalEvents)] = journal;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            IAPServiceControl control = new APServiceControl();
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                // With nothing configured, Start refuses and still leaves a non-empty protocol of
                // the attempt.
                Assert.False(control.Start(new OperationInitiator { UserId = 4 }));
                Assert.NotEmpty(control.GetLastStartProtocol());

                // Builds the same one-organisation setup with a given interval and its two job
                // values inserted in either order, so hashes of equal and differing setups can be
                // compared.
                AutoProcStartParamsList Config(int interval, bool valuesReversed) => new AutoProcStartParamsList
                {
                    new AutoProcStartParams
                    {
                        IdOrg = 3, IdUser = 4, CommonParams = new AutoProcCommonParams { Interval = interval },
                        ItemParams = new Dictionary<LogEnum, Dictionary<string, object>>
                        {
                            { LogEnum.AutomaticProcessEnum, valuesReversed
                                ? new Dictionary<string, object> { { "CntSendForDate", "1" }, { "SendReqForDate", true } }
                                : new Dictionary<string, object> { { "SendReqForDate", true }, { "CntSendForDate", "1" } } }
                        }
                    }
                };
                // An interval of 50 lets two passes come well inside the 20-second wait below.
                control.Configure(Config(50, false));
                Assert.True(control.Start(new OperationInitiator { UserId = 4 }));
                // A monitor takes up the running configuration only when its own differs (the same values in
                // another order do not).
                Assert.Null(control.GetAllRunnedTasksConfiguration(Config(50, true).GetMD5HashSum()));
                // A differing hash (interval 60000) gets back the running list, whose one entry
                // still carries interval 50.
                Assert.Equal(50, Assert.Single(control.GetAllRunnedTasksConfiguration(Config(60000, false).GetMD5HashSum())).CommonParams.Interval);
                Assert.Equal(AutoProcState.Started, control.State);
                Assert.Equal(new List<long> { 3 }, control.GetConfiguredOrgs());
                // A monitor reads the state of its organisation and counts as active until it exits.
                var state = control.GetStateComplex(3, 11, 10);
                Assert.Equal(AutoProcState.Started, state.State);
                Assert.Equal(4, state.LastOperationInitiator.UserId);
                Assert.NotNull(state.SubscriptionStates);
                Assert.Null(control.GetStateComplex(5, 11, 10));
                // Two monitors count as active here; once 11 exits only one is left, so 11 was one
                // of them.
                Assert.Equal(2, control.GetActiveUsersCount(12, 10));
                control.OnUserExit(11);
                Assert.Equal(1, control.GetActiveUsersCount(12, 10));
                // Each pass asks for the day before today's counters.
                var deadline = DateTime.Now.AddSeconds(20);
                // Polls every 20 ms for up to 20 seconds until at least two passes have updated
                // organisation 3's counters; if the deadline passes first, the checks below fail.
                while (comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(3,")).Count < 2 && DateTime.Now < deadline)
                    Thread.Sleep(20);
                control.Stop(new OperationInitiator { UserId = 4 });
                Assert.Equal(AutoProcState.Stopped, control.State);
                Assert.Equal(AutoProcState.Stopped, control.GetOperationInitiator().State);
                // Once the control has stopped, nothing runs, so even the hash of the setup that
                // was running gets an empty list rather than null.
                Assert.Empty(control.GetAllRunnedTasksConfiguration(Config(50, false).GetMD5HashSum()));
                var passes = comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(3," + DateTime.Today.AddDays(-1))).Count;
                Assert.True(passes >= 2, passes + " passes");
                // The pause lets any pass still under way after Stop show up. The total of
                // UpdateDocRegCounter calls must then equal yesterday's count, so no pass ran
                // after Stop and none asked for another day.
                Thread.Sleep(200);
                Assert.Equal(passes, comparison.Calls.FindAll(c => c.StartsWith("UpdateDocRegCounter(")).Count);
                // The day's query is asked for the organisation's kind as the server keeps it.
                Assert.Contains(reps.Calls, c => c.StartsWith("GetRequestByDate(" + DateTime.Today.AddDays(-1) + ",3,4,True,"));
                // the job's log goes to the journal of events under the job's name
                Assert.Contains(journal.Calls, c => c.StartsWith("SaveUserEvent(3,4,AutomaticProcessEnum,"));
            }
            finally
            {
                // Stops the job even when an assertion above failed, before the provider is put
                // back.
                control.Stop(null);
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
