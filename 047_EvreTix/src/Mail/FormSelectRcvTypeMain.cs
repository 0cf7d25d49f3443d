using System.Windows.Forms;

namespace EvreTix.Mail
{
    /// <summary>
    /// The main organisation's choice of where a report goes (the register of reports received from the departments):
    /// the department by mail, or the tax office. FormSelectRcvType's dialog with the first way named so.
    /// </summary>
    public class FormSelectRcvTypeMain : FormSelectRcvType
    {
        public FormSelectRcvTypeMain()
        {
            osRcv.Items[0].DisplayText = "Підрозділ";
            osRcv.Text = osRcv.Items[0].DisplayText;
        }

        /// <summary>False when cancelled; result: true for the department by mail, false for the tax office.</summary>
        public static new bool ShowDlg(IWin32Window wnd, out bool result)
        {
            using (FormSelectRcvTypeMain frm = new FormSelectRcvTypeMain())
            {
                if (frm.ShowDialog(wnd) != DialogResult.OK)
                {
                    result = false;
                    return false;
                }
                result = frm.IsRcvMainOrg;
            }
            return true;
        }
    }
}
