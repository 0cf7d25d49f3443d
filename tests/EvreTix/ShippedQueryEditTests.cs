using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>Запити до державних органів with the shipped settings (ModernView off), on the PostgreSQL database through the server's objects.</summary>
    public class ShippedQueryEditTests
    {
        static ShippedQueryEditTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Створити запит makes the query J1300203 and opens it in the older editor (UCDocEdit in UCDocMain); a value typed,
        /// Зберегти (its rebuild after the save sets the page's scroll bars) keeps it, and the query opens with it.
        /// </summary>
        [Fact]
        public void TheQueryMadeIsEditedSavedAndOpensWithItsValue()
        {
            const long org = 900000608;
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps());
            var provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry)).With(typeof(IReps), reps)
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), new global::ZvitPublishedObjects.Server.GovQry()));
            var form = new Form { Width = 1200, Height = 900 }; // the tab's window
            using (var run = new RegisterRun(org, provider, jur: true))
            {
                Assert.False(Globals.ModernView);
                run.Window.Interop1C = new ezvit.ClientInterop1C();
                global::EvreTix.Doc.UCGovQry.Run(Globals.MainWindow);
                var register = (global::EvreTix.Doc.UCGovQry)run.Window.Tabs.Single();
                using (Timer answering = RegisterRun.Answering(f =>
                {
                    if (f is global::EvreTix.Doc.FormChooseReqType)
                        f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    else if (f is global::EvreTix.Doc.FormAddGovQry2)
                        f.DialogResult = DialogResult.OK;
                }, run.Window.Messages.Add))
                {
                    answering.Start();
                    // Дії → Створити запит
                    typeof(global::EvreTix.Doc.UCGovQry).GetMethod("addgovqry_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                }
                var tab = run.Window.Tabs.OfType<global::EvreTix.UCDocMain>().Single();
                tab.Dock = DockStyle.Fill;
                form.Controls.Add(tab);
                form.Show();
                Application.DoEvents();
                global::EvreTix.UCDocEdit editor = tab.CurDoc;
                // typed in the cell's editor, which the view puts on the title as it opens
                Control page = ((Control)typeof(global::EvreTix.UCDocEdit).GetField("viewVisualDocument", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)).Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Single(c => c is MELVILIA.Report.Control.PageView);
                page.Controls.OfType<MELVILIA.Report.Control.InputControl>().Single().Controls.OfType<TextBox>().Single(t => t.Visible).Text = "Запит № 1";
                // the main window's Дії → Зберегти
                typeof(global::EvreTix.UCDocEdit).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null });
                Assert.Equal("Запит № 1", reps.OpenDocument(editor.Doc.FCardCode, false).GetDocumentInstance().GetTableField("MAIN", 0, "NAME", false));
                // the tab taken out while its page stands (Mono moves the focus off the page's cell as its controls go)
                form.Controls.Remove(tab);
                form.Dispose();
            }
        }
    }
}
