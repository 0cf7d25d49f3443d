// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with an appearance (its back colour) and a border that NoBorder turns off.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            appearance.Changed += (sender, e) => ApplyAppearance();
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Every style other than NoBorder gives the same single-line Windows Forms border,
                // where DevExpress draws each style, such as Flat or Style3D, in its own way.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            if (appearance.Options.UseBackColor)
                BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor)
                ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont)
                Font = appearance.Font;
        }
    }
}
