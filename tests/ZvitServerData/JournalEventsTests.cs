/*
 * Checks that the journal of events reports the user, machine name and IP of the automatic
 * processing's initiator for an organisation with a running job, and null for one without. Both
 * calls it makes to IAPServiceControl are answered by ServedObjects with the fixed values set up
 * here.
 */
using System.Collections.Generic;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using Tests.ZvitCorpGUI;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's journal of events (the published IJournalEvents): the automatic handler of an organisation, as the
    /// server's automatic processing keeps it.
    /// </summary>
    public class JournalEventsTests
    {
        [Fact]
        public void HandlerIsTheLastInitiatorOfTheOrganisationsRunningJobsElseNone()
        {
            var initiator = new OperationInitiator { UserId = 4, MachineName = "station", IP = "127.0.0.1" };
            var running = new AutoProcStartParamsList { new AutoProcStartParams { IdOrg = 3 } };
            // The answers are registered for the using block, so every journal call is made inside
            // it.
            using (new ServedObjects()
                .Serve<IAPServiceControl>("GetAllRunnedTasksConfiguration", args => running)
                .Serve<IAPServiceControl>("GetOperationInitiator", args => initiator))
            {
                IJournalEvents journal = new JournalEvents();
                AutoHandlerParams handler = journal.GetAutoHandlerParams(3);
                Assert.Equal(4, handler.IdUser);
                Assert.Equal("station", handler.MachineName);
                Assert.Equal("127.0.0.1", handler.MachineIP);
                // Org 5 is not in the running list, so no handler comes back.
                Assert.Null(journal.GetAutoHandlerParams(5));
            }
        }
    }
}
