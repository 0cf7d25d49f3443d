/*
 * Opens the five-period view on the database through the server's Reps and Org objects, with the
 * main window answered by a RealProxy over IMainWindow. The test writes an organisation, a form
 * with its part and group, and a document of this month. It then swaps Globals.MainWindow, Ctx and
 * the firm, resets the subsystem access cache, and serves the remote calls the view makes. It
 * checks the listed rows, that no message box was raised, the print tool, the caption and a
 * refresh. The finally block puts every changed Globals value back and resets the cache again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>The five-period view (UCGalsaRixByPer5), as the menu opens it behind the licence check, on the PostgreSQL database
    /// through the server's Reps and Org: an organisation without a department lists its report of this month, whose row chosen
    /// offers Друк, and on Оновити a report made since.</summary>
    public class GalsaRixByPer5Tests
    {
        /// <summary>
        /// GetTransparentProxy on this class yields an IMainWindow whose every call arrives in
        /// Invoke as a method-call message, dispatched by method name.
        /// </summary>
        internal sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Controls the view links in, read back as the main window's tabs.
            /// </summary>
            public readonly List<UserControl> Tabs = new List<UserControl>();
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Tools handed out by name, kept so the test reads the same tool the view enabled or
            /// disabled.
            /// </summary>
            public readonly Dictionary<string, ToolBase> Tools = new Dictionary<string, ToolBase>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    // A property getter arrives under its get_ name.
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": break;
                    case "GetPopupMenuToolByName": result = new PopupMenuTool((string)call.Args[0]); break;
                    case "GetButtonToolByName":
                    case "GetMenuItemByName":
                        ToolBase tool;
                        // The first request for a name creates a ButtonTool, and later requests
                        // get that same one, for buttons and menu items alike.
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    // a long job's wait panel, the view refreshed, a message box answered OK and noted
                    case "ShowWait": result = new UserControl(); break;
                    case "HideWait":
                    case "RefreshView": break;
                    // Each message box text is recorded and answered OK, so an error shown by the
                    // view is caught by the empty-Messages check.
                    case "SafeMsgBox": Messages.Add((string)call.Args[0]); result = DialogResult.OK; break;
                    // Any other member fails with NotSupportedException, which the caller receives
                    // as the call's exception.
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // The result goes back with no out arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheViewOpensWithTheFirmsReportsAndAReportsRowOffersPrint()
        {
            // an organisation whose row holds only code, EDRPOU and names (no department), with a report of this month
            const long org = 900000166;
            // Form, part and group share one code, so one parameter fills every statement.
            const int form = 900000166;
            // Registers SingleDbStartupConnect as the IStartupConnect implementation before
            // DataFactory is asked for the database below.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Rows that name the form are deleted before the FORM, PART and GROUPS rows,
                // clearing what an earlier run left.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM PART WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '90016600', 'ТОВ Періоди', 'Періоди')", "org", org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0100166', 'Декларація')", "form", form);
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (@form, 'ДПС')", "form", form);
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (@form, 'Податкова звітність')", "form", form);
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @form, @form)", "form", form);
            }
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            var orgs = new global::ZvitPublishedObjects.Server.Org();
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "90016600", FormCode = form, PerType = EPeriodType.Month, PerDate = month, CrtUserId = 1 });

            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string dept = Globals.CurrentFirmDept;
            var window = new MainWindow();
            // From here the view's main-window calls reach MainWindow.Invoke.
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = org };
            // Cleared so access is worked out again under the new context; it is cleared again in
            // finally.
            SubSystemAccess.ResetCache();
            try
            {
                // CanRunModule is answered false for every module, and the view's other remote
                // calls go to the server objects or get empty answers.
                using (new ServedObjects()
                    .Serve<IReps>("GetPeriodList", a => reps.GetPeriodList((bool)a[0]))
                    .Serve<IReps>("GetRepRst", a => reps.GetRepRst((RepListForSignRstParams)a[0], a[1], (bool)a[2], (long)a[3], (bool)a[4]))
                    .Serve<IProtect>("CanRunModule", a => false)
                    .Serve<IReps>("GetFormPart", a => reps.GetFormPart((long)a[0]))
                    .Serve<IReps>("GetCHARCODEByFormCode", a => reps.GetCHARCODEByFormCode((long)a[0]))
                    .Serve<IReps>("CheckIsDPAPacketForm", a => reps.CheckIsDPAPacketForm((long)a[0], (PacketFormType)a[1]))
                    .Serve<global::ZvitInterface.Archive.IRDHistory>("IsCardHistory", a => { bool removed; return new global::ZvitPublishedObjects.Server.RDHistory().IsCardHistory((long)a[0], out removed); })
                    .Serve<IOrg>("GetOrgByCode", a => orgs.GetOrgByCode((long)a[0]))
                    .Serve<IOrg>("GetOrgDateBeg", a => orgs.GetOrgDateBeg(a[0]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    // the organisation chosen in the main window: its parameters read from its row
                    Globals.LoadOrgParams(org);
                    UCGalsaRixByPer5.Run(Globals.MainWindow);
                    // Run linked exactly one control, the view.
                    var view = (UCGalsaRixByPer5)window.Tabs.Single();
                    try
                    {
                        // The grid is a private field of the view's base class, so it is read from
                        // BaseType.
                        var grid = (UltraGrid)typeof(UCGalsaRixByPer5).BaseType.GetField("ultraGrid1",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                        Assert.Contains("T0100166", grid.Rows.Select(r => r.Cells["CHARCODE"].Value as string));
                        Assert.Empty(window.Messages);
                        // the report's row chosen offers Друк (the register's tools for its row)
                        grid.ActiveRow = null;
                        // The active row is cleared just above so that choosing this row is a
                        // change of active row even if it was already active.
                        grid.ActiveRow = grid.Rows.First(r => "T0100166".Equals(r.Cells["CHARCODE"].Value));
                        // The "print" entry exists only if the view asked for it by name; a
                        // missing key throws KeyNotFoundException.
                        Assert.True(window.Tools["print"].SharedProps.Enabled);
                        Assert.Equal("Документи за п'ятьма періодами", view.Caption); // the tab's title
                        // a report made after the view opened (an import's) is listed on Оновити
                        reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "90016600", FormCode = form, PerType = EPeriodType.Month, PerDate = month, CrtUserId = 1 });
                        // The view re-reads the reports from the server.
                        view.refresh_Execute(null);
                        // Two rows for T0100166: the first document and the one written after the
                        // view opened.
                        Assert.Equal(2, grid.Rows.Count(r => "T0100166".Equals(r.Cells["CHARCODE"].Value)));
                    }
                    finally { view.Dispose(); }
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmDept = dept;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
