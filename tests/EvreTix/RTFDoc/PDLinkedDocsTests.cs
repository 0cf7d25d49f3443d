using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The properties panel of a saved primary document's view as the main window shows it: its tabs (the versions among
    /// them), a click on a tab that opens and folds it, and the linked documents it loads (UCPropsTab's journal, which
    /// Надіслати посилання на документ reloads), over the server's RTFs on the PostgreSQL test database.
    /// </summary>
    public class PDLinkedDocsTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>A saved document's view opened in the main window and refreshed by it, as the register's add leaves it.</summary>
        internal static void InView(System.Action<global::EvreTix.RTFDoc.RTFView.UCDoc> body)
        {
            long card = PDOpenTests.DocumentOfTheTemplate();
            PDMenuTests.InMainWindow(served => served
                .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0]))
                .Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
            {
                PDRstUtils.OpenDocView(card, false, true, "AKT931", PDOpenTests.Firm, false, true);
                var view = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                view.ParentNavControl.Save();
                main.RefreshView(false);
                body(view);
                view.Dispose();
            });
        }

        /// <summary>The choice of what to link (FormChooseAddLinkedRes) opened on creating a new document: a click on its
        /// other option rebuilds the list of types and keeps the type chosen.</summary>
        [Fact]
        public void TheLinkChoiceKeepsItsTypeWhenItsOptionIsClicked()
        {
            using (var form = new global::EvreTix.RTFDoc.RTFView.FormChooseAddLinkedRes(true, global::EvreTix.RTFDoc.RTFView.ChooseLinkType.PrimaryDoc))
            {
                var options = Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(form, "uOptionSet");
                ((RadioButton)options.Controls[0]).Checked = true;
                Assert.Equal(0, options.CheckedIndex);
                Assert.Equal(global::EvreTix.RTFDoc.RTFView.ChooseLinkType.PrimaryDoc, form.SelectedChooseLinkType);
            }
        }

        [Fact]
        public void TheSavedDocumentsPanelListsItsLinkedDocuments()
        {
            InView(view =>
            {
                // the list the properties panel's journal loads (UCPropsTab.UpdateCardJournal)
                var linked = new UCLinkedDocs();
                linked.DocData = view.ParentNavControl.NavDocData;
                Assert.Equal(1, linked.LinkedDocCount);

                // a second document linked under it: the main document and the one under it
                new RTFs().AddRdcardLink(view.ParentNavControl.NavDocData.FCardData.CODE, PDOpenTests.DocumentOfTheTemplate());
                linked.Refresh(false);
                Assert.Equal(2, linked.LinkedDocCount);
            });
        }

        /// <summary>A refresh that clears the list, then one that loads it again: the grid shows the reloaded linked
        /// documents, as it did before the clearing.</summary>
        [Fact]
        public void AfterAClearingRefreshTheGridShowsTheReloadedLinkedDocuments()
        {
            InView(view =>
            {
                var linked = new UCLinkedDocs();
                linked.DocData = view.ParentNavControl.NavDocData;
                var shown = Field<BindingSource>(linked, "bsDocs");
                int count = shown.Count;
                Assert.True(count > 0);

                linked.Refresh(true);
                linked.Refresh(false);
                Assert.Equal(count, shown.Count);
            });
        }

        /// <summary>The main window's refresh reaches the view's own (UCDoc's ITabUserControl.RefreshView): the versions
        /// are in the panel's Версії tab, not over its tab strip, and the panel's journal lists the linked documents.</summary>
        [Fact]
        public void TheMainWindowsRefreshPutsTheVersionsAndTheLinkedDocumentsInThePanelsTabs()
        {
            InView(view =>
            {
                var page = Assert.IsType<UltraTabPageControl>(Field<Control>(view, "ugVersions").Parent);
                Assert.Equal("Версії", page.Tab.Text);
                var props = Field<UCPropsTab>(view, "_PropsTabViewer");
                Assert.True(props.Contains(page));
                Assert.Equal(1, Field<UCLinkedDocs>(props, "_UCLinkedDocs").LinkedDocCount);
            });
        }

        /// <summary>A click on a tab of the strip (the tab control's header, where a user's click arrives) opens the panel the
        /// view fills with it to the panel's height, the splitter above shown; another tab's click shows that tab; a second
        /// click on it, or Esc, folds it back to the strip.</summary>
        [Fact]
        public void AClickOnAPanelsTabOpensItASecondClickOrEscFoldsIt()
        {
            InView(view =>
            {
                var props = Field<UCPropsTab>(view, "_PropsTabViewer");
                Control panel = props.Parent;
                var splitter = Field<Splitter>(view, "propsSplitter");
                var header = Field<UltraTabControl>(props, "tcProps").Controls.OfType<TabControl>().Single();
                // a user's click on the tab: the button's press, its click and its release
                System.Action<int> clickOn = index =>
                {
                    System.Drawing.Rectangle tab = header.GetTabRect(index);
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                        typeof(Control).GetMethod(mouse, BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(header, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tab.X + tab.Width / 2, tab.Y + tab.Height / 2, 0) });
                    Application.DoEvents();
                };
                clickOn(0);
                Assert.Equal(270, panel.Height);
                Assert.Equal(panel.ClientSize.Height, props.Height);
                Assert.True(splitter.Visible);
                // another tab's click shows that tab in the open panel
                clickOn(1);
                Assert.Equal(270, panel.Height);
                Assert.Same(header.TabPages[1].Tag, Field<UltraTabControl>(props, "tcProps").SelectedTab);
                clickOn(1);
                Assert.Equal(header.Height, panel.Height);
                Assert.False(splitter.Visible);

                clickOn(0);
                Assert.Equal(270, panel.Height);
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { new KeyEventArgs(Keys.Escape) });
                Application.DoEvents();
                Assert.Equal(header.Height, panel.Height);
            });
        }
    }
}
