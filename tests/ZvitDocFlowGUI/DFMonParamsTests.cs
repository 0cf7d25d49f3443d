/*
 * Exercises the monitor's settings form end to end over real server objects. The organisation's
 * limit, settings and exchange-mode rows are cleared and one limit row without a limit is seeded.
 * The global context and current firm are then swapped, and fake services are registered that
 * route to server objects. Next the monitor opens in the main window, and its settings tool is run
 * twice while a timer answers message boxes and edits, then reads, the form's grid. The asserts
 * check the count of boxes, the values read back and the stored exchange mode, and the globals are
 * restored in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst;
using ZvitDocFlowInterface;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitShared.Helpers;
using Tests.Station;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.ExeCryptor;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The monitoring parameters (FormDocParams) opened by the monitor's tsSettings tool over the PostgreSQL database
    /// through the server's DFDocParams and DFDocsMgr: a time limit set and saved comes back when they are opened again, with the
    /// registration-only mode the missing licence forced.
    /// </summary>
    public class DFMonParamsTests
    {
        static DFMonParamsTests()
        {
            // The static constructor runs once before the class is first used, so every test here
            // sees the single-database startup connection registered in the environment's
            // provider.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void ALimitSavedFromTheMonitorsParametersIsReadBack()
        {
            const long org = 900000221;
            // Clearing the ambient transaction makes the deletes and the insert below run outside
            // any transaction left on this thread.
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM RDDOCXCHGLIM WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM RDDFSETT WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM RDXCHGMODE WHERE IDORG = @org", "org", org);
                // Exactly one limit row is seeded because the timer later takes the grid's rows
                // with Single, which throws on zero or several rows.
                db.Execute(con, "INSERT INTO RDDOCXCHGLIM (IDORG, SDOCTYPE, XCHGCODE, HASLIMIT) VALUES (@org, 10100, -1, 0)", "org", org);
            }
            var server = new global::ZvitPublishedObjects.Server.DFDocParams();
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            // Context and current firm both point at the test organisation; the old values saved
            // above are put back in the finally block.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            // The subsystem is reset here and again in the finally block, so the test starts and
            // ends with it reset.
            global::EvreTix.RTFDoc.DocFlowSubSys.Reset();
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, org, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // No hardware keys, ErrKeyAbsent for every CanProcess call and false for
                    // anything else: this licence refusal produces the single message box counted
                    // at the end.
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>()
                        : method.StartsWith("CanProcess") ? KeyChkResult.ErrKeyAbsent : (object)false);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection() : null);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    // the monitor's own lists from the server's DFDocsMgr (an organisation with no documents in the exchange)
                    var docs = Activator.CreateInstance(Type.GetType("ZvitDocFlowServer.Rst.DFDocsMgr, ZvitDocFlowServer"), true);
                    services.Add<IDFDocs>((method, args) =>
                    {
                        // The first interface method with the same name and parameter count is
                        // invoked on the server object. The TargetInvocationException from
                        // reflection is unwrapped so callers see the server's own exception.
                        try { return typeof(IDFDocs).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(docs, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    });
                    // the mail subscription: the server publishes no ISubscribe (none saved)
                    services.Add<ISubscribe>((method, args) => null);
                    // the OK's sender of the tax invoices asks the server's ZMail whether the mail is free
                    var mail = new global::ZvitPublishedObjects.Server.ZMail();
                    services.Add<IZMail>((method, args) => typeof(IZMail).GetMethod(method).Invoke(mail, args));
                    // Every call is served by the same DFDocParams instance that the final
                    // assertion queries for the exchange mode.
                    services.Add<IDFDocParams>((method, args) => typeof(global::ZvitPublishedObjects.Server.DFDocParams).GetMethod(method).Invoke(server, args));

                    using (var main = new FormMain())
                    {
                        main.Show();
                        UCDFMon.Run();
                        var mon = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFMon>());
                        var seen = new List<string>();
                        string[] readBack = null;
                        int boxes = 0;
                        var timer = new Timer { Interval = 200 };
                        // Each tick handles one thing. An open message box is counted, clicked and
                        // ends the tick. Otherwise, if the settings form is open, the tick acts on
                        // it depending on whether readBack is still null.
                        timer.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                            if (box != null)
                            {
                                boxes++;
                                box.Controls.OfType<Button>().First().PerformClick();
                                return;
                            }
                            var form = Application.OpenForms.OfType<FormDocParams>().FirstOrDefault();
                            if (form == null) return;
                            var grid = (UltraGrid)form.Controls.Find("ugLim", true).Single();
                            UltraGridRow row = grid.Rows.Single();
                            // A null readBack means this is the first opening of the form, where
                            // the change is made and saved with OK.
                            if (readBack == null)
                            {
                                // the user's change: the limit of 36 hours set on the document type's row
                                row.Cells["HASLIMIT"].Value = 1;
                                row.Cells["TIMELIMIT"].Value = "36";
                                // The empty array marks the first pass as done, so the next
                                // opening takes the reading branch instead of editing again.
                                readBack = new string[0];
                                ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("btOK", true).Single()).PerformClick();
                            }
                            else
                            {
                                // Values are captured as strings, e.g. "1" and "36", then the form
                                // is cancelled so the reading saves nothing.
                                readBack = new[] { row.Cells["HASLIMIT"].Value.ToString(), row.Cells["TIMELIMIT"].Value.ToString() };
                                ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("btCancel", true).Single()).PerformClick();
                            }
                        };
                        timer.Start();
                        try
                        {
                            // What FormMain runs for the monitor's tool tsSettings (its <key>_Execute), twice: the change, then the reading.
                            MethodInfo settings = typeof(UCDFMon).GetMethod("tsSettings_Execute", BindingFlags.Instance | BindingFlags.NonPublic);
                            // The timer started above does the work on the forms these two calls
                            // open; the first call saves, the second reads back.
                            settings.Invoke(mon, new object[] { new ButtonTool("tsSettings") });
                            settings.Invoke(mon, new object[] { new ButtonTool("tsSettings") });
                        }
                        finally
                        {
                            // The timer is disposed before the asserts so it clicks nothing in
                            // later windows.
                            timer.Dispose();
                            mon.Dispose();
                        }

                        // Only one box is expected: the second opening shows none, since the mode
                        // had already been switched by then.
                        Assert.Equal(1, boxes); // the licence's refusal, only while the mode was not yet registration only
                        Assert.Equal(new[] { "1", "36" }, readBack);
                        // The mode the licence refusal forced was stored on the server and is read
                        // back from the same instance.
                        Assert.Equal(NNXchgMode.WORK_WITHOUT_GOV, server.GetNNXchgMode(org));
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                global::EvreTix.RTFDoc.DocFlowSubSys.Reset();
            }
        }
    }
}
