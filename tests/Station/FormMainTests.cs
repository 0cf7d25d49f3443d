/*
 * Builds FormMain over FakeServices with fake IOrg and IProtect objects and private UserControl
 * views that declare <key>_Execute handlers. The first test checks menu lookup, organisation
 * choice and licence refusal, then tool routing to the linked view and, for a view holding an
 * IDocumentOperation, on to that document. The second shows the window and checks which tools are
 * visible as the active view changes. Globals is static, so the first test sets DemoMode back to
 * false at its end.
 */
using ezvit;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.Station
{
    /// <summary>
    /// The main window: its menus and tools from the client's menu file, the current organisation
    /// chosen from the user's list, and a subsystem that the licence does not allow left closed.
    /// </summary>
    public class FormMainTests
    {
        [Fact]
        public void TheMenusStandTheOrganisationIsChosenAndTheLicenceIsChecked()
        {
            using (var services = new FakeServices())
            {
                // Every IOrg call returns the same two organisations, codes 11 and 12; the new
                // window is expected to pick the first, 11.
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    orgs.OrgShortList.AddOrgShortListRow(0, 12, "", "87654321", "Second Ltd", "Second");
                    return orgs;
                });
                var modules = new System.Collections.Generic.List<SubSystems>();
                // CanRunModule calls record the subsystem from args[1] and are refused; any other
                // call sets args[5] to null and returns false, after which the window is expected
                // to have no LicenseInfo and to switch to demo mode.
                services.Add<IProtect>((method, args) =>
                {
                    if (method == "CanRunModule")
                        modules.Add((SubSystems)args[1]);
                    else
                        args[5] = null;
                    return false;
                });

                // Set false first so the later assert shows the refused licence turning demo mode
                // on.
                Globals.DemoMode = false;
                using (var main = new FormMain())
                {
                    Assert.Same(main, Globals.MainWindow);
                    Assert.NotNull(main.GetButtonToolByName("add"));
                    Assert.NotNull(main.GetStateButtonToolByName("info_in_check_proto"));
                    Assert.NotNull(main.GetMenuItemByName("mnuSelectReport"));
                    Assert.Null(main.GetMenuItemByName("no_such_tool"));
                    Assert.Equal(11, Globals.CurrentFirm);

                    Assert.True(main.SelectOrg(12));
                    Assert.Equal(12, Globals.CurrentFirm);
                    // Choosing 12 also takes the EDRPOU from that organisation's row.
                    Assert.Equal("87654321", Globals.CurrentFirmEDRPOU);
                    Assert.Null(main.LicenseInfo);
                    Assert.True(Globals.DemoMode); // refused: the demonstration mode
                    // 13 is not among the returned organisations, so choosing it returns false.
                    Assert.False(main.SelectOrg(13));

                    // The licence refuses the reports' module, so nothing is opened.
                    Assert.False(main.RunCommand("mnuSelectReport"));
                    // Running the reports menu makes exactly one module check, for
                    // SubSystems.Zvit.
                    Assert.Equal(SubSystems.Zvit, Assert.Single(modules));

                    // A tool click reaches the current view's method named after the tool's key.
                    var view = new ToolView();
                    // LinkControl puts the view in a tab; the tab is the view's grandparent and is
                    // titled from the view's Caption property.
                    main.LinkControl(view);
                    Assert.Equal("Інструменти", view.Parent.Parent.Text); // the tab is titled with the view's caption
                    // The click reaches the private add_Execute of the current view, which records
                    // the tool's key.
                    main.GetButtonToolByName("add").PerformClick();
                    Assert.Equal("add", view.Executed);

                    // A tab that shows a document (UCDocMain2 holding its editor) hands the tools it has no
                    // method of to the document.
                    var docTab = new ToolView();
                    // The document sits in a panel inside the tab's view, so it has to be found
                    // below the view, not as the view itself.
                    var panel = new System.Windows.Forms.Panel();
                    var doc = new DocView();
                    panel.Controls.Add(doc);
                    docTab.Controls.Add(panel);
                    main.LinkControl(docTab);
                    // ToolView has no check_doc_Execute, so the click goes to DocView's handler
                    // and the tab's own Executed stays null.
                    main.GetButtonToolByName("check_doc").PerformClick();
                    Assert.Equal("check_doc", doc.Executed);
                    Assert.Null(docTab.Executed);
                }
                // The refused licence left DemoMode on, and Globals is shared with later tests.
                Globals.DemoMode = false; // the other tests' views run as under a licence
            }
        }

        [Fact]
        public void TheActionsMenuOffersTheCurrentViewsToolsOnly()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) => new OrgDS());
                using (var main = new FormMain())
                {
                    // Before any view is linked even add is hidden.
                    Assert.False(main.GetButtonToolByName("add").SharedProps.Visible); // no view, no tools
                    // Shown so that activation and menu updates run; DoEvents lets queued messages
                    // through before each check.
                    main.Show();

                    var first = new ToolView();
                    main.LinkControl(first);
                    var second = new MenuView();
                    main.LinkControl(second);
                    System.Windows.Forms.Application.DoEvents();
                    // the second view's tools: its method's (del), its UpdateMenu's (print) and the main window's Оновити
                    Assert.True(main.GetButtonToolByName("del").SharedProps.Visible);
                    Assert.True(main.GetButtonToolByName("print").SharedProps.Visible);
                    Assert.True(main.GetButtonToolByName("refresh").SharedProps.Visible);
                    Assert.False(main.GetButtonToolByName("add").SharedProps.Visible);

                    // Activating the first view again swaps the visible set back to its add tool
                    // and hides del and print.
                    main.ActivateControl(first);
                    System.Windows.Forms.Application.DoEvents();
                    Assert.True(main.GetButtonToolByName("add").SharedProps.Visible);
                    Assert.False(main.GetButtonToolByName("del").SharedProps.Visible);
                    Assert.False(main.GetButtonToolByName("print").SharedProps.Visible);
                }
            }
        }

        /// <summary>
        /// del comes from its handler method; print from UpdateMenu, which the window is expected
        /// to call on activation and which shows print through the main window.
        /// </summary>
        private class MenuView : System.Windows.Forms.UserControl, global::ZvitClientInterface.IMenuProc
        {
            private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) { }
            public void UpdateMenu() { Globals.MainWindow.GetMenuItemByName("print").SharedProps.Visible = true; }
        }

        /// <summary>
        /// Inherits add_Execute from ToolView and adds check_doc_Execute; its IDocumentOperation
        /// members are empty, and DefaultMenuProc declines every tool.
        /// </summary>
        private class DocView : ToolView, global::ZvitClientInterface.IDocumentOperation
        {
            private void check_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) { Executed = tool.Key; }
            public bool ReadOnly { get; set; }
            public bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool) => false;
            public void CalcDocument() { }
            public void CheckDocument(bool view_error) { }
            public void RefreshDocument() { }
            public void RefreshSysFields(bool rebuild) { }
            public void RebuildReport() { }
            public void PostDocumentData() { }
            public void SaveDocument(bool doCheck) { }
            public void PrintDocument() { }
            public void StartPartialEditMode(string field_name) { }
            public void StartPartialEditMode(System.Collections.Generic.List<string> field_list) { }
            public void StopPartialEditMode() { }
            public void CheckForStartPartialEditMode() { }
        }

        /// <summary>
        /// Executed holds the key of the last tool whose handler ran on this view, and Caption
        /// supplies the tab title checked above.
        /// </summary>
        private class ToolView : System.Windows.Forms.UserControl
        {
            public string Executed;
            public string Caption { get { return "Інструменти"; } }

            private void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
            {
                Executed = tool.Key;
            }
        }
    }
}
