/*
 * Shows a modal dialog where the user ticks which fields a group replace should overwrite and
 * gives their new values, then packs the ticked fields into an IndaniRelpaceInfo. A caller goes
 * through CallFormNaklSelectRenum, which sets perDate, shows or hides the extra pay-type, sum and
 * flag controls, and runs the dialog. On Load the year list and the period are filled first, and
 * then LoadView restores the saved ticks and codes. Pressing OK saves them back through
 * SaveConfig. Changing the month or year resets the days-count editor to the length of that month.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Common.UI;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

namespace EvreTix.TELDANEX.Contribution
{
    public partial class FormGrpReplaceIndani : FormZBase
    {
        /// <summary>
        /// Reporting period date, set before ShowDialog. The year range, the month and year
        /// fallbacks, the days count and both lookup dates are taken from it.
        /// </summary>
        private DateTime perDate;

        /// <summary>
        /// Keys into the per-user settings dictionary that is stored under this form's type name.
        /// SaveConfig and LoadView must use the same key for each value. The sum, the flag and the
        /// days-count value have no key, so they are not restored between openings.
        /// </summary>
        private readonly string SET_ZO = "zo";
        private readonly string SET_PAY_TP_NUM = "pay_tp_num";
        private readonly string SET_ZO_CHK = "zo_chk";
        private readonly string SET_MONTH_CHK = "mnth_chk";
        private readonly string SET_YEAR_CHK = "yr_chk";
        private readonly string SET_DAYS_COUNT_CHK = "dcnt_chk";
        private readonly string SET_SELECTTYPE = "sdt";
        private readonly string SET_PAY_TP = "pay_tp";

        public FormGrpReplaceIndani()
        {
            InitializeComponent();

            // Button styling is applied only when the program is not running in web-client interop
            // mode.
            if (Client.Globals.InteropMode != PrgInteropMode.ZvitWebClient)
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btnCancel });
        }

        /// <summary>
        /// Passes form code 0 and empty flags, so the extra controls appear only if IsEsv1DfForm
        /// accepts 0.
        /// </summary>
        public static bool CallFormNaklSelectRenum(DateTime perDate, out IndaniRelpaceInfo iri)
        {
            return CallFormNaklSelectRenum(perDate, 0, DocFlags.Empty, out iri);
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. iri is never null; fields whose tick
        /// box is cleared keep whatever the new IndaniRelpaceInfo set them to.
        /// </summary>
        public static bool CallFormNaklSelectRenum(DateTime perDate, int formCode, DocFlags docFlags, out IndaniRelpaceInfo iri)
        {
            bool res = false;
            iri = new IndaniRelpaceInfo();

            using (FormGrpReplaceIndani frm = new FormGrpReplaceIndani())
            {
                frm.perDate = perDate;

                if (Esv1DfFunctions.IsEsv1DfForm(formCode))
                {
                    frm.uchPayTp.Visible = true;
                    frm.txtPayTp.Visible = true;
                    frm.uchSum.Visible = true;
                    frm.umeSum.Visible = true;
                    frm.uchO.Visible = true;
                    frm.uceO.Visible = true;
                    // The flag tick box is enabled only if docFlags contains State or Signed. For
                    // example, Signed enables it and Empty disables it.
                    frm.uchO.Enabled = ((docFlags & DocFlags.State) != DocFlags.Empty || (docFlags & DocFlags.Signed) != DocFlags.Empty);
                }
                else
                {
                    frm.uchSum.Visible = false;
                    frm.umeSum.Visible = false;
                    frm.uchPayTp.Visible = false;
                    frm.txtPayTp.Visible = false;
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.uchZO.Checked)
                    {
                        // Empty text falls back to a default: ZO 1, the period month, the period
                        // year, or 1 day. Non-numeric text makes Convert.ToInt32 throw.
                        iri.ZO = string.IsNullOrEmpty(frm.txtZO.Text) ? (int?)1 : Convert.ToInt32(frm.txtZO.Text);
                    }

                    if (frm.uchMonth.Checked)
                    {
                        iri.MONTH = frm.uceMonth.Value == null || frm.uceMonth.Value == DBNull.Value ? (int?)perDate.Month : Convert.ToInt32(frm.uceMonth.Value);
                    }

                    if (frm.uchYear.Checked)
                    {
                        iri.YEAR = string.IsNullOrEmpty(frm.uceYear.Text) ? (int?)perDate.Year : Convert.ToInt32(frm.uceYear.Text);
                    }

                    if (frm.uchDaysCount.Checked)
                    {
                        iri.DAYSCOUNT = string.IsNullOrEmpty(frm.umeDaysCount.Text) ? (int?)1 : Convert.ToInt32(frm.umeDaysCount.Text);
                    }

                    if (frm.uchSum.Checked)
                    {
                        // DBNull gives null, while a null Value gives 0.0.
                        iri.Sum = frm.umeSum.Value != DBNull.Value ? (double?)Convert.ToDouble(frm.umeSum.Value ?? 0) : null;
                    }

                    if (frm.uchO.Checked)
                    {
                        iri.ModifyOzn = true;
                        // ModifyOzn tells the caller to write Ozn even when it is null. The blank
                        // first item in uceO sets no DataValue.
                        iri.Ozn = (int?)frm.uceO.Value;
                    }

                    // The option set is read whether or not any box is ticked. Its item values are
                    // 0 (all records) and 1 (selected records only).
                    iri.SelectType = (CheckSelectedType)Convert.ToInt32(frm.uosSelType.Value);

                    if (frm.uchPayTp.Checked)
                    {
                        // Unlike the other fields, an empty pay-type code gives null rather than a
                        // default.
                        iri.PayTp = !string.IsNullOrEmpty(frm.txtPayTp.Text) ? Convert.ToInt32(frm.txtPayTp.Text) : (int?)null;
                    }

                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// btnOK has DialogResult OK, so this handler runs before the dialog closes. The settings
        /// are saved even if the caller then ignores the result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// Loads the existing dictionary, overwrites only these keys and saves it back whole, so
        /// any other stored keys survive.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<string, string> dictSettings = UserConfig.GetConfig(GetType().Name);

            UserConfig.SetParam(dictSettings, SET_ZO, txtZO.Text);
            UserConfig.SetParam(dictSettings, SET_PAY_TP_NUM, txtPayTp.Text);
            UserConfig.SetParam(dictSettings, SET_ZO_CHK, uchZO.Checked);
            UserConfig.SetParam(dictSettings, SET_MONTH_CHK, uchMonth.Checked);
            UserConfig.SetParam(dictSettings, SET_YEAR_CHK, uchYear.Checked);
            UserConfig.SetParam(dictSettings, SET_DAYS_COUNT_CHK, uchDaysCount.Checked);
            UserConfig.SetParam(dictSettings, SET_PAY_TP, uchPayTp.Checked);
            UserConfig.SetParam(dictSettings, SET_SELECTTYPE, uosSelType.Value);


            UserConfig.SaveConfig(GetType().Name, dictSettings);
        }

        private void FormGrpReplaceIndani_Load(object sender, EventArgs e)
        {
            // The year items must exist before the year text is set. Setting the year and month
            // raises ValueChanged, which recalculates the days count. LoadView runs last so saved
            // values override these defaults.
            FillYearCombo();

            uceYear.Text = perDate.Year.ToString();
            uceMonth.Value = perDate.Month;

            LoadView();
        }

        private void FillYearCombo()
        {
            // For example, WorkDateBeg in 2011 and perDate in 2016 give six items, 2011 through
            // 2016. If perDate's year is earlier than WorkDateBeg's, the list stays empty.
            for (int i = Globals.WorkDateBeg.Year; i <= perDate.Year; i++)
            {
                uceYear.Items.Add(i, i.ToString());
            }
        }

        private void LoadView()
        {
            string z, m, y, chk_pt, chk_zo, chk_m, chk_y, chk_dc, sc, chk_sd;
            string zvalue = string.Empty;

            // Month and year come from perDate, not from the saved settings, so each opening
            // starts at the period.
            m = perDate.Month.ToString();
            y = perDate.Year.ToString();
            z = string.Empty;
            chk_pt = string.Empty;
            chk_zo = string.Empty;
            chk_m = string.Empty;
            chk_y = string.Empty;
            chk_dc = string.Empty;
            sc = string.Empty;
            chk_sd = string.Empty;

            Dictionary<string, string> dictSettings = UserConfig.GetConfig(GetType().Name);

            UserConfig.GetParam(dictSettings, SET_ZO, out zvalue);
            UserConfig.GetParam(dictSettings, SET_PAY_TP_NUM, out sc);
            UserConfig.GetParam(dictSettings, SET_ZO_CHK, out chk_zo);
            UserConfig.GetParam(dictSettings, SET_MONTH_CHK, out chk_m);
            UserConfig.GetParam(dictSettings, SET_YEAR_CHK, out chk_y);
            UserConfig.GetParam(dictSettings, SET_DAYS_COUNT_CHK, out chk_dc);
            UserConfig.GetParam(dictSettings, SET_SELECTTYPE, out chk_sd);
            UserConfig.GetParam(dictSettings, SET_PAY_TP, out chk_pt);

            if (!string.IsNullOrEmpty(zvalue)) txtZO.Text = zvalue;
            if (!string.IsNullOrEmpty(m)) uceMonth.Text = m;
            if (!string.IsNullOrEmpty(y)) uceYear.Text = y;
            if (!string.IsNullOrEmpty(z)) umeDaysCount.Text = z;
            // Runs after month and year are set, so the days count starts at the full length of
            // the period month.
            SetDaysCnt();
            // The tick values are stored as the Boolean text written by SaveConfig. Setting
            // Checked raises the CheckedChanged handlers, which bring each editor's Enabled state
            // in line.
            if (!string.IsNullOrEmpty(chk_zo)) uchZO.Checked =  Convert.ToBoolean(chk_zo);
            if (!string.IsNullOrEmpty(chk_m)) uchMonth.Checked =  Convert.ToBoolean(chk_m);
            if (!string.IsNullOrEmpty(chk_y)) uchYear.Checked = Convert.ToBoolean(chk_y);
            if (!string.IsNullOrEmpty(chk_dc)) uchDaysCount.Checked =  Convert.ToBoolean(chk_dc);
            if (!string.IsNullOrEmpty(chk_pt)) uchPayTp.Checked = Convert.ToBoolean(chk_pt);
            if (!string.IsNullOrEmpty(sc)) txtPayTp.Text = sc;
            // The selection type is applied only if the stored text parses as an integer.
            if (!string.IsNullOrEmpty(chk_sd) && int.TryParse(chk_sd, out int val)) uosSelType.Value = val;
        }

        private void txtZO_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            string sZO = string.Empty;

            if (string.IsNullOrEmpty(txtZO.Text)) sZO = txtZO.Text;

            // A usable record must hold more than one entry. Its NUM value is checked against
            // perDate by CheckZOSC before it is accepted.
            Dictionary<string, object> _record = FormZvitSpr.GetRecord("hbpfu02", sZO, perDate, perDate, null);

            if (_record != null && _record.Count > 1)
            {
                string v_ErrMsg;
                string v_ZOid = _record["NUM"].ToString();

                if (!ZMonthPersValidate.CheckZOSC(v_ZOid, perDate, out v_ErrMsg))
                {
                    // On a failed check the error is shown and the previous ZO text stays
                    // unchanged.
                    MsgBox.Show(v_ErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                txtZO.Text = v_ZOid;
            }
        }

        private void uceYear_ValueChanged(object sender, EventArgs e)
        {
            SetDaysCnt();
        }

        /// <summary>
        /// Both combos must have a value. For example, year 2024 and month 2 give 29, which becomes
        /// both the maximum and the current value, so any typed day count is reset whenever the
        /// month or year changes.
        /// </summary>
        private void SetDaysCnt()
        {
            if (uceYear.Value != null && uceMonth.Value != null)
            {
                int daysInMonth = DateTime.DaysInMonth(Convert.ToInt32(uceYear.Value), Convert.ToInt32(uceMonth.Value));

                umeDaysCount.MaxValue = daysInMonth;
                umeDaysCount.Value = daysInMonth;
            }
        }

        /// <summary>
        /// Each tick box enables only its own editor. In the designer the sum, pay-type and flag
        /// editors start disabled and unticked, so they stay in step with their tick boxes.
        /// </summary>
        private void uchSum_CheckedChanged(object sender, EventArgs e)
        {
            umeSum.Enabled = uchSum.Checked;
        }

        private void uchZO_CheckedChanged(object sender, EventArgs e)
        {
            txtZO.Enabled = uchZO.Checked;
        }

        private void uchMonth_CheckedChanged(object sender, EventArgs e)
        {
            uceMonth.Enabled = uchMonth.Checked;
        }

        private void uchYear_CheckedChanged(object sender, EventArgs e)
        {
            uceYear.Enabled = uchYear.Checked;
        }

        private void uchDaysCount_CheckedChanged(object sender, EventArgs e)
        {
            umeDaysCount.Enabled = uchDaysCount.Checked;
        }

        private void uchO_CheckedChanged(object sender, EventArgs e)
        {
            uceO.Enabled = uchO.Checked;
        }

        private void txtPayTp_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            string sControlSpr = string.Empty;

            if (string.IsNullOrEmpty(txtPayTp.Text)) sControlSpr = txtPayTp.Text;

            // Same lookup as for ZO, but on another table and with no validation step; the NUM
            // value is copied straight into the text box.
            Dictionary<string, object> _record = FormZvitSpr.GetRecord("HBPFU06", sControlSpr, perDate, perDate, null);

            if (_record != null && _record.Count > 1)
            {
                string sPayTp = _record["NUM"].ToString();

                txtPayTp.Text = sPayTp;
            }
        }

        private void uchPayTp_CheckedChanged(object sender, EventArgs e)
        {
            txtPayTp.Enabled = uchPayTp.Checked;
        }
    }
}
