/*
 * Shows a modal notice with a caption, a read-only scrolling message and an optional link whose
 * address is passed to Process.Start when clicked, closed by a single OK button. The static Show
 * builds the form, runs it as a dialog and disposes it after it closes.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The notice that the station is being shut down (Ctx.ShowShutDownStationHandler): its header, its message and,
    /// where given, the link to the page about it, which opens in the browser.
    /// </summary>
    public class FormShutDownStation : FormZBase
    {
        private FormShutDownStation(string header, string message, string realizationUrl)
        {
            // A null or empty header falls back to the program name.
            Text = string.IsNullOrEmpty(header) ? Client.Globals.PrgName : header;
            Size = new Size(520, 260);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.Text = message ?? string.Empty;
            text.SetBounds(12, 12, 480, 140);
            text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(text);
            // With no link the strip under the text stays empty and the OK button keeps its place.
            if (!string.IsNullOrEmpty(realizationUrl))
            {
                LinkLabel link = new LinkLabel();
                link.Text = realizationUrl;
                link.SetBounds(12, 160, 480, 22);
                link.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // The lambda captures realizationUrl, so a click opens the address the form was
                // built with.
                link.LinkClicked += (s, e) => Process.Start(realizationUrl);
                Controls.Add(link);
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(407, 190, 85, 26);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AcceptButton = ok;
            // OK is the cancel button too, so Esc also closes the dialog with DialogResult.OK.
            CancelButton = ok;
            Controls.Add(ok);
        }

        /// <summary>Shows the notice as a dialog.</summary>
        public static void Show(string header, string message, string realizationUrl)
        {
            // Disposal is needed here because a form shown with ShowDialog is only hidden, not
            // disposed, when it closes.
            using (FormShutDownStation frm = new FormShutDownStation(header, message, realizationUrl))
            {
                frm.ShowDialog();
            }
        }
    }
}
