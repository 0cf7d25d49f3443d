/*
 * Tests the monitor controller against served service calls. A state variable feeds the served
 * State getter, and one configured organisation with code 11 is served with the lookups its item
 * needs. The non-public controller is then made and queried by reflection. Its single item and
 * that item's journal are checked, and the journal's timer is stopped and the journal disposed.
 * Finally the state is switched to Stopped and a fresh controller must report the service as not
 * running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace Tests.APMonitor
{
    /// <summary>
    /// At its start the monitor's controller asks the service whether it runs: a running service's organisations
    /// become the monitor's items, shown as started, each with the journal of the automatic processing listing the
    /// jobs this build has; a stopped service leaves the choice to the user.
    /// </summary>
    public class ControllerStateTests
    {
        [Fact]
        public void TheRunningServicesOrganisationsBecomeStartedItemsWithTheirJournal()
        {
            // The get_State lambda captures this local, so setting it later changes what the
            // served service reports.
            AutoProcState state = AutoProcState.Started;
            // One organisation row with code 11, the code GetConfiguredOrgs returns, is served to
            // the controller's organisation lookups.
            var org = new OrgDS();
            org.ORG.AddORGRow(org.ORG.NewORGRow());
            org.ORG[0].CODE = 11;
            var kinds = new RTFTmplDS.HBSDOCDataTable();
            kinds.Columns.Remove(kinds.CHECKEDColumn);
            // Each Serve pairs an interface method (get_State being the State property's getter)
            // with the lambda that gives its result while the using block lasts.
            using (new ServedObjects()
                .Serve<IAPServiceControl>("get_State", args => state)
                .Serve<IAPServiceControl>("GetConfiguredOrgs", args => new List<long> { 11 })
                .Serve<IOrg>("GetOrgInfo", args => org.ORG)
                .Serve<IOrg>("GetOrgByCode", args => org)
                .Serve<IOrg>("GetOrgDateBeg", args => new DateTime(2020, 1, 1))
                .Serve<IJournalEvents>("GetLogInfo", args => new JournalEventsDS.LogsDataTable())
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", args => new SubSystemSettingsCollection { IsAvailable = true })
                .Serve<IRTFs>("GetAutoprocThrdCnt", args => 1)
                .Serve<IRTFs>("GetAllAccessibleCharcodesForOrg", args => new List<string>())
                .Serve<IRTFTmpl>("GetHBSDOCSpr", args => kinds)
                .Serve<IReps>("GetAutoExportPdfValue", args => 0)
                .Serve<IZMail>("GetAddrListByType", args => new MailAddrBookDS.ADDRBOOKDataTable()))
            {
                Globals.UserID = 7;
                // as the monitor's start sets it
                var savedCtx = Globals.Ctx;
                // The context is replaced with one for unified automatic processing, and the saved
                // one is put back at the end.
                Globals.Ctx = new global::EvreTix.CtxProvider { IsUnifiedAutoProc = true };
                // Controller is looked up by name in the monitor's assembly and built with
                // nonPublic true, so a non-public constructor is accepted.
                Type controllerType = typeof(global::APMonitor.FormChooseFewOrg).Assembly.GetType("APMonitor.Controller");
                object controller = Activator.CreateInstance(controllerType, true);
                // With the served state Started, the check returns true and records Started as
                // ServiceState.
                Assert.True((bool)controllerType.GetMethod("CheckStartedServerInstance").Invoke(controller, null));
                Assert.Equal(AutoProcState.Started, controllerType.GetProperty("ServiceState").GetValue(controller));

                // The private _Items list holds exactly one item because only code 11 is
                // configured.
                var items = (System.Collections.IList)controllerType.GetField("_Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller);
                object item = Assert.Single(items.Cast<object>());
                // IdOrg is compared as a boxed long, so the expected value must be 11L, not 11.
                Assert.Equal(11L, item.GetType().GetField("IdOrg").GetValue(item));
                Assert.Equal(AutoProcState.Started, item.GetType().GetField("itemState").GetValue(item));
                var journal = (global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)item.GetType().GetField("UserControl").GetValue(item);
                // The journal's job list must hold these four kinds in exactly this order.
                Assert.Equal(new[] { LogEnum.AutomaticProcessEnum, LogEnum.l_DPAEmailSend, LogEnum.DocumentProcessing, LogEnum.AutoSendToContInvoice },
                    journal.AutoProcRunner.AutoItemProcList.AllProcEnumList.ToArray());
                // the journal's client timer is owned by no container: it is stopped and the journal disposed, so that
                // neither ticks into later tests
                ((System.Windows.Forms.Timer)typeof(global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)
                    .GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
                (journal.AutoProcRunner as global::ZvitShared.AutomaticProcessing.IRcvMailProcessorPresenter)?.DisposeUC();
                journal.Dispose();

                state = AutoProcState.Stopped;
                // A new controller is used so that nothing kept by the first one affects the
                // Stopped check, which must return false.
                Assert.False((bool)controllerType.GetMethod("CheckStartedServerInstance").Invoke(Activator.CreateInstance(controllerType, true), null));
                Globals.Ctx = savedCtx;
            }
        }
    }
}
