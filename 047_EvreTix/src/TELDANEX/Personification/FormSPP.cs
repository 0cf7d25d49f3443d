/*
 * A modal dialog that edits one data row. The static entry point puts a DataRowView into a
 * BindingSource, shows the form, and then either commits or cancels the row's pending edit
 * depending on the dialog result. On load, seven controls are bound to the row's TAB1_A2 to
 * TAB1_A8 columns. The four code editors are read-only, so they change only through their editor
 * buttons, which pick a record from a lookup and split its number into the code parts. OK runs the
 * validation, including a duplicate scan over the passed table, before the form closes.
 */
using System;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface;
using ZvitInterface;
using Common;

namespace EvreTix.TELDANEX.Personification
{
    public partial class FormSPP : FormZBase
    {
        /// <summary>
        /// Starts true and is set by each lookup pick to whether the picked TYPE is not 3; while
        /// true, the reason field is required.
        /// </summary>
        private bool isntBSV;
        /// <summary>
        /// Reporting year; both dates must fall inside it.
        /// </summary>
        private int year;
        /// <summary>
        /// Table scanned for duplicates; the edited row's own entry is recognised by CODE and
        /// skipped.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// When false, the form only shows the row: load locks the inputs and OK closes with
        /// Cancel.
        /// </summary>
        private bool isEditable;

