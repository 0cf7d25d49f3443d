/*
 * A dialog for editing one report's properties: name, character code, group, three calculation
 * flags and its template. The caller creates it, assigns the public fields and shows it. On Load
 * the fields are copied into the controls, and the group list is filled from the group table with
 * the row whose CHARCODE equals Part selected. Saving validates the inputs, writes the controls
 * back into the fields and closes with DialogResult.OK. Tmpl has no control: the designer and
 * default-load buttons overwrite it directly, even if the dialog is later cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PayGUI.PayTools.ReportSet
{
    public partial class RepEdit : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// When true, Load makes the character code editable; otherwise it stays read-only as set
        /// in the designer.
        /// </summary>
        private bool _SysRepEdit;
        /// <summary>
        /// Supplies both the combo items (NAME) and the mapping back to Part (CHARCODE).
        /// </summary>
        private PayData.Reports.REPGROUPDataTable tabGroup = null;
        public bool Needcalcs;
        public bool Needfunds;
        public bool Needpostings;
        public string Charcode;
        /// <summary>
        /// Holds the selected group's CHARCODE, not its display name.
        /// </summary>
        public string Part;
        public string Tmpl;
        public string RepName;
        /// <summary>
        /// Passed only to the template designer; the form never changes it.
        /// </summary>
        public long Code;

        public RepEdit(string name, PayData.Reports.REPGROUPDataTable Group, bool sysRepEdit)
        {
            InitializeComponent();
            // Button styling is applied only outside stand-alone interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.StandAlone)
            {
                Common.UI.CustomControls.SetButtonsStyle(btCancel, ButtonLoad, ubtEditTmpl);
            }
            Text = "Коригування звіту";
            if (!string.IsNullOrEmpty(name))
            {
                Text += "\"" + name + "\"";
            }
            tabGroup = Group;
            _SysRepEdit = sysRepEdit;
            Needcalcs = Needfunds = Needpostings = false;
            // The caller must assign its own values after construction and before Load, because
            // Load reads these fields; values assigned after Load are not shown.
            Charcode = Part = Tmpl = RepName = string.Empty;
        }

        private void RepEdit_Load(object sender, EventArgs e)
        {
            SetDetail();
            LoadGroup();
            if (_SysRepEdit)
            {
                uteCharcode.ReadOnly = false;
            }
        }

        private void LoadGroup()
        {
            // i tracks the combo index, which matches the row position because each row adds
            // exactly one item. With rows A and B and Part equal to B's code, index 1 is selected.
            // If several rows match, the last one wins; if none match, nothing is selected.
            int i = 0;
            cbGroup.Items.Clear();
            foreach (PayData.Reports.REPGROUPRow dr in tabGroup.Rows)
            {
                cbGroup.Items.Add(dr.NAME);
                if (dr.CHARCODE == Part)
                {
                    cbGroup.SelectedIndex = i;
                }
                i++;
            }
        }

        private void SetDetail()
        {
            uteCharcode.Text = Charcode;
            uteName.Text = RepName;
            cbNeedZRP.Checked = Needcalcs;
            cbNeedFunds.Checked = Needfunds;
            cbNeedPostings.Checked = Needpostings;
        }

        private string GetGroup()
        {
            // Matches on the displayed NAME and returns the first matching row's CHARCODE, so
            // duplicate names map to the earliest row. SelectedItem is dereferenced, so a
            // selection must exist; btOk_Click ensures this through ValidateData.
            foreach (PayData.Reports.REPGROUPRow dr in tabGroup.Rows.Cast<PayData.Reports.REPGROUPRow>().Where(row => row.NAME == cbGroup.SelectedItem.ToString()))
            {
                return dr.CHARCODE;
            }
            return string.Empty;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Fields are written only after validation passes, so a rejected save leaves them
            // unchanged.
            if (!ValidateData()) return;
            Charcode = uteCharcode.Text;
            RepName = uteName.Text;
            Part = GetGroup();
            Needcalcs = cbNeedZRP.Checked;
            Needfunds = cbNeedFunds.Checked;
            Needpostings = cbNeedPostings.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // DialogResult stays Cancel from the button's designer setting, so the caller can
            // ignore the fields; Tmpl may still have been changed.
            Close();
        }

        private void ubtEditTmpl_Click(object sender, EventArgs e)
        {
            // Six datasets, each wrapping one table, are passed by position to the designer, so
            // reordering them changes which table lands at each position.
            List<DataSet> datasets = new List<DataSet>();

            DataSet datasetAllUsers = new DataSet();
            DataTable tbusers = PayGUI.PayEnv.Env.Instance().Unit.GetListUsersFR(0);
            datasetAllUsers.Tables.Add(tbusers);
            DataSet datasetEnableUsers = new DataSet();
            tbusers = PayGUI.PayEnv.Env.Instance().Unit.GetListUsersFR(1);
            datasetEnableUsers.Tables.Add(tbusers);
            DataSet datasetDocPayFR = new DataSet();
            DataTable tbdocpayFR = PayGUI.PayEnv.Env.Instance().Unit.GetDocPayFR();
            datasetDocPayFR.Tables.Add(tbdocpayFR);
            DataSet datasetDocFR = new DataSet();
            DataTable tbdocFR = PayGUI.PayEnv.Env.Instance().Unit.GetDocFR();
            datasetDocFR.Tables.Add(tbdocFR);
            DataSet datasetBankFR = new DataSet();
            DataTable tbdocBankFR = PayGUI.PayEnv.Env.Instance().Unit.GetDocBankFR();
            datasetBankFR.Tables.Add(tbdocBankFR);
            DataSet datasetUsersPhotoFR = new DataSet();
            DataTable tbusersPhotoFR = PayGUI.PayEnv.Env.Instance().Unit.GetListUsersFR(2);
            datasetUsersPhotoFR.Tables.Add(tbusersPhotoFR);

            datasets.Add(datasetAllUsers);
            datasets.Add(datasetEnableUsers);
            datasets.Add(datasetDocPayFR);
            datasets.Add(datasetDocFR);
            datasets.Add(datasetBankFR);
            datasets.Add(datasetUsersPhotoFR);

            // Uses the RepName field, not the name box, so an unsaved rename is not passed; the
            // designer's returned string replaces Tmpl.
            Tmpl = ReportExec.RunFromString(REPEXEC.DESIGN, this.RepName, this.Code, this.Tmpl, datasets);
        }

        private bool ValidateData()
        {
            // Checks stop at the first failure, so only one message is shown per attempt.
            bool validResult = true;

            if (string.IsNullOrEmpty(uteCharcode.Text))
            {
                ZvitClientInterface.MsgBox.Show("Поле \"Символьний код\" повинно бути заповнене",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                validResult = false;
            }
            else if (string.IsNullOrEmpty(uteName.Text))
            {
                ZvitClientInterface.MsgBox.Show("Поле \"Найменування\" повинно бути заповнене",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                validResult = false;
            }
            else if (string.IsNullOrEmpty(cbGroup.Text))
            {
                ZvitClientInterface.MsgBox.Show("Поле \"Група\" повинно бути заповнене",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                validResult = false;
            }
            else if (cbGroup.SelectedIndex == -1 || cbGroup.SelectedItem == null)
            {
                ZvitClientInterface.MsgBox.Show("Поле \"Група\" заповнене неправильно",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                validResult = false;
            }

            return validResult;
        }

        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            var reports = new PayPublishedObjects.Backup.BlobStorage();
            // Looks up the default template by the Charcode field, meaning the code as passed in
            // or last saved, not the current text in the code box.
            if (reports.ZrpZvit.ContainsKey(this.Charcode))
            {
                // Tmpl changes at once, but the message asks the user to save so the dialog closes
                // with DialogResult.OK.
                Tmpl = reports.ZrpZvit[this.Charcode];
                ZvitClientInterface.MsgBox.Show("Звіт успішно завантажено." + Environment.NewLine + "Для фіксування змін не забудьте натиснути 'Зберегти'.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("Такого звіту не знайдено в *.dll",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
