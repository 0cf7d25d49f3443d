// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A caption drawn in its appearance; with AllowHtmlString the markup tags are left out of the drawn text.</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = false;
        }

        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AdjustSize(); }
        }

        private string ShownText
        {
            get
            {
                if (!AllowHtmlString || Text == null)
                    return Text;
                // Formatting tags are dropped rather than rendered: only line breaks and four
                // entities survive, whereas DevExpress draws bold, colour and the other markup it
                // supports.
                string text = Regex.Replace(Text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]+>", string.Empty);
                return text.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            AdjustSize();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags flags = GetTextFlags();
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                flags |= TextFormatFlags.WordBreak;
            TextRenderer.DrawText(e.Graphics, ShownText, GetFont(), new Rectangle(Padding.Left, Padding.Top,
                ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical), Enabled ? GetForeColor() : SystemColors.GrayText, flags);
            base.OnPaint(e);
        }

        private void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Size text = TextRenderer.MeasureText(ShownText ?? string.Empty, GetFont(),
                    new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
                Height = text.Height + Padding.Vertical;
            }
            else if (AutoSize || autoSizeMode == LabelAutoSizeMode.Horizontal)
            {
                Size = TextRenderer.MeasureText(ShownText ?? string.Empty, GetFont()) + Padding.Size;
            }
            Invalidate();
        }
    }
}
