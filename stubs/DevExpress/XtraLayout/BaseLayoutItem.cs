// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A cell of a layout: its place and size in its group, and an optional caption beside or above its content.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;

        public string Name { get; set; }

        public string Text
        {
            get { return text ?? Name; }
            set { text = value; }
        }

        public bool TextVisible { get; set; } = true;

        public Size TextSize { get; set; }

        public Locations TextLocation { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public string CustomizationFormText { get; set; }

        public bool AllowHotTrack { get; set; } = true;

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public AppearanceObject AppearanceItemCaptionDisabled { get; } = new AppearanceObject();

        /// <summary>The group that holds this item.</summary>
        public LayoutControlGroup Parent { get; internal set; }

        /// <summary>Where the item stands in its layout control, set by the last layout.</summary>
        internal Rectangle Bounds { get; set; }

        internal bool ShowsText
        {
            get { return TextVisible && !string.IsNullOrEmpty(Text) && (TextSize.Width > 0 || TextSize.Height > 0); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
