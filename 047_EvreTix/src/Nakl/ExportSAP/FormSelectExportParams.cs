using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Nakl.ExportSAP
{
    /// <summary>
    /// The settings of an export of tax invoices to SAP, asked once for a form group (ExportSAP.Export): the folder,
    /// the file kind, the code page of a DBF, its FoxPro format and the Excel 97-2003 format. ExpSapInfo holds no field
    /// choice, so the export takes one entry, the whole form (thin reading: the first commit shows only the caller).
    /// </summary>
    public class FormSelectExportParams : Form
    {
        private readonly TextBox tbDir = new TextBox { Left = 120, Top = 12, Width = 260 };
        private readonly ComboBox cbType = new ComboBox { Left = 120, Top = 42, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbCodePage = new ComboBox { Left = 120, Top = 72, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkFox = new CheckBox { Left = 120, Top = 102, Width = 260, Text = "Формат FoxPro" };
        private readonly CheckBox chk97 = new CheckBox { Left = 120, Top = 128, Width = 260, Text = "Формат Excel 97-2003" };

        public FormSelectExportParams(CodePage codePage)
        {
            Text = "Параметри експорту";
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button btBrowse = new Button { Left = 385, Top = 11, Width = 28, Text = "..." };
            btBrowse.Click += (s, e) =>
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = tbDir.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        tbDir.Text = dlg.SelectedPath;
            };
            cbType.Items.AddRange(new object[] { FileExtExpSAPType.DBF, FileExtExpSAPType.Excel, FileExtExpSAPType.XLS });
            cbType.SelectedIndex = 0;
            foreach (CodePage cp in Enum.GetValues(typeof(CodePage)))
                cbCodePage.Items.Add(cp);
            cbCodePage.SelectedItem = codePage;
            Button btOk = new Button { Left = 240, Top = 165, Width = 80, Text = "OK", DialogResult = DialogResult.OK };
            Button btCancel = new Button { Left = 330, Top = 165, Width = 80, Text = "Скасувати", DialogResult = DialogResult.Cancel };
            AcceptButton = btOk;
            CancelButton = btCancel;
            Controls.AddRange(new Control[] {
                new Label { Left = 10, Top = 15, Width = 105, Text = "Папка" }, tbDir, btBrowse,
                new Label { Left = 10, Top = 45, Width = 105, Text = "Тип файлу" }, cbType,
                new Label { Left = 10, Top = 75, Width = 105, Text = "Кодова сторінка" }, cbCodePage,
                chkFox, chk97, btOk, btCancel });
        }

        /// <summary>
        /// Asks the export's settings for the form group of the card; false when the user cancels or gives no folder.
        /// </summary>
        public static bool CallFormSelectExportParams(long cardCode, long formCode, string guid, out List<ExpSapInfo> lstExpInfo,
            out string dir, out FileExtExpSAPType fileType, ref CodePage codePage, out bool useFoxFormat, out bool bVer97_2003)
        {
            lstExpInfo = new List<ExpSapInfo>();
            dir = null;
            fileType = FileExtExpSAPType.DBF;
            useFoxFormat = bVer97_2003 = false;
            using (FormSelectExportParams form = new FormSelectExportParams(codePage))
            {
                if (form.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(form.tbDir.Text))
                    return false;
                dir = form.tbDir.Text;
                fileType = (FileExtExpSAPType)form.cbType.SelectedItem;
                codePage = (CodePage)form.cbCodePage.SelectedItem;
                useFoxFormat = form.chkFox.Checked;
                bVer97_2003 = form.chk97.Checked;
                lstExpInfo.Add(new ExpSapInfo());
                return true;
            }
        }
    }
}
