/*
 * Asks for a folder and the export options before tables are written to DBF files. OK keeps the
 * dialog open with a warning until the trimmed folder path names an existing directory, and the
 * caller then reads Path, UseFoxFormat and ExportSelected. The constructor's two flags decide
 * which of the two check boxes are shown.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Utl
{
    /// <summary>
    /// The choice of an export to DBF files: the folder, whether the tables are written in the FoxPro format, and (where
    /// the caller offers it) whether only the chosen records go.
    /// </summary>
    public class FormDBFExport : FormZBase
    {
        private readonly TextBox _Path = new TextBox();
        private readonly CheckBox _Fox = new CheckBox { Text = "Формат FoxPro", AutoSize = true };
        private readonly CheckBox _Selected = new CheckBox { Text = "Лише вибрані записи", AutoSize = true };

        /// <summary>
        /// The default offers no "only the chosen records" choice and does offer the FoxPro choice.
        /// </summary>
        public FormDBFExport() : this(false, true)
        {
        }

        /// <param name="offerSelected">The choice "only the chosen records" is shown.</param>
        /// <param name="offerFoxFormat">The choice of the FoxPro format is shown.</param>
        public FormDBFExport(bool offerSelected, bool offerFoxFormat)
        {
            Text = "Експорт у DBF";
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
                // The browser opens at the typed path; on cancel the text is kept.
                using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = _Path.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        _Path.Text = dlg.SelectedPath;
            };
            Controls.Add(browse);
            _Fox.Location = new Point(80, 44);
            _Fox.Visible = offerFoxFormat;
            Controls.Add(_Fox);
            _Selected.Location = new Point(220, 44);
            _Selected.Visible = offerSelected;
            Controls.Add(_Selected);
            // DialogResult stays None so neither a click nor Enter (it is the AcceptButton) closes
            // the form by itself; the handler sets OK only after the folder check passes.
            Button ok = new Button { Text = "OK", Location = new Point(252, 95), DialogResult = DialogResult.None };
            ok.Click += (s, e) =>
            {
                // An empty or all-space path fails Exists too, so the warning shows and the form
                // stays open.
                if (!System.IO.Directory.Exists(Path))
                {
                    MsgBox.Show("Каталог не існує.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(333, 95), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Trimmed of surrounding spaces: the same value the OK check tested.
        /// </summary>
        public string Path
        {
            get { return _Path.Text.Trim(); }
        }

        public bool UseFoxFormat
        {
            get { return _Fox.Visible && _Fox.Checked; }
        }

        public bool ExportSelected
        {
            get { return _Selected.Visible && _Selected.Checked; }
        }
    }
}
