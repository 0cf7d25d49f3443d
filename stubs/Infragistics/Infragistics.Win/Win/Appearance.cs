// Stand-in for the Infragistics control suite (Infragistics.Win.Appearance): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The look of an element; controls apply what is set (colours, font) and leave the rest.</summary>
    public class Appearance : AppearanceBase
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private readonly FontData fontData = new FontData();
        private object image;

        /// <summary>Raised when a property of this appearance changes.</summary>
        public event EventHandler Changed;

        public Appearance()
        {
            fontData.Changed += delegate { OnChanged(); };
        }

        public Appearance(string key) : this()
        {
            Key = key;
        }

        public Appearance(string key, int hashCode) : this(key) { }

        public override Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public override Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public override FontData FontData { get { return fontData; } }
        public override object Image { get { return image; } set { image = value; OnChanged(); } }
        /// <summary>
        /// These plain properties raise neither Changed nor SubObjectPropChanged when set in this
        /// stub, while the suite's Appearance sends a change notice for each property that is set.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public int AlphaLevel { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public string ForceApplyResources { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }

        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

        /// <summary>The image as a bitmap: an Image as it is; an index or key is resolved by the owner's image list.</summary>
        public Image GetImage(System.Windows.Forms.ImageList imageList)
        {
            if (image is Image) return (Image)image;
            if (imageList != null && image is int && (int)image >= 0 && (int)image < imageList.Images.Count) return imageList.Images[(int)image];
            if (imageList != null && image is string && imageList.Images.ContainsKey((string)image)) return imageList.Images[(string)image];
            return null;
        }

        public void Reset()
        {
            // Only these values and the font are reset here; the suite's Reset returns every
            // property of the appearance to its default.
            backColor = foreColor = Color.Empty;
            image = null;
            fontData.Reset();
        }

        /// <summary>Applies the colours and font that are set to a Windows Forms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (!backColor.IsEmpty && backColor != Color.Transparent) control.BackColor = backColor;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (fontData.ShouldApply) control.Font = fontData.CreateFont(control.Font);
        }

        public Appearance Clone()
        {
            Appearance copy = (Appearance)MemberwiseClone();
            return copy;
        }

        private void OnChanged()
        {
            NotifyPropChange();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public Alpha ForegroundAlpha { get; set; }
        public void ResetForeColor() { ForeColor = Color.Empty; }
        public void ResetBackColor() { BackColor = Color.Empty; }
        public void ResetImage() { Image = null; }
        /// <summary>Whether a property was given a value.</summary>
        public bool HasPropertyBeenSet(AppearancePropFlags property)
        {
            switch (property)
            {
                case AppearancePropFlags.BackColor: return !BackColor.IsEmpty;
                case AppearancePropFlags.ForeColor: return !ForeColor.IsEmpty;
                case AppearancePropFlags.Image: return Image != null;
                case AppearancePropFlags.FontData: return FontData.ShouldApply;
            }
            // Any other flag, BorderColor among them, gives false in this stub even when that
            // property was set; the suite answers for each flag.
            return false;
        }
    }
}
