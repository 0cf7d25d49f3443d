/*
 * Drives UCConsProp, the consolidation properties view, without the application's window. A
 * RealProxy answers IMainWindow, and ServedObjects answers the server interfaces the view calls.
 * Globals.MainWindow and Globals.Ctx are swapped for each test and restored in finally. The view's
 * pickers are worked from a WinForms timer: it finds the open form, reads what its grid offers,
 * selects rows and presses OK while the private add handler has not yet returned. Private fields
 * and handlers are reached by name through reflection, so renaming them breaks these tests. Some
 * tests call the server's Org and Reps classes directly against the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitCorpGUI.Consolidate;
using ZvitCorpGUI.Org;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// A consolidation's properties (UCConsProp), as the register opens them: organisations are added from the directory
    /// (the server's Org over the PostgreSQL test database), which no longer offers those already taken, and the save hands
    /// the setup to the server's IReps.SaveConsProp (Reps); a form's sections are chosen among the organisation's fields and
    /// the form's own, each offered until it is taken (the form's rules come from its template, which a fresh install holds
    /// none of: given here).
    /// </summary>
    public class ConsPropOrgsTests
    {
        /// <summary>
        /// Answers IMainWindow calls made through its transparent proxy. LinkControl collects the
        /// tabs the view opens, and menu items are created on first request and then reused.
        /// </summary>
        private sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Holds every control passed to LinkControl, in order. The tests take the view from
            /// here with Single(), so a run that links a second control fails.
            /// </summary>
            public readonly List<UserControl> Tabs = new List<UserControl>();
            /// <summary>
            /// Keyed by menu item name, so asking twice for one name returns the same ButtonTool.
            /// </summary>
            public readonly Dictionary<string, ToolBase> Tools = new Dictionary<string, ToolBase>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Dispatches on the method name; property reads come as their "get_" name. Calls with
            /// nothing to give back return null. Any method not listed returns a
            /// NotSupportedException to the caller, so a new IMainWindow call from the view shows
            /// up as an error instead of a silent null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": case "ApplySubSysSubColor": case "SetToolTipText": case "HideWait": break;
                    case "ShowWait": result = new object(); break;
                    case "GetSubSysColor": result = Color.White; break;
                    case "GetLeftPartWidth": result = 10; break;
                    // The first request for a name creates a ButtonTool of that name and stores
                    // it; later requests return the stored tool.
                    case "GetMenuItemByName":
                        ToolBase tool;
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // The reply carries the result, no out arguments (null array, count 0) and the
                // call's own logical context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// GetField returns null for a name it doesn't find, so a renamed private field fails here
        /// with a NullReferenceException.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // Adds organisations on the properties' page of organisations, choosing in the directory the rows of these EDRPOU;
        // gives the EDRPOU the directory offered.
        private static string[] AddOrgs(UCConsProp view, params string[] edrpou)
        {
            // Stays null if the directory form never opens, so callers' checks on the offered list
            // then fail.
            string[] offered = null;
            // A WinForms timer ticks through the message loop of the open directory form, on the
            // test's thread, so the handler can work that form before add_rec_Execute returns.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormOrgSpr>().FirstOrDefault();
                // Ticks before the form appears do nothing, and the timer keeps running until a
                // form is found.
                if (form == null) return;
                // Stopped before the form is worked, so a later tick cannot work the same form
                // again.
                timer.Stop();
                var grid = (UltraGrid)Field(form, "ulgOrgs");
                // Captures all rows the directory offers, by their EDRPOU column, before any row
                // is selected.
                offered = grid.Rows.Select(r => (string)((System.Data.DataRowView)r.ListObject)["EDRPOU"]).ToArray();
                // Sets each row's selection, so only the EDRPOU asked for end up selected, and OK
                // then closes the directory with them.
                foreach (UltraGridRow row in grid.Rows)
                    row.Selected = edrpou.Contains((string)((System.Data.DataRowView)row.ListObject)["EDRPOU"]);
                ((SimpleButton)Field(form, "ubtnOk")).PerformClick();
            };
            timer.Start();
            try
            {
                // Runs the view's add handler as its toolbar would. What it adds depends on the
                // page showing, which is why each test selects a tab first.
                typeof(UCConsProp).GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new ButtonTool("add_rec") });
            }
            finally { timer.Dispose(); }
            // The EDRPOU the directory showed, including any that were not chosen.
            return offered;
        }

        // Adds sections on the properties' page of sections, choosing in FormSelectField the fields of these names; gives
        // the names it offered.
        private static string[] AddSections(UCConsProp view, params string[] names)
        {
            // Stays null if FormSelectField never opens.
            string[] offered = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Works FormSelectField the way AddOrgs works the directory; here the rows are
                // bound to ConsolidateField objects and matched by Name.
                var form = Application.OpenForms.OfType<FormSelectField>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                var grid = (UltraGrid)Field(form, "ulgFields");
                // Names in the picker's order, organisation fields first and then the form's own
                // fields.
                offered = grid.Rows.Select(r => ((ConsolidateField)r.ListObject).Name).ToArray();
                foreach (UltraGridRow row in grid.Rows)
                    row.Selected = names.Contains(((ConsolidateField)row.ListObject).Name);
                ((SimpleButton)Field(form, "ubtnOk")).PerformClick();
            };
            timer.Start();
            try
            {
                typeof(UCConsProp).GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new ButtonTool("add_rec") });
            }
            finally { timer.Dispose(); }
            // Called with no names, this only reads what the picker still offers; nothing is
            // selected before OK.
            return offered;
        }

        // The form's rules as the server gives them: a document whose own fields are NUMBER and SUMMA.
        private static VisualDocument Rules()
        {
            // The class is set before the fields are added, because each PropertyXInfo is added to
            // doc.Class.
            var doc = new RTFDocument(true);
            SetterVisualDocument.SetParam(doc, "class", new ClassInfo(true));
            foreach (string name in new[] { "NUMBER", "SUMMA" })
            {
                var field = new PropertyXInfo { Description = name };
                SetterPropertyInfo.SetParam(field, "name", name);
                SetterPropertyInfo.SetParam(field, "type", TypeProperty.typeText);
                SetterClassInfo.AddPropertyInfo(doc.Class, field);
            }
            // Called after the class holds both fields, so the new document is set up with NUMBER
            // and SUMMA.
            doc.InitNewDoc();
            return doc;
        }

        [Fact]
        public void SectionsAreChosenAmongTheOrganisationsAndTheFormsFields()
        {
            // Saved here and restored in finally, because Globals is shared by every test in the
            // process.
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            // Clears rights cached under an earlier context. The served role data have no settings
            // and no bans, so every subsystem is open.
            SubSystemAccess.ResetCache();
            try
            {
                // GetConsRules checks that it is asked for form 101 and answers through the
                // argument array: a[1] is set to null and a[2] to the rules document.
                using (new ServedObjects()
                    .Serve<IReps>("GetPeriodList", a => Enumerable.Range(1, 12)
                        .Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList())
                    .Serve<IReps>("GetConsDocs", Docs)
                    .Serve<IReps>("GetConsRules", a => { Assert.Equal(101, a[0]); a[1] = null; a[2] = Rules(); return null; })
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    // Code 101 matches what GetConsRules expects; Sort is an empty list.
                    var form = new ConsolidationForms { Code = 101, CharCode = "F1", Name = "Форма", Sort = new SortableBindingList<ConsolidationSort>() };
                    var cp = new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Зведена", PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month,
                        Forms = new List<ConsolidationForms> { form }, Orgs = new List<ConsolidationOrgs>() };
                    UCConsProp.Run(Globals.MainWindow, cp);
                    var view = (UCConsProp)window.Tabs.Single();
                    var host = new Form();
                    host.Controls.Add(view);
                    host.Show();
                    var tabs = (UltraTabControl)Field(view, "utcF");
                    // With the sections page showing and the form's row active, the add handler
                    // adds sections to that form.
                    tabs.SelectedTab = tabs.Tabs["sections"];
                    var forms = (UltraGrid)Field(view, "ulgFS");
                    forms.ActiveRow = forms.Rows[0];

                    // The picker offers four organisation fields and then the form's NUMBER and
                    // SUMMA; DEPT and NUMBER are chosen.
                    Assert.Equal(new[] { "EDRPOU", "DEPT", "SHORTNAME", "NAME", "NUMBER", "SUMMA" }, AddSections(view, "DEPT", "NUMBER"));
                    // OrgField is true for a field taken from the organisation and false for the
                    // form's own, in the order the fields were chosen.
                    Assert.Equal(new[] { "DEPT/True", "NUMBER/False" }, form.Sections.Select(x => x.FieldName + "/" + x.OrgField));
                    // The second picker leaves out DEPT and NUMBER, so each field is offered only
                    // until it is taken, in both groups.
                    Assert.Equal(new[] { "EDRPOU", "SHORTNAME", "NAME", "SUMMA" }, AddSections(view));
                    host.Close();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// The properties' list of documents takes the documents and the reports under them from the server's Reps (whose
        /// tables are named alike): the reports make the list's second band.
        /// </summary>
        [Fact]
        public void TheDocumentsListHoldsTheReportsUnderTheDocuments()
        {
            // Clears any ambient transaction on the thread, so the Reps calls below do not enlist
            // in one.
            System.Transactions.Transaction.Current = null;
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                // GetConsDocs is forwarded to the real Reps with its second argument cast to
                // PacketFormType, so the list's bands come from the tables Reps returns.
                using (new ServedObjects()
                    .Serve<IReps>("GetPeriodList", a => Enumerable.Range(1, 12)
                        .Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList())
                    .Serve<IReps>("GetConsDocs", a => reps.GetConsDocs(a[0], (PacketFormType)a[1]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    var cp = new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Зведена", PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month,
                        Forms = new List<ConsolidationForms>(), Orgs = new List<ConsolidationOrgs>() };
                    UCConsProp.Run(Globals.MainWindow, cp);
                    var view = (UCConsProp)window.Tabs.Single();
                    var form = new Form();
                    form.Controls.Add(view);
                    form.Show();

                    // Two bands: the documents and, under them, their reports.
                    Assert.Equal(2, ((UltraGrid)Field(view, "ugReps")).DisplayLayout.Bands.Count);
                    form.Close();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// A consolidation of the list link type that holds its organisations runs for them: the directory is not offered
        /// again, and the organisations are saved as they were (they were cleared and chosen anew on every run, a cancelled
        /// choice leaving none).
        /// </summary>
        [Fact]
        public void AListConsolidationRunsForItsOrganisationsWithoutAskingAgain()
        {
            // saved keeps what SaveConsProp received; run keeps the object Consolidate received.
            ConsolidationProperty saved = null, run = null;
            var shown = new List<string>();
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            // No role data are served here, and the rights cache is not reset, unlike the view
            // tests.
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            // a directory offered is cancelled
            var timer = new Timer { Interval = 100 };
            // Each tick records a directory form if one is open and cancels it, so any offer of
            // the directory shows up in shown.
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormOrgSpr>().FirstOrDefault();
                if (form == null) return;
                shown.Add(form.GetType().Name);
                form.DialogResult = DialogResult.Cancel;
            };
            try
            {
                // CanProcess answers Ok, so Exec goes on past the licence check; GetFolderOrgsList
                // answers an empty OrgDS.
                using (new ServedObjects()
                    .Serve<global::ZvitInterface.ExeCryptor.IProtect>("CanProcess", a => global::ZvitInterface.ExeCryptor.KeyChkResult.Ok)
                    .Serve<IOrg>("GetFolderOrgsList", a => new OrgDS())
                    .Serve<IReps>("SaveConsProp", a => { saved = new ConsolidationProperty((ConsolidationProperty)a[0]); return null; })
                    .Serve<IReps>("Consolidate", a => { run = (ConsolidationProperty)a[0]; return null; }))
                {
                    // A list link type with one form and one organisation already set.
                    var cp = new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Зведена", PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month,
                        consOrgLinkType = ConsOrgLinkType.list, Forms = new List<ConsolidationForms> { new ConsolidationForms { Code = 101, CharCode = "F1", Name = "Форма" } },
                        Orgs = new List<ConsolidationOrgs> { new ConsolidationOrgs { Code = 920000881, EDRPOU = "92000881", ShortName = "Перша" } } };
                    // Started just before Exec, so a directory opened at any point of the run is
                    // cancelled.
                    timer.Start();
                    Assert.True(global::ZvitCorpGUI.Consolidate.Consolidate.Exec(cp));
                    // No directory form was seen while Exec ran.
                    Assert.Empty(shown);
                    // The one organisation set up front is saved unchanged.
                    Assert.Equal(new[] { "92000881" }, saved.Orgs.Select(o => o.EDRPOU));
                    // The run gets the same object the test passed in.
                    Assert.Same(cp, run);
                }
            }
            finally
            {
                // Disposed in finally, so a failed assert cannot leave it ticking into later
                // tests.
                timer.Dispose();
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
            }
        }

        // The consolidation's documents, none yet: the reports and their organisations' data, as the register's query gives them.
        private static object Docs(object[] a)
        {
            // The table is named after the second argument's text. Its columns are added by name
            // only, so they hold strings, and it has no rows.
            var t = new System.Data.DataTable(a[1].ToString());
            foreach (string c in new[] { "CODE", "FORMCODE", "IDPARENT", "ORG", "ORGEDRPOU", "ORGNAME", "PERTYPE", "PERDATE", "SENDSTT", "STATUS", "CONSOLED", "IDCLASSIF", "UREAD" })
                t.Columns.Add(c);
            return t;
        }

        [Fact]
        public void OrganisationsAreAddedOnceAndSaved()
        {
            // two organisations of the directory, their codes far above what the sequences hand out
            System.Transactions.Transaction.Current = null;
            // Deleted first so that a rerun after a failed run can insert the same codes again.
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE IN (920000881, 920000882)");
            // The first organisation has no DEPT and the second has '3'; the saved string checks
            // both.
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, DEPT, NAME, SHORTNAME) VALUES (920000881, '92000881', NULL, 'Перша установа', 'Перша'),"
                + " (920000882, '92000882', '3', 'Друга установа', 'Друга')");
            var orgs = new global::ZvitPublishedObjects.Server.Org();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            ConsolidationProperty saved = null;
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IOrg>("GetFolderOrgsList", a => orgs.GetFolderOrgsList((int)a[0]))
                    .Serve<IReps>("GetPeriodList", a => Enumerable.Range(1, 12)
                        .Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList())
                    .Serve<IReps>("GetConsDocs", Docs)
                    .Serve<IReps>("SaveConsProp", a => { saved = (ConsolidationProperty)a[0]; reps.SaveConsProp(saved, a[1]); return null; })
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    var cp = new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Зведена", PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month,
                        Forms = new List<ConsolidationForms>(), Orgs = new List<ConsolidationOrgs>() };
                    UCConsProp.Run(Globals.MainWindow, cp);
                    var view = (UCConsProp)window.Tabs.Single();
                    var form = new Form();
                    form.Controls.Add(view);
                    form.Show();
                    var tabs = (UltraTabControl)Field(view, "utcF");
                    tabs.SelectedTab = tabs.Tabs["orgs"];

                    // Both organisations are offered the first time; only 92000882 is chosen.
                    string[] offered = AddOrgs(view, "92000882");
                    Assert.Contains("92000881", offered);
                    Assert.Contains("92000882", offered);
                    // On the second add, the directory leaves out 92000882, which is already in
                    // the list.
                    offered = AddOrgs(view, "92000881");
                    Assert.Contains("92000881", offered);
                    Assert.DoesNotContain("92000882", offered); // taken already

                    // Runs the private save handler, which calls SaveConsProp with the view's own
                    // ConsolidationProperty.
                    typeof(UCConsProp).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new ButtonTool("save") });
                    Assert.Same(cp, saved);
                    // Organisations are saved in the order they were added; a NULL DEPT shows as
                    // nothing between the slashes.
                    Assert.Equal(new[] { "92000882/3/Друга", "92000881//Перша" }, saved.Orgs.Select(o => o.EDRPOU + "/" + o.DEPT + "/" + o.ShortName));
                    form.Close();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
