// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A form of the suite's look: its appearance's colours and font, and its icon, go to the form.</summary>
    public class XtraForm : Form
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly FormIconOptions iconOptions;

        public XtraForm()
        {
            iconOptions = new FormIconOptions(this);
            appearance.Changed += (sender, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public FormIconOptions IconOptions
        {
            get { return iconOptions; }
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
