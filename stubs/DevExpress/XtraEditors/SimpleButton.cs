// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button with an optional image; it clicks and sets the form's DialogResult like a Windows Forms button.</summary>
    public class SimpleButton : BaseButton
    {
        private readonly ImageOptions imageOptions = new ImageOptions();
        /// <summary>
        /// Kept but never read, so a skin or style set on it changes nothing here, unlike
        /// DevExpress.
        /// </summary>
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private bool allowFocus = true;

        public SimpleButton()
        {
            imageOptions.Changed += (sender, e) => Invalidate();
        }

        public bool AllowFocus
        {
            get { return allowFocus; }
            set
            {
                allowFocus = value;
                SetStyle(System.Windows.Forms.ControlStyles.Selectable, value);
            }
        }

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();

        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();

        /// <summary>
        /// Only stored; nothing here reads it. In DevExpress it lets a layout control size the
        /// button to its content.
        /// </summary>
        public bool AutoWidthInLayoutControl { get; set; }

        public BorderStyles ButtonStyle { get; set; }

        public ImageOptions ImageOptions
        {
            get { return imageOptions; }
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }

        public DefaultBoolean ShowFocusRectangle { get; set; }

        protected override bool ShowFocusCues
        {
            get { return ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; }
        }

        protected override Color GetBackColor(bool isPressed, bool isHovered)
        {
            AppearanceObject state = !Enabled ? AppearanceDisabled : isPressed ? AppearancePressed : isHovered ? AppearanceHovered : null;
            if (state != null && state.Options.UseBackColor)
                return state.BackColor;
            return base.GetBackColor(isPressed, isHovered);
        }

        protected override bool HasBorder
        {
            get { return ButtonStyle != BorderStyles.NoBorder; }
        }

        protected override Image GetImage()
        {
            return imageOptions.Image;
        }
    }
}
