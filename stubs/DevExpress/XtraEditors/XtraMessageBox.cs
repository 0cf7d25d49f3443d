// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A message box: hands on to the Windows Forms one.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
