/*
 * Draws a gray placeholder over an empty, unfocused text box after its normal painting, and
 * repaints whenever the placeholder changes.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Doc.DocProps
{
    public class ExTextBox : TextBox
    {
        private string hint = "+";
        public string Hint
        {
            get { return hint; }
            set 
            { 
                hint = value;
                // Invalidate forces a repaint so a changed hint shows at once.
                this.Invalidate();
            }
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0xF is the Win32 WM_PAINT message; drawing after base painting puts the hint on top,
            // and it is skipped while focused.
            if (m.Msg == 0xF && !this.Focused)
            {
                if (string.IsNullOrEmpty(this.Text) && !String.IsNullOrEmpty(Hint))
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        TextRenderer.DrawText(g, Hint, this.Font,
                            this.ClientRectangle, System.Drawing.SystemColors.GrayText, this.BackColor,
                            TextFormatFlags.Default);
                    }
                }
            }
        }
    }
}
