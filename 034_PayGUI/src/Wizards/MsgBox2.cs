/*
 * Builds and shows a modal message dialog in place of the standard message box. SafeShow calls
 * Init, which places one label per text line (a clickable link for lines holding "http:" or
 * "https:"), fills the icon and the buttons through SetIcon and AddButtons, and sizes the client
 * area from the line offsets and the measured, wrapped text. The button panel's SizeChanged
 * handler centres the buttons, and OnLoad brings the window forward and activates the default
 * button. The buttons and Escape end the dialog through DialogResult.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Common;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace payGUI.Wizards
{
    public class MsgBox2 : FormZBase
    {
        /// <summary>
        /// The sizing and button code uses these values as the literals 8, 85 and 24 rather than
        /// through these names.
        /// </summary>
        private const int STEP = 8;

        private const int BUTTON_WIDTH = 85;

        private const int BUTTON_HEIGHT = 24;

        private UltraPictureBox pbIcon;

        private UltraLabel lblText;

        private Panel pnlBtn;

        /// <summary>
        /// Button whose result equals the requested default; OnLoad makes it the active control. It
        /// stays null when no button matches.
        /// </summary>
        private Control initialSelected;

        /// <summary>
        /// KeyPreview, set in Init, lets the form see Escape before the focused button does, and
        /// setting DialogResult on the modal form closes it with Cancel.
        /// </summary>
        public MsgBox2()
        {
            base.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    base.DialogResult = DialogResult.Cancel;
                }
            };
        }

        /// <summary>
        /// Detaches the size handler from the button panel; the null check covers a form disposed
        /// before Init created the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (pnlBtn != null)
            {
                pnlBtn.SizeChanged -= pnlBtn_SizeChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run once before the form is shown, which SafeShow does. Layout stays suspended
        /// until every control exists and the client size is set.
        /// </summary>
        private void Init(IEnumerable<string> text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defButton)
        {
            SuspendLayout();
            // This DPI scales the panel height and converts measured sizes to 96-DPI units further
            // down.
            float dpiX;
            using (Graphics graphics = CreateGraphics())
            {
                dpiX = graphics.DpiX;
            }
            base.StartPosition = FormStartPosition.CenterScreen;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new Size(125, 25);
            base.ShowInTaskbar = false;
            base.Padding = new Padding(8);
            // The panel is 32 units high at 96 DPI and grows with DPI: 48 pixels at 144 DPI.
            pnlBtn = new Panel
            {
                Height = (int)(32f * dpiX / 96f),
                Dock = DockStyle.Bottom
            };
            pnlBtn.SizeChanged += pnlBtn_SizeChanged;
            pbIcon = new UltraPictureBox
            {
                Dock = DockStyle.Left,
                ScaleImage = ScaleImage.Never
            };
            // Docked 8-pixel spacer; its width also enters the width sum further down.
            Label label = new Label
            {
                AutoSize = false,
                Dock = DockStyle.Left,
                Width = 8
            };
            // measureText gathers all lines with no separator and is used only for measuring. lineTop is the
            // running vertical offset of the per-line labels.
            string measureText = "";
            int lineTop = 3;
            IEnumerator<string> enumerator = text.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    string msg = enumerator.Current;
                    measureText += msg;
                    // A line with either marker becomes a LinkLabel and adds 10 to the offset; any
                    // other line becomes a wrapped UltraLabel and adds 30.
                    if (msg.Contains("http:") || msg.Contains("https:"))
                    {
                        LinkLabel linkLabel = new LinkLabel
                        {
                            Width = 700,
                            Height = 15,
                            Location = new Point(70, lineTop + 10),
                            Text = msg,
                            AutoSize = true
                        };
                        // Example: two plain lines move lineTop 3 -> 33 -> 63. A link after them sits
                        // at y 73, and lineTop becomes 73.
                        lineTop += 10;
                        // Picks the earlier marker. "http:" never matches inside "https:", so when
                        // only "https:" is present urlStart is -1 and takes the "https:" index;
                        // when both occur, the lower index wins.
                        int urlStart = msg.IndexOf("http:", StringComparison.Ordinal);
                        int urlStartS = msg.IndexOf("https:", StringComparison.Ordinal);
                        if (urlStart < 0 || (urlStartS >= 0 && urlStartS < urlStart)) urlStart = urlStartS;
                        // The address runs from the marker to the first space, tab, CR or LF, or
                        // to the end of the line when none follows.
                        int urlEnd = msg.IndexOfAny(new[] { ' ', '\t', '\r', '\n' }, urlStart);
                        string url = urlEnd < 0 ? msg.Substring(urlStart) : msg.Substring(urlStart, urlEnd - urlStart);
                        // Each handler captures its own line's url variable, so every link passes
                        // its own address to Process.Start.
                        linkLabel.Click += delegate
                        {
                            Process.Start(url);
                        };
                        Controls.Add(linkLabel);
                    }
                    else
                    {
                        UltraLabel ultraLabel = new UltraLabel
                        {
                            Width = 700,
                            Height = 40,
                            Location = new Point(70, lineTop),
                            WrapText = false,
                            Text = WBText(msg)
                        };
                        ultraLabel.Appearance = new Infragistics.Win.Appearance
                        {
                            TextVAlign = VAlign.Middle
                        };
                        lineTop += 30;
                        Controls.Add(ultraLabel);
                    }
                }
            }
            finally
            {
                // Disposes the enumerator even when building a label throws, as a foreach would.
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Carries the joined, wrapped text so that its graphics can measure the width the
            // dialog needs.
            lblText = new UltraLabel
            {
                Dock = DockStyle.Fill,
                WrapText = false,
                Text = WBText(measureText)
            };
            lblText.Appearance = new Infragistics.Win.Appearance
            {
                TextVAlign = VAlign.Middle
            };
            // The order of these Add calls decides the order in which the spacer, icon and button
            // panel are docked.
            Controls.Add(label);
            Controls.Add(pbIcon);
            Controls.Add(pnlBtn);
            Size size = default(Size);
            // The button count feeds the minimum width; SetIcon sets the picture box's image or
            // zero size before the sizes are read.
            int buttonCount = AddButtons(buttons, defButton);
            SetIcon(icon);
            using (Graphics graphics = lblText.CreateGraphics())
            {
                using (Font font = new Font("Verdana", 9f))
                {
                    // Width is measured on the wrapped text in Verdana 9, padded by 16 and
                    // converted to 96-DPI units: 400 measured pixels at 120 DPI give 416 * 96 /
                    // 120 = 332.
                    Size textSize = DrawUtility.MeasureString(graphics, lblText.Text, font).ToSize();
                    // The height comes from the line offset, not the measured text. At 96 DPI with
                    // lineTop 63, it is 87.
                    textSize.Height = (int)((float)(lineTop + 24) * 96f / dpiX);
                    textSize.Width = (int)((float)(textSize.Width + 16) * 96f / dpiX);
                    // The larger of icon plus spacer plus text and the button row, plus 16 of
                    // padding. Example: three buttons need 3 * 85 + 8 * 2 + 16 = 287, so the
                    // client area is at least 303 wide.
                    size.Width = Math.Max(SystemIcons.Information.Width + label.Width + textSize.Width, buttonCount * 85 + 8 * (buttonCount - 1) + 16) + base.Padding.Left + base.Padding.Right;
                    // The larger of twice the icon height and the text height, plus panel and
                    // padding: with a 32-pixel icon, text height 87 and a 32-pixel panel, 87 + 32
                    // + 16 = 135.
                    size.Height = Math.Max(SystemIcons.Information.Height * 2, textSize.Height) + pnlBtn.Height + base.Padding.Top + base.Padding.Bottom;
                    base.ClientSize = size;
                    ResumeLayout(false);
                    // A null or empty caption falls back to Globals.PrgName.
                    base.Text = (string.IsNullOrEmpty(caption) ? Globals.PrgName : caption);
                }
            }
        }

        /// <summary>
        /// Centres the buttons across the panel with an 8-unit gap scaled by DPI. Example at 96
        /// DPI: panel width 300 and two 85-pixel buttons give (300 - 170 - 8) / 2 = 61, so the
        /// buttons sit at 61 and 154.
        /// </summary>
        private void pnlBtn_SizeChanged(object sender, EventArgs e)
        {
            List<UltraButton> buttons = new List<UltraButton>();
            int buttonsWidth = 0;
            int gap = 8;
            foreach (Control control in pnlBtn.Controls)
            {
                if (control is UltraButton ultraButton)
                {
                    buttons.Add(ultraButton);
                    buttonsWidth += ultraButton.Width;
                }
            }
            // Handles a resize that comes before any button has been added to the panel.
            if (buttons.Count == 0)
            {
                return;
            }
            using (Graphics graphics = CreateGraphics())
            {
                gap = (int)((float)gap * graphics.DpiX / 96f);
            }
            int left = (pnlBtn.ClientSize.Width - buttonsWidth - gap * (buttons.Count - 1)) / 2;
            foreach (UltraButton item in buttons)
            {
                item.Left = left;
                left += item.Width + gap;
            }
        }

        /// <summary>
        /// Wraps long lines: once a line holds more than 80 characters, the next whitespace or
        /// punctuation mark ends it. Any character at or below space becomes a newline, the closing
        /// marks . , : ) ] } ! ? stay at the end of the line, and the openers ( [ { start the next
        /// line. Example: 81 letters and then a space give the 81 letters and a newline. A run with
        /// no such character past column 80 stays unbroken.
        /// </summary>
        private string WBText(string text)
        {
            int lineLength = 0;
            int index = 0;
            bool breakHere = false;
            StringBuilder stringBuilder = new StringBuilder();
            while (text.Length > index)
            {
                if (lineLength > 80 && (text[index] <= ' ' || text[index] == '.' || text[index] == ',' || text[index] == ':' || text[index] == '(' || text[index] == ')' || text[index] == '[' || text[index] == ']' || text[index] == '{' || text[index] == '}' || text[index] == '!' || text[index] == '?'))
                {
                    breakHere = true;
                }
                if (breakHere)
                {
                    if (text[index] <= ' ')
                    {
                        stringBuilder.Append("\n");
                    }
                    else if (text[index] == '.' || text[index] == ',' || text[index] == ':' || text[index] == ')' || text[index] == ']' || text[index] == '}' || text[index] == '!' || text[index] == '?')
                    {
                        stringBuilder.Append(text[index]);
                        stringBuilder.Append("\n");
                    }
                    else if (text[index] == '(' || text[index] == '[' || text[index] == '{')
                    {
                        stringBuilder.Append("\n");
                        stringBuilder.Append(text[index]);
                    }
                    breakHere = false;
                    lineLength = 0;
                    index++;
                    continue;
                }
                // Line breaks already in the text restart the count, so only long single lines are
                // broken.
                if (text[index] == '\n' || text[index] == '\r')
                {
                    lineLength = 0;
                }
                stringBuilder.Append(text[index]);
                lineLength++;
                index++;
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Maps the MessageBoxButtons value to fixed captions and DialogResult values in matching
        /// order, creates one button per caption and returns their count; any other value throws.
        /// </summary>
        private int AddButtons(MessageBoxButtons buttons, DialogResult defButton)
        {
            string[] captions;
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    captions = new string[1]
                    {
                        "ОК"
                    };
                    results = new DialogResult[1]
                    {
                        DialogResult.OK
                    };
                    break;
                case MessageBoxButtons.OKCancel:
                    captions = new string[2]
                    {
                        "ОК",
                        "Скасувати"
                    };
                    results = new DialogResult[2]
                    {
                        DialogResult.OK,
                        DialogResult.Cancel
                    };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    captions = new string[3]
                    {
                        "Перервати",
                        "Повторити",
                        "Ігнорувати"
                    };
                    results = new DialogResult[3]
                    {
                        DialogResult.Abort,
                        DialogResult.Retry,
                        DialogResult.Ignore
                    };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    captions = new string[3]
                    {
                        "Так",
                        "Ні",
                        "Скасувати"
                    };
                    results = new DialogResult[3]
                    {
                        DialogResult.Yes,
                        DialogResult.No,
                        DialogResult.Cancel
                    };
                    break;
                case MessageBoxButtons.YesNo:
                    captions = new string[2]
                    {
                        "Так",
                        "Ні"
                    };
                    results = new DialogResult[2]
                    {
                        DialogResult.Yes,
                        DialogResult.No
                    };
                    break;
                case MessageBoxButtons.RetryCancel:
                    captions = new string[2]
                    {
                        "Повторити",
                        "Скасувати"
                    };
                    results = new DialogResult[2]
                    {
                        DialogResult.Retry,
                        DialogResult.Cancel
                    };
                    break;
                default:
                    throw new Exception("Unknown button!");
            }
            int resultIndex = 0;
            // Buttons start at Left 0, and pnlBtn_SizeChanged sets their horizontal positions; Top
            // 8 places them inside the panel.
            foreach (string text in captions)
            {
                UltraButton ultraButton = new UltraButton
                {
                    Appearance =
                    {
                        TextVAlign = VAlign.Middle
                    },
                    Top = 8,
                    Left = 0,
                    Text = text,
                    DialogResult = results[resultIndex++],
                    Width = 85,
                    Height = 24
                };
                // The matching button becomes the AcceptButton, so Enter chooses it. Focus takes
                // effect only once the form is visible, which is why OnLoad also sets
                // ActiveControl.
                if (ultraButton.DialogResult == defButton)
                {
                    initialSelected = ultraButton;
                    base.AcceptButton = ultraButton;
                    ultraButton.Focus();
                }
                pnlBtn.Controls.Add(ultraButton);
            }
            return captions.Length;
        }

        /// <summary>
        /// Setting TopMost and clearing it again raises the dialog above other windows without
        /// leaving it always on top. The default button is made active before base.OnLoad raises
        /// Load, and the window handle is then passed to WinApi's SetForegroundWindow and SetFocus.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.TopMost = true;
            base.TopMost = false;
            base.ActiveControl = initialSelected;
            base.OnLoad(e);
            if (!(base.Handle == IntPtr.Zero))
            {
                WinApi.SetForegroundWindow(base.Handle);
                WinApi.SetFocus(base.Handle);
            }
        }

        /// <summary>
        /// None shrinks the picture box to zero so that it takes no room. Error, Stop, Warning and
        /// Information share their values with Hand, Exclamation and Asterisk, so they map here
        /// too; any other value throws.
        /// </summary>
        private void SetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.None:
                    pbIcon.Width = 0;
                    pbIcon.Height = 0;
                    break;
                case MessageBoxIcon.Hand:
                    pbIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    pbIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Exclamation:
                    pbIcon.Image = SystemIcons.Exclamation.ToBitmap();
                    break;
                case MessageBoxIcon.Asterisk:
                    pbIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                default:
                    throw new Exception("Unknown icon!");
            }
            pbIcon.AutoSize = true;
        }

        /// <summary>
        /// Builds the form and shows it modally, owned by the main window when one exists, and
        /// returns the result of the chosen button, or Cancel after Escape.
        /// </summary>
        public DialogResult SafeShow(List<string> text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defButton)
        {
            Init(text, caption, buttons, icon, defButton);
            if (Globals.MainWindow == null)
            {
                return ShowDialog();
            }
            return ShowDialog(Globals.MainWindow.Win32Window);
        }
    }
}
