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

        /// <summary>A click where the label paints "Відкрити документ" (its text laid out in the label less its padding) runs
        /// that link: the document's tab opens. Mono's link label answered a padding lower, on the line above's place.</summary>
        [Fact]
        public void AClickOnTheDrawnOpenLinkOpensTheDocument()
        {
            System.Transactions.Transaction.Current = null;
            PDFromStartTests.Clean();
            PDOpenTests.TemplateOfTheFirm(Firm, 0);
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

                    var label = Field<Control>(props, "lblAction");
                    const string open = "Відкрити документ";
                    int start = label.Text.IndexOf(open);
                    Assert.True(start >= 0, label.Text);
                    RectangleF drawn;
                    using (Graphics g = label.CreateGraphics())
                    using (var format = new StringFormat())
                    {
                        format.SetMeasurableCharacterRanges(new[] { new CharacterRange(start, open.Length) });
                        var area = new Rectangle(label.Padding.Left, label.Padding.Top, label.ClientSize.Width - label.Padding.Horizontal, label.ClientSize.Height - label.Padding.Vertical);
                        drawn = g.MeasureCharacterRanges(label.Text, label.Font, area, format)[0].GetBounds(g);
                    }
                    var at = new MouseEventArgs(MouseButtons.Left, 1, (int)(drawn.X + drawn.Width / 2), (int)(drawn.Y + drawn.Height / 2), 0);
                    foreach (string mouse in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(mouse, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { at });
                    Application.DoEvents();
                    Assert.IsType<global::EvreTix.RTFDoc.RTFView.UCDoc>(main.TabUserControls.Last()).Dispose();
                });
            }
            finally
            {
                PDFromStartTests.Clean();
            }
        }
    }
}
