/*
 * A dialog, built in code, that asks for a target folder and whether only the chosen partners go.
 * The browse button fills the path from a folder picker that starts at the typed path. The OK
 * button does not close the form by itself: its handler first checks that the trimmed path exists.
 * Callers read SelectedDirName and IsSelectedOnly after an OK result.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr.ExportPartner
{
    /// <summary>The choice of the partners' export to XML: the folder, and whether only the chosen partners go.</summary>
    public class FormExportPath : FormZBase
    {
        private readonly TextBox _Path = new TextBox();
        private readonly CheckBox _Selected = new CheckBox { Text = "Лише вибрані контрагенти", AutoSize = true };

        public FormExportPath()
        {
            Text = "Експорт контрагентів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 130);
            Controls.Add(new Label { Text = "Каталог", Location = new Point(12, 15), AutoSize = true });
            _Path.Location = new Point(80, 12);
            _Path.Width = 290;
            Controls.Add(_Path);
            Button browse = new Button { Text = "...", Location = new Point(376, 11), Width = 32 };
            browse.Click += (s, e) =>
            {
                // The picker opens at whatever is typed; a cancelled pick leaves the text
                // unchanged.
                using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = _Path.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        _Path.Text = dlg.SelectedPath;
            };
            Controls.Add(browse);
            _Selected.Location = new Point(80, 44);
            Controls.Add(_Selected);
            // DialogResult None means neither a click nor Enter (AcceptButton) closes the form
            // until the handler below allows it.
            Button ok = new Button { Text = "OK", Location = new Point(252, 95), DialogResult = DialogResult.None };
            ok.Click += (s, e) =>
            {
                // Directory.Exists is false for an empty string, so a blank field is refused too.
                if (!System.IO.Directory.Exists(SelectedDirName))
                {
                    MsgBox.Show("Каталог не існує.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Setting DialogResult on the modal form closes it with OK.
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(333, 95), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string SelectedDirName
        {
            // The same trimmed value is what the OK check tests and what callers receive.
            get { return _Path.Text.Trim(); }
        }

        public bool IsSelectedOnly
        {
            get { return _Selected.Checked; }
        }
    }
}