        public FormSPP()
        {
            InitializeComponent();
            // The Cancel button gets the shared style only outside stand-alone mode.
            if (Client.Globals.InteropMode != PrgInteropMode.StandAlone)
                CustomControls.SetButtonsStyle(ubtnCancel);
            isntBSV = true;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, after EndEdit has committed the bound
        /// values; any other close cancels the edit. The form is disposed on both paths.
        /// </summary>
        public static bool CallFormSPP(DataRowView drv, int year, DataTable dt, bool isEditable)
        {
            FormSPP frm = new FormSPP();
            frm.sppBS.DataSource = drv;
            frm.year = year;
            frm.isEditable = isEditable;
            frm.dt = dt;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.sppBS.EndEdit();
                frm.Dispose();
                return true;
            }
            // The bindings are suspended first: Mono's CancelEdit pushes the row back to the controls, and a new row it
            // cancels is removed (RowNotInTableException).
            frm.sppBS.SuspendBinding();
            frm.sppBS.CancelEdit();
            frm.Dispose();
            return false;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses the offending control.
        /// </summary>
        private bool CheckForm()
        {
            if (string.IsNullOrEmpty(utxtLaw.Text))
            {
                MsgBox.Show("Поле \"Закон\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtLaw.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtArticle.Text))
            {
                MsgBox.Show("Поле \"Стаття\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtArticle.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtPart.Text))
            {
                MsgBox.Show("Поле \"Частина\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtPart.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtPoint.Text))
            {
                MsgBox.Show("Поле \"Пункт\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtPoint.Focus();
                return false;
            }
            // Each date must fall in the reporting year, e.g. year 2023 rejects a start of
            // 31.12.2022.
            if (Convert.ToDateTime(dtpBeg.Value).Year != year)
            {
                MsgBox.Show("Дата повинна бути в звітному " + year + " році", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpBeg.Focus();
                return false;
            }
            if (Convert.ToDateTime(dtpEnd.Value).Year != year)
            {
                MsgBox.Show("Дата повинна бути в звітному " + year + " році", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpEnd.Focus();
                return false;
            }
            if(Convert.ToDateTime(dtpBeg.Value)>Convert.ToDateTime(dtpEnd.Value))
            {
                MsgBox.Show("Дата початку не може бути більше дати закінчення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpBeg.Focus();
                return false;
            }
            // A pick with TYPE 3 clears isntBSV, which makes this field optional.
            if(isntBSV && string.IsNullOrEmpty(utxtReason.Text))
            {
                MsgBox.Show("Поле \"Підтвердження щодо обгр. підстави\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtReason.Focus();
                return false;
            }

            // A duplicate is another live row whose four code parts and IDORG match, and whose
            // start and end values match in the first ten characters of their string form.
            DataRowView drv = sppBS.Current as DataRowView;
            for(int i = 0; i < dt.Rows.Count; i++)
            {
                // Deleted rows are skipped because reading their current values throws, and so is the
                // edited record itself (its copy in the table).
                if(dt.Rows[i].RowState != DataRowState.Deleted && drv["CODE"].ToString() != dt.Rows[i]["CODE"].ToString())
                if(drv["TAB1_A2"].ToString() == dt.Rows[i]["TAB1_A2"].ToString() &&
                   drv["TAB1_A3"].ToString() == dt.Rows[i]["TAB1_A3"].ToString() &&
                   drv["TAB1_A4"].ToString() == dt.Rows[i]["TAB1_A4"].ToString() &&
                   drv["TAB1_A5"].ToString() == dt.Rows[i]["TAB1_A5"].ToString() &&
                   drv["TAB1_A6"].ToString().Remove(10) == dt.Rows[i]["TAB1_A6"].ToString().Remove(10) &&
                   drv["TAB1_A7"].ToString().Remove(10) == dt.Rows[i]["TAB1_A7"].ToString().Remove(10) &&
                   drv["IDORG"].ToString() == dt.Rows[i]["IDORG"].ToString())
                {
                    MsgBox.Show("Даний запис вже існує", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Bindings use formatting, so DBNull values convert for display.
        /// </summary>
        private void FormSPP_Load(object sender, EventArgs e)
        {
            utxtArticle.DataBindings.Add("Text", sppBS, "TAB1_A3", true);
            utxtLaw.DataBindings.Add("Text", sppBS, "TAB1_A2", true);
            utxtPart.DataBindings.Add("Text", sppBS, "TAB1_A5", true);
            utxtPoint.DataBindings.Add("Text", sppBS, "TAB1_A4", true);
            utxtReason.DataBindings.Add("Text", sppBS, "TAB1_A8", true);
            dtpBeg.DataBindings.Add("Value", sppBS, "TAB1_A6", true);
            dtpEnd.DataBindings.Add("Value", sppBS, "TAB1_A7", true);
            // Pushing the pickers' values into the row right away means the row holds the shown
            // dates even if the user never changes them.
            dtpBeg.DataBindings["Value"].WriteValue();
            dtpEnd.DataBindings["Value"].WriteValue();
            // In view-only mode every way of editing is closed: the pick buttons are hidden, the
            // pickers are disabled and the reason is read-only.
            if (!isEditable)
            {
                utxtArticle.ButtonsRight["show"].Visible = false;
                dtpBeg.Enabled = false;
                utxtLaw.ButtonsRight["show"].Visible = false;
                dtpEnd.Enabled = false;
                utxtPart.ButtonsRight["show"].Visible = false;
                utxtPoint.ButtonsRight["show"].Visible = false;
                utxtReason.ReadOnly = true;
            }

        }

        /// <summary>
        /// On a failed check DialogResult stays unset, so the form stays open for correction.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (!isEditable)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (CheckForm())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shared by all four code editors: the "show" key opens the lookup, and any other key (the
        /// hidden "del") clears the codes.
        /// </summary>
        private void utxtLaw_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (sppBS.Current != null)
            {
                DataRowView drv = (DataRowView)sppBS.Current;
                if (e.Button.Key == "show")
                {
                    Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbpfu04", string.Empty);
                    // A pick is applied only when the returned dictionary has more than one entry;
                    // otherwise the row is left unchanged.
                    if (rec.Count > 1)
                    {
                        isntBSV = Convert.ToInt32(rec["TYPE"]) != 3;
                        // The number is split by position, e.g. "12345678" gives a2 "123", a3
                        // "456", a4 "7", a5 "8". A 7-character number leaves a5 empty, so TAB1_A5
                        // keeps its previous value.
                        string num = rec["NUM"].ToString();
                        string a4 = num.Substring(6, 1);
                        string a3 = num.Substring(3, 3);
                        string a2 = num.Substring(0, 3);
                        string a5 = string.Empty;
                        if (num.Length == 8)
                            a5 = num.Substring(7, 1);
                        drv["TAB1_A2"] = a2;
                        drv["TAB1_A3"] = a3;
                        drv["TAB1_A4"] = a4;
                        if(!string.IsNullOrEmpty(a5))
                            drv["TAB1_A5"] = a5;
                        drv["TAB1_SPRTYPE"] = rec["TYPE"];
                        // The editors' text is set directly as well as the row columns.
                        utxtArticle.Text = drv["TAB1_A3"].ToString();
                        utxtPoint.Text = drv["TAB1_A4"].ToString();
                        utxtPart.Text = drv["TAB1_A5"].ToString();
                        utxtLaw.Text = drv["TAB1_A2"].ToString();
                    }
                }
                else
                {
                    // Clearing resets only the four code columns and editors; TAB1_SPRTYPE and
                    // isntBSV keep their values from the last pick.
                    drv["TAB1_A2"] = DBNull.Value;
                    drv["TAB1_A3"] = DBNull.Value;
                    drv["TAB1_A4"] = DBNull.Value;
                    drv["TAB1_A5"] = DBNull.Value;
                    utxtArticle.Text = string.Empty;
                    utxtPoint.Text = string.Empty;
                    utxtPart.Text = string.Empty;
                    utxtLaw.Text = string.Empty;
                }
            }
        }
    }
}
