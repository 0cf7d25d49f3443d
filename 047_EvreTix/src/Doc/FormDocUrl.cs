using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The link a document was published by (OnlinePublishManager's publishing): the document's caption over the link,
    /// which the user opens in the browser or copies.
    /// </summary>
    public class FormDocUrl : FormZBase
    {
        private FormDocUrl(string header, string url)
        {
            Text = "Посилання на документ";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(520, 120);

            Label lbHeader = new Label { Text = header, Location = new Point(12, 12), Size = new Size(496, 20) };
            LinkLabel lnkUrl = new LinkLabel { Text = url, Location = new Point(12, 40), Size = new Size(496, 20) };
            lnkUrl.LinkClicked += (s, e) => System.Diagnostics.Process.Start(url);
            Button btnCopy = new Button { Text = "Копіювати", Location = new Point(352, 80), Size = new Size(75, 26) };
            btnCopy.Click += (s, e) => Clipboard.SetText(url);
            Button btnClose = new Button { Text = "Закрити", DialogResult = DialogResult.OK, Location = new Point(433, 80), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lbHeader, lnkUrl, btnCopy, btnClose });
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }

        /// <summary>Shows the document's caption and link.</summary>
        public static void Show(string header, string url)
        {
            using (FormDocUrl form = new FormDocUrl(header, url))
                form.ShowDialog();
        }
    }
}
