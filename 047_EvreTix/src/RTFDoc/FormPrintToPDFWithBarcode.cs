/*
 * Edits per-firm settings for adding a code to file names when documents are printed to PDF: an
 * activation flag, an optional prefix and suffix, a flag for adding the counterparty EDRPOU, a
 * numeric code value, and a list of document templates. Run builds the row table, loads the
 * settings and shows the form modally. The settings live in a UserConfig dictionary keyed by the
 * form type name plus the current firm. The code value is read and written separately through
 * ObjHelper.GetRTFTmpl. Every checkbox change, add, delete and save goes through
 * SomethingHappened, which keeps the prefix and suffix editors enabled only while their checkboxes
 * are ticked.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Додає до імені файлу штрихкодований стрічкою номер документу при друку в ПДФ
    /// </summary>
    public partial class FormPrintToPDFWithBarcode : FormZBase
    {
        /// <summary>
        /// Holds the template rows shown in ugDocs, with the ISCHECK, CHARCODE and NAME columns.
        /// Run adds the columns, and FillForm and uBtAdd_Click append rows to it.
        /// </summary>
        private DataTable dtRows = new DataTable();

        /// <summary>
        /// Config keys for the checkbox and text settings. FillForm switches on these exact
        /// strings.
        /// </summary>
        private const string SETK_IS_ACTIVATE = "is-activate";
        private const string SETK_IS_PREFIKS = "is-prefiks";
        private const string SETK_IS_SUFIKS = "is-sufiks";
        private const string SETK_IS_ADD_EDRPOU = "is-edrpou";

        /// <summary>
        /// SETK_RECORD_COUNT stores how many rows were saved. Each row is saved under SETK_FORM
        /// plus its 1-based index, so three rows become "name1", "name2" and "name3".
        /// </summary>
        private const string SETK_RECORD_COUNT = "record-count";
        private const string SETK_FORM = "name";

        /// <summary>
        /// The custom button style is applied only when the interop mode is not Zwit.
        /// </summary>
        public FormPrintToPDFWithBarcode(): base()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Zwit)
                CustomControls.SetButtonsStyle(uBtAdd, uBtDelete, uBtSaveAndExit, uBtExit);
        }

        /// <summary>
        /// The columns must exist before LoadSettings, because FillForm writes rows into them. The
        /// using block disposes the form once the dialog closes.
        /// </summary>
        public static void Run()
        {
            using(FormPrintToPDFWithBarcode form = new FormPrintToPDFWithBarcode())
            {
                form.dtRows.Columns.Add("ISCHECK", typeof(bool));
                form.dtRows.Columns.Add("CHARCODE", typeof(string));
                form.dtRows.Columns.Add("NAME", typeof(string));
                form.LoadSettings();
                form.ShowDialog(Client.Globals.MainWindow.Win32Window);
            }
        }

        /// <summary>
        /// Shows the template picker and appends each chosen template as an unchecked row.
        /// Duplicates are not filtered, so picking the same template twice gives two rows. If
        /// nothing is chosen, the method returns before the grid is rebound.
        /// </summary>
        private void uBtAdd_Click(object sender, EventArgs e)
        {
            using (FormSelectTemplates win = new FormSelectTemplates())
            {
                win.ChangeNamesForButtons();
                win.ShowDialog(Client.Globals.MainWindow.Win32Window);
                List<RTFDocCrtParam> crtParams = win.CrtPrms;
                if (crtParams == null || crtParams.Count == 0) return;
                foreach (RTFDocCrtParam crtParam in crtParams)
                {
                    DataRow dr = dtRows.NewRow();
                    dr["ISCHECK"] = false;
                    dr["CHARCODE"] = crtParam.CharCode;
                    dr["NAME"] = crtParam.Name;
                    dtRows.Rows.Add(dr);
                }
            }
            ugDocs.DataSource = dtRows;
            this.SomethingHappened();
        }

        /// <summary>
        /// Clearing the text of an unticked prefix or suffix matters on save: SaveSettings then
        /// removes that key, so the value is not restored next time.
        /// </summary>
        private void SomethingHappened()
        {
            if (!uChkPref.Checked)
                uTePref.Text = "";
            if (!uChkSyf.Checked)
                uTeSyf.Text = "";
            uTePref.Enabled = uChkPref.Checked;
            uTeSyf.Enabled = uChkSyf.Checked;
        }

        private int GetCodeValue()
        {
            return ObjHelper.GetRTFTmpl.GetIdGenDOCEXPPDF();
        }

        private void SetCodeValue(int code)
        {
            ObjHelper.GetRTFTmpl.SetIdGenDOCEXPPDF(code);
        }

        private void uChkActive_CheckedChanged(object sender, EventArgs e)
        {
            SomethingHappened();
        }

        private void uChkPref_CheckedChanged(object sender, EventArgs e)
        {
            SomethingHappened();
        }

        private void uChkSyf_CheckedChanged(object sender, EventArgs e)
        {
            SomethingHappened();
        }

        private void uChkEDRPOU_CheckedChanged(object sender, EventArgs e)
        {
            SomethingHappened();
        }

        private void LoadSettings()
        {
            Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name + Client.Globals.CurrentFirm.ToString());
            if (cfg.Count > 0)
                FillForm(cfg);
            // The code value always comes from GetCodeValue, whatever the per-firm config holds.
            uTeCode.Value = GetCodeValue().ToString();
        }

        /// <summary>
        /// Returns false and resets the editor to 1 when the code is below 1, and then nothing is
        /// written. Otherwise it saves the config and returns true.
        /// </summary>
        private bool SaveSettings()
        {
            if (int.Parse(uTeCode.Value.ToString()) < 1)
            {
                MsgBox.Show("Значення коду повинно бути більше 0"); uTeCode.Value = 1;
                return false;
            }
            string codeForm = GetType().Name + Client.Globals.CurrentFirm.ToString();
            Dictionary<string, string> cfg = UserConfig.GetConfig(codeForm);
            UserConfig.SetParam(cfg, SETK_IS_ACTIVATE, uChkActive.Checked);
            UserConfig.SetParam(cfg, SETK_IS_ADD_EDRPOU, uChkEDRPOU.Checked);
            // An empty prefix or suffix is not written; its older value is removed from the
            // config, so FillForm does not restore it.
            if (uTePref.Text != String.Empty)
                UserConfig.SetParam(cfg, SETK_IS_PREFIKS, uTePref.Text);
            else
                cfg.Remove(SETK_IS_PREFIKS);
            if (uTeSyf.Text != String.Empty)
                UserConfig.SetParam(cfg, SETK_IS_SUFIKS, uTeSyf.Text);
            else
                cfg.Remove(SETK_IS_SUFIKS);
            // Old row keys are removed using the previously stored count before the new rows are
            // written. If the list shrinks from 5 rows to 3, "name4" and "name5" are removed here,
            // so FillForm does not load them again.
            string recordCount = String.Empty;
            UserConfig.GetParam(cfg, SETK_RECORD_COUNT, out recordCount);
            if (recordCount != String.Empty)
            {
                int count = int.Parse(recordCount);
                //видаляємо старі записи з налаштувань
                for (int i = 1; i <= count; i++)
                    cfg.Remove(SETK_FORM + i.ToString());
            }
            UserConfig.SetParam(cfg, SETK_RECORD_COUNT, dtRows.Rows.Count);
            int row = 1;

            // Each row is saved as CHARCODE@@NAME@@ISCHECK, with the flag as "True" or "False",
            // which FillForm reads back with Boolean.Parse. A code or name containing "@@" splits
            // into more than three parts and is not restored.
            foreach (DataRow dr in dtRows.Rows)
            {
                UserConfig.SetParam(cfg, SETK_FORM + row.ToString(), dr["CHARCODE"]?.ToString() + "@@" + dr["NAME"]?.ToString() + "@@" + dr["ISCHECK"]?.ToString());
                ++row;
            }
            UserConfig.SaveConfig(codeForm, cfg);
            // The code value is written only when it differs from the stored one.
            if (GetCodeValue() != int.Parse(uTeCode.Value.ToString()))
                SetCodeValue(int.Parse(uTeCode.Value.ToString()));
            return true;
        }
 
        /// <summary>
        /// The loop runs from the last row to the first, so removing by index does not shift rows
        /// still to be checked. The grid row index is used directly as the table row index.
        /// BeginUpdate and EndUpdate suspend redrawing while rows are removed.
        /// </summary>
        private void uBtDelete_Click(object sender, EventArgs e)
        {
            ugDocs.BeginUpdate();
            if (ugDocs.Selected.Rows.Count > 0)
            {
                for (int i = ugDocs.Rows.Count - 1; i >= 0; i--)
                {
                    if (ugDocs.Rows[i].Selected)
                    {
                        (ugDocs.DataSource as DataTable).Rows.RemoveAt(i);
                    }
                }
                (ugDocs.DataSource as DataTable).AcceptChanges();
            }
            ugDocs.EndUpdate();
            this.SomethingHappened();
        }

        /// <summary>
        /// Applies the settings and keeps the form open. On an invalid code value, nothing is
        /// saved.
        /// </summary>
        private void uBtSave_Click(object sender, EventArgs e)
        {
            if (this.SaveSettings())
                this.SomethingHappened();
        }

        /// <summary>
        /// Any key containing SETK_FORM becomes a row, but only if its value splits into exactly
        /// three parts. Rows are added in the dictionary's enumeration order. A parse failure stops
        /// the loop silently: rows added so far stay in the table, but the grid is not bound in
        /// that case.
        /// </summary>
        private void FillForm(Dictionary<string, string> cfg)
        {
            try
            {
                foreach (var item in cfg)
                {
                    switch (item.Key)
                    {
                        case SETK_IS_ACTIVATE:
                            uChkActive.Checked = Boolean.Parse(item.Value);
                            break;
                        case SETK_IS_PREFIKS:
                            // An empty stored prefix leaves the checkbox unticked.
                            if (item.Value != String.Empty)
                            {
                                uTePref.Text = item.Value;
                                uChkPref.Checked = true;
                            }
                            break;
                        case SETK_IS_SUFIKS:
                            if (item.Value != String.Empty)
                            {
                                uTeSyf.Text = item.Value;
                                uChkSyf.Checked = true;
                            }
                            break;
                        case SETK_IS_ADD_EDRPOU:
                            uChkEDRPOU.Checked = Boolean.Parse(item.Value);
                            break;
                        default:
                            if (item.Key.Contains(SETK_FORM))
                            {
                                string[] parts = Regex.Split(item.Value, "@@");
                                if (parts.Length == 3)
                                {
                                    DataRow dr = dtRows.NewRow();
                                    dr["CHARCODE"] = parts[0];
                                    dr["NAME"] = parts[1];
                                    dr["ISCHECK"] = Boolean.Parse(parts[2]);
                                    dtRows.Rows.Add(dr);
                                }
                            }
                            break;
                    }
                }
                ugDocs.DataSource = dtRows;
            }
            catch{}
            this.SomethingHappened();
        }

        /// <summary>
        /// The form closes only after a successful save. An invalid code value keeps it open.
        /// </summary>
        private void uBtSaveAndExit_Click(object sender, EventArgs e)
        {
            if (this.SaveSettings())
            {
                this.SomethingHappened();
                this.Close();
            }
        }
    }
}
