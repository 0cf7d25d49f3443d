/*
 * A dialog edits one set of salary crediting details: a bank, an account number, and either a
 * fixed sum or a percentage. The caller fills the public fields before showing it. On Load,
 * SetDetail copies those fields into the controls. Save runs ValidateData and, only if that
 * passes, copies the control values back into the same fields and returns DialogResult.OK. Cancel
 * and Escape close without writing the fields, so the caller's values stay as they were.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Win.UltraWinEditors;
using Common.UI;
using System.Collections.Generic;
using PayData;
using ZvitClientInterface.Client;
using DevExpress.XtraEditors;
using PayGUI.PayTools.HandBook;

namespace PayGUI.PayLicSchet
{
    public partial class LicAccount : FormZBase
    {
        /// <summary>
        /// These public fields act as input before the dialog is shown and, after OK, as its
        /// result.
        /// </summary>
        public int BankCode;
        public string BankNum = string.Empty;
        public string BankName = string.Empty;
        public string Schet = string.Empty;
        public double RPercent;
        public double RSum;
        /// <summary>
        /// This is the percentage held when the dialog opened. PercentOverflow subtracts it so this
        /// entry's old share is not counted twice.
        /// </summary>
        public double StartPerc;
        private PayData.LicSchet.ACCOUNTDataTable TabAcc;

        public LicAccount(PayData.LicSchet.ACCOUNTDataTable tab)
        {
            InitializeComponent();

            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Form)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { this.btCancel });
            }

            this.TabAcc = tab;

            // Escape sets DialogResult to Cancel as well as closing.
            this.KeyDown += UserSchet_KeyDown;
        }

        private void Account_Load(object sender, System.EventArgs e)
        {
            SetDetail();
            // Handlers are attached after SetDetail, so loading values into the controls raises
            // none of them; SetDetail therefore calls rbPerc_CheckedChanged directly.
            this.rbPerc.CheckedChanged += rbPerc_CheckedChanged;
            this.btCancel.Click += btCancel_Click;
            this.btOk.Click += btOk_Click;
            this.uteBank.EditorButtonClick += uteBank_EditorButtonClick;
        }
        private void uteBank_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "show":
                    {
                        long bCode = this.BankCode;

                        // The code is fixed at 20, which is below 400, so the lookup goes through
                        // FormZvitSpr.GetRecord with the current bank code.
                        int sprCode = 20;
                        Dictionary<string, object> rec = new Dictionary<string, object>();

                        if (sprCode < 400)
                        {
                            rec = EvreTix.FormZvitSpr.GetRecord(sprCode, bCode);
                        }
                        else
                        {
                            rec = HandBookEdit.GetRecord(sprCode, bCode);
                        }

                        // A returned record is applied only if it has more than one entry; CODE
                        // must parse as an int.
                        if (rec.Count > 1)
                        { setBankData(int.Parse(rec["CODE"].ToString()), rec["NUM"].ToString(), rec["NAME"].ToString()); }
                    }
                    break;
                // "del", and any key other than "show", clears the bank to code 0 with an empty
                // number and name. ValidateData then blocks saving until a bank is chosen again.
                case "del":
                default:
                    {
                        setBankData(0, string.Empty, string.Empty);
                    }
                    break;
            }
        }

        private void SetDetail()
        {
            setBankData(this.BankCode, this.BankNum, this.BankName);
            setSum(this.RSum, this.RPercent);
            this.uteAccount.Text = this.Schet;

            this.rbPerc_CheckedChanged(null, null);
            this.StartPerc = this.RPercent;
        }

        private void setBankData(int code, string num, string bank)
        {
            uteNum.Text = num;
            uteBank.Text = bank;
            // The bank code is kept in Tag; getBankData reads it back and uses 0 when Tag is null.
            uteBank.Tag = code;
        }

        private void getBankData(out int code, out string num, out string bank)
        {
            code = 0;
            if (uteBank.Tag != null)
            { code = (int)uteBank.Tag; }

            num = uteNum.Text;
            bank = this.uteBank.Text;
        }

        private void setSum(double rsum, double rpercent)
        {
            // A nonzero sum selects sum mode. For example, RSum 500 with RPercent 10 checks rbSum,
            // shows 500 and leaves the percentage box at its default. Assigning a value outside a
            // box's Minimum and Maximum throws.
            if (rsum != 0)
            {
                this.rbSum.Checked = true;
                this.nudSum.Value = (decimal)rsum;
            }
            else
            {
                this.rbPerc.Checked = true;
                nudPerc.Value = (decimal)rpercent;
            }
        }

        private void getSum(out double rsum, out double rpercent)
        {
            // Only the selected mode returns a value and the other is zero, so saving in sum mode
            // clears the stored percentage.
            rsum = 0;
            rpercent = 0;

            if (rbSum.Checked)
            {
                rsum = (double)this.nudSum.Value;
                return;
            }

            rpercent = (double)this.nudPerc.Value;
        }

        private void rbPerc_CheckedChanged(object sender, System.EventArgs e)
        {
            this.nudPerc.Enabled = this.rbPerc.Checked;
            this.nudSum.Enabled = this.rbSum.Checked;
        }

        private void btOk_Click(object sender, System.EventArgs e)
        {
            if (!ValidateData()) { return; }

            getBankData(out this.BankCode, out this.BankNum, out this.BankName);
            getSum(out this.RSum, out this.RPercent);
            this.Schet = uteAccount.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private bool ValidateData()
        {
            bool rez = true;

            if (String.IsNullOrEmpty(uteBank.Text))
            {
                MsgBox.Show("Поле \"Банк\" повинно бути заповнене", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rez = false;
            }
            else if (String.IsNullOrEmpty(uteAccount.Text))
            {
                MsgBox.Show("Поле \"Розрахунковий рахунок\" повинно бути заповнене", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rez = false;
            }
            else if ((this.rbSum.Checked ? (double)this.nudSum.Value : (double)this.nudPerc.Value) == 0)
            {
                MsgBox.Show("Поле \"Відсоток\" або \"Сума\" повинно бути заповнене", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rez = false;
            }
            else if (PercentOverflow())
            {
                MsgBox.Show("Введений відсоток перевищує 100% по всім введеним рахункам", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rez = false;
            }


            return rez;
        }

        private bool PercentOverflow()
        {
            // With no table, or in sum mode, the check never fails.
            if (this.TabAcc == null) { return false; }

            if (this.rbSum.Checked) { return false; }

            double sPercents = 0;

            foreach (PayData.LicSchet.ACCOUNTRow row in TabAcc.Rows)
            {
                // Only rows with ISCHANGE below 3 add to the total.
                if (row.ISCHANGE < 3)
                { sPercents += row.RPERCENT; }
            }

            // Example: row percentages 60 and 30, where the edited entry was the 30 (StartPerc
            // 30), and 50 entered: 90 − 30 + 50 = 110, which is over 100, so this returns true. A
            // total of exactly 100 is allowed.
            if (sPercents - this.StartPerc + double.Parse(this.nudPerc.Value.ToString()) > 100)
            { return true; }


            return false;
        }

        private void UserSchet_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
