using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// Наступні дії of the register's properties panel (UCPropsTab's actions as UCPDRst2 sets them for the row chosen), over
    /// the server's RTFs on the PostgreSQL test database.
    /// </summary>
    public class PDNextActionsTests
    {
        // PDMenuTests.InMainWindow's firm
        const long Firm = 930000101;

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>The register's Наступні дії for its first row, as the main window shows it, with the label of its links.</summary>
        private static void InActions(System.Action<ezvit.FormMain, Control> act)
        {
            System.Transactions.Transaction.Current = null;
            PDFromStartTests.Clean();
            // in the common group, as a new firm makes it (the add's choice lists a template under its group)
            PDOpenTests.TemplateOfTheFirm(Firm, 100);
            new RTFs().CreateRTFDocument(new RTFDocCrtParam { CharCode = "AKT931", IDOrg = Firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
            try
            {
                PDMenuTests.InMainWindow(served => served
                    .Serve<IUser>("GetAccessToTmplDogForUser", a => new User().GetAccessToTmplDogForUser(a[0]))
                    .Serve<IUser>("GetUserData", a => new User().GetUserData((int)a[0])), main =>
                {
                    UCPDRst2.Run(main);
                    var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                    Field<Timer>(rst, "timerBlinkNew").Stop();
                    Field<UltraGrid>(rst, "ugRst").Rows[0].Activate();
                    var props = Field<UCPropsTab>(rst, "_PropsTabViewer");
                    ((IPropsTabViewer)props).ShowActionTab();
                    Application.DoEvents();
                    act(main, Field<Control>(props, "lblAction"));
                });
            }
            finally
            {
                PDFromStartTests.Clean();
            }
        }

        /// <summary>Presses and lets go the mouse where the label paints the link's text (its text laid out in the label less its
        /// padding).</summary>
        private static void ClickDrawn(Control label, string link)
        {
            int start = label.Text.IndexOf(link);
            Assert.True(start >= 0, label.Text);
            RectangleF drawn;
            using (Graphics g = label.CreateGraphics())
            using (var format = new StringFormat())
            {
                format.SetMeasurableCharacterRanges(new[] { new CharacterRange(start, link.Length) });
                var area = new Rectangle(label.Padding.Left, label.Padding.Top, label.ClientSize.Width - label.Padding.Horizontal, label.ClientSize.Height - label.Padding.Vertical);
                drawn = g.MeasureCharacterRanges(label.Text, label.Font, area, format)[0].GetBounds(g);
            }
            var at = new MouseEventArgs(MouseButtons.Left, 1, (int)(drawn.X + drawn.Width / 2), (int)(drawn.Y + drawn.Height / 2), 0);
            foreach (string mouse in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(mouse, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { at });
            Application.DoEvents();
        }

        /// <summary>A click where the label paints "Відкрити документ" runs that link: the document's tab opens. Mono's link label
        /// answered a padding lower, on the line above's place.</summary>
        [Fact]
        public void AClickOnTheDrawnOpenLinkOpensTheDocument()
        {
            InActions((main, label) =>
            {
                ClickDrawn(label, "Відкрити документ");
                Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last()).Dispose();
            });
        }

        /// <summary>A click where "Перемістити до кошика" is painted puts the card in the trash, and the panel then offers its one
        /// link back; the label losing the focus after that left the station (Mono read the clicked second link's index).
        /// Стани документів then counts it under Кошик, which lists it when chosen (the trash's item was kept under another name
        /// than the one the register reads).</summary>
        [Fact]
        public void AClickOnTheDrawnTrashLinkPutsTheDocumentInTheListedTrash()
        {
            InActions((main, label) =>
            {
                ClickDrawn(label, "Перемістити до кошика");
                Assert.Equal(1L, System.Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT INTRASH FROM CARD WHERE IDORG = @org", "org", Firm)));
                Assert.Contains("Відновити з кошика", label.Text);
                typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { System.EventArgs.Empty });

                var rst = Assert.IsType<UCPDRst2>(main.TabUserControls.First());
                var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(rst, "tvStt");
                Assert.Single(tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>(), n => n.Text == "Кошик (1)").Selected = true;
                var row = (global::ZvitData.RTFDocDS.RDRSTRow)Assert.Single(Field<BindingSource>(rst, "bsRst").Cast<System.Data.DataRowView>()).Row;
                Assert.Equal(System.Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org", "org", Firm)), row.CARDCODE);
            });
        }

        /// <summary>After a panel action the register shows Додати первинний документ in place of add (RefreshRowOpMenuItems);
        /// its Додати первинний документ, the tool the user then has, makes a document of the template chosen and opens it
        /// (the main window found no addpr of the register's and did nothing); when the register's tab comes back, add stays
        /// greyed as the register left it and the drop-down is offered again (the main window hid it: no handler of its key).</summary>
        [Fact]
        public void AfterAPanelActionTheRegistersShownAddMakesADocument()
        {
            InActions((main, label) =>
            {
                ClickDrawn(label, "Перемістити до кошика");
                Assert.True(main.GetMenuItemByName("addprimarydoc").SharedProps.Visible);
                Assert.True(main.GetMenuItemByName("addpr").SharedProps.Visible);
                // the drop-down offers the adds that the register runs, not the document view's
                Assert.False(main.GetMenuItemByName("addprnew").SharedProps.Visible);
                Assert.False(main.GetMenuItemByName("add").SharedProps.Visible);
                PDAddTests.Click(main, "addpr", f => f.DialogResult = DialogResult.OK);
                Assert.Equal(2L, System.Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", Firm)));
                var doc = Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last());
                main.ActivateControl(main.TabUserControls.First());
                Assert.False(main.GetMenuItemByName("add").SharedProps.Enabled);
                Assert.True(main.GetMenuItemByName("addprimarydoc").SharedProps.Visible);
                PDAddTests.Click(main, "addpr", f => f.DialogResult = DialogResult.OK);
                Assert.Equal(3L, System.Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", Firm)));
                doc.Dispose();
                main.TabUserControls.Last().Dispose();
            });
        }
    }
}
