// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraGroupBox): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A group box whose appearance sets its colours and font.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value == null) return;
                value.Changed += delegate { value.ApplyTo(this); };
                value.ApplyTo(this);
            }
        }

        /// <summary>
        /// Kept but never applied in this stub, unlike Infragistics, which draws the header and
        /// content area with these appearances.
        /// </summary>
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance ContentAreaAppearance { get; set; } = new Appearance();
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxVerticalTextOrientation VerticalTextOrientation { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool SupportThemes { get; set; }
        public HeaderBorderStyle HeaderBorderStyle { get; set; }

        public ContentPadding ContentPadding { get; } = new ContentPadding();
        public AlphaBlendMode AlphaBlendMode { get; set; }
        public bool WrapText { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
