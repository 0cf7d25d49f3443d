/*
 * Shows a modal dialog in which the user picks an export folder, a date range, which document
 * kinds to include (registered, not registered or both), an output format (DBF or CSV with a
 * delimiter) and a DBF version, and which columns to export under which names. Each column is a
 * check editor paired with a text editor: checking it enables the text editor, whose Tag holds the
 * default column name and whose Text holds the name the user chose. The OK handler validates every
 * editor, builds the tag-to-name maps, saves all settings to the per-user config and closes the
 * dialog. The static entry method then copies the choices into a NaklKVTExpDBFInfo. Settings are
 * read back in the constructor, so the dialog reopens with the last accepted choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Expord DBF data
    /// </summary>
    public class FormExpNaklKVTDBF : FormZBase
    {
        /// <summary>
        /// Config key for the export folder path. These four keys sit in the same per-form
        /// dictionary as entries keyed by control names, so they must not equal the Name of any
        /// control that LoadConfig and SaveConfig walk.
        /// </summary>
        private readonly string SETK_PTH = "dir_path"; 
        private readonly string SETK_DELIM = "delimiter";
        private readonly string SETK_VFP_FORMAT = "VFP_FORMAT";
        private readonly string SETK_FORMAT = "format";

        /// <summary>
        /// Column maps for the received (IN) and issued (OUT) groups, keyed by the editor Tag (the
        /// default column name) with the user-entered name as value. btnOK_Click rebuilds them, and
        /// CallFormExpNaklKVTDBF hands them on as LstInCols and LstOutCols.
        /// </summary>
        private Dictionary<string, string> colsIN;
        private Dictionary<string, string> colsOUT;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCatalogName;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteFrom;
        private Infragistics.Win.Misc.UltraGroupBox ugbOut;
        private Infragistics.Win.Misc.UltraGroupBox ugbIn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN1;
        private DevExpress.XtraEditors.SimpleButton ubtnRestoreFldName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAppendNull;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN10;
        private Infragistics.Win.Misc.UltraGroupBox ugbType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbNotRegister;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbRegister;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbAppendReason;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxReason;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT51;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT50;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN52;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN52;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN51;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN51;
        private Infragistics.Win.Misc.UltraGroupBox ugbFormat;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosFormat;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDelim;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOUT12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOUT12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIN11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIN11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosVersion;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Opens the dialog modally and returns true only when it closed with OK; on cancel, info
        /// is a default-constructed object and the result is false. An empty From or To date
        /// becomes a far past or far future bound so the range stays open on that side.
        /// UseFoxFormat is true when the version option's value is 7, which is the second designer
        /// item; the first carries 3. The form is disposed here because ShowDialog does not dispose
        /// it on close.
        /// </summary>
        public static bool CallFormExpNaklKVTDBF(out NaklKVTExpDBFInfo info)
        {
            bool retVal = false;
            info = new NaklKVTExpDBFInfo();
            FormExpNaklKVTDBF frm = new FormExpNaklKVTDBF();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                info = new NaklKVTExpDBFInfo()
                          {
                              CatalogName = frm.utxtCatalogName.Text,
                              DateFrom = frm.udteFrom.Value != null ? Convert.ToDateTime(frm.udteFrom.Value) : new DateTime(1899, 1, 1),
                              DateTo = frm.udteTo.Value != null ? Convert.ToDateTime(frm.udteTo.Value) : new DateTime(2100, 1, 1),
                              LstInCols = frm.colsIN,
                              LstOutCols = frm.colsOUT,
                              IsRegistered = frm.ucbRegister.Checked,
                              IsNotRegistered = frm.ucbNotRegister.Checked,
                              AppendNull = frm.ucbAppendNull.Checked,

                              IsCSVFormat = frm.IsCSVFormat,
                              Delimiter = frm.uteDelim.Text,
                              UseFoxFormat = Convert.ToInt32(frm.uosVersion.Value) == 7

                          };
                retVal = true;
            }
            frm.Dispose();
            frm = null;
            return retVal;
        }

        /// <summary>
        /// The format option starts on index 0 (DBF), so the delimiter box starts disabled. The
        /// column dictionaries are created before LoadConfig so they are never null, even if the
        /// user cancels. LoadConfig runs last so saved values override these defaults. Setting the
        /// saved format value fires uosFormat_ValueChanged, which re-enables the delimiter box when
        /// CSV was saved.
        /// </summary>
        public FormExpNaklKVTDBF()
        {
            InitializeComponent();
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Web)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.btnCancel, this.ubtnRestoreFldName });
            }
            this.uosFormat.CheckedIndex = 0;
            this.uteDelim.Enabled = false;
            this.colsIN = new Dictionary<string, string>();
            this.colsOUT = new Dictionary<string, string>();

            this.LoadConfig();
        }

        /// <summary>
        /// Adds one column to cols only when its editor is enabled, which means its check editor is
        /// ticked. A null editor or a disabled one is skipped and still counts as success. Two
        /// columns with the same user-entered name are rejected: for example, if DATE_REG and
        /// DATEDOC are both renamed to "D1", the second call shows an error, focuses that editor
        /// and returns false. The key is Tag, so Dictionary.Add would throw if two editors added to
        /// the same map shared a Tag.
        /// </summary>
        private bool AddDictTxt(Infragistics.Win.UltraWinEditors.UltraTextEditor txt, ref Dictionary<string, string> cols)
        {
            if (txt != null)
            {
                if (txt.Enabled)
                {
                    if (cols.ContainsValue(txt.Text))
                    {
                        MsgBox.Show("Дана назва поля вже існує", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        txt.Focus();
                        return false;
                    }
                    else
                    {
                        cols.Add(txt.Tag.ToString(), txt.Text);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a new map for one group by calling AddDictTxt on each text editor of that group
        /// in a fixed order. The first duplicate name stops the walk and returns false, and cols
        /// then holds only the entries added so far. A group with no ticked columns yields an empty
        /// map and true.
        /// </summary>
        private bool GetCols(bool isOutNakl, out Dictionary<string, string> cols)
        {
            cols = new Dictionary<string, string>();

            if (isOutNakl)
            {
                if (!AddDictTxt(this.utxtOUT1, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT2, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT3, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT4, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT5, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT6, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT7, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT8, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT9, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT50, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT51, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT10, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT11, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtOUT12, ref cols))
                {
                    return false;
                }
            }
            else
            {
                if (!AddDictTxt(this.utxtIN1, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN2, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN3, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN4, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN5, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN6, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN7, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN8, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN9, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN10, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN51, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN52, ref cols))
                {
                    return false;
                }
                if (!AddDictTxt(this.utxtIN11, ref cols))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Lets the user pick the export folder with the "..." editor button. Cancelling the folder
        /// browser leaves the current text unchanged.
        /// </summary>
        private void utxtCatalogName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            FolderBrowserDialog fldDlg = new FolderBrowserDialog();
            if (fldDlg.ShowDialog() == DialogResult.OK)
            {
                this.utxtCatalogName.Text = fldDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Each check that fails shows a message and returns without setting DialogResult, so the
        /// modal dialog stays open for correction. The order is: folder given and existing, From
        /// not later than To, at least one document kind chosen, no blank column names, valid
        /// column names, unique names per group, then at least one column selected. Only when all
        /// of these pass are the settings saved and DialogResult set to OK, which closes the
        /// dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region buisness logic check
            if (string.IsNullOrEmpty(this.utxtCatalogName.Text))
            {
                MsgBox.Show("Оберіть каталог для експорту", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.utxtCatalogName.Focus();
                return;
            }
            // A typed path is checked too, because the text editor accepts free input as well as
            // the folder browser's choice.
            if (!System.IO.Directory.Exists(this.utxtCatalogName.Text))
            {
                MsgBox.Show("Даний каталог не існує", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtCatalogName.Focus();
                return;
            }

            // The order check runs only when both dates are set; with one empty bound the range is
            // open on that side and needs no check.
            if (this.udteFrom.Value != null && this.udteTo.Value != null)
            {
                DateTime sd = Convert.ToDateTime(this.udteFrom.Value);
                DateTime ed = Convert.ToDateTime(this.udteTo.Value);
                if (sd > ed)
                {
                    MsgBox.Show("Дата початку не може бути більше дати закінчення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (!this.ucbRegister.Checked && !this.ucbNotRegister.Checked)
            {
                MsgBox.Show("Оберіть тип документів для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every column-name editor must be non-blank, ticked or not, because all of them are
            // saved and restored as names.
            if (!CheckEmptyTxt(this.utxtOUT1))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT2))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT3))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT4))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT5))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT6))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT7))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT8))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT9))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN1))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN2))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN3))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN4))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN5))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN6))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN7))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN8))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN9))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN10))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN51))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtIN52))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT50))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT51))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT10))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT11))
            {
                return;
            }
            if (!CheckEmptyTxt(this.utxtOUT12))
            {
                return;
            }
            // The reason column name is required only when not-registered documents are exported,
            // since only then can it be enabled and appended.
            if (this.ucbNotRegister.Checked)
            {
                if (!CheckEmptyTxt(this.utxReason))
                {
                    return;
                }
            }



            // Each name is checked against the identifier pattern in CheckCorrectTxtName. Like the
            // blank check, this runs on disabled editors as well.
            if (!CheckCorrectTxtName(this.utxtOUT1))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT2))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT3))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT4))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT5))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT6))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT7))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT8))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT9))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN1))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN2))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN3))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN4))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN5))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN6))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN7))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN8))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN9))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN10))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT50))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT51))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT10))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT11))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtOUT12))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN51))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN52))
            {
                return;
            }
            if (!CheckCorrectTxtName(this.utxtIN11))
            {
                return;
            }
            // The out parameters replace the field maps outright, so a second OK press after a
            // failed attempt starts from fresh maps instead of adding to stale ones.
            if (!this.GetCols(true, out this.colsOUT))
            {
                return;
            }
            if (!this.GetCols(false, out this.colsIN))
            {
                return;
            }

            // With only registered documents chosen, at least one column from either group must be
            // ticked.
            if (this.ucbRegister.Checked)
            {
                if (this.colsOUT.Count == 0 && this.colsIN.Count == 0)
                {
                    MsgBox.Show("Оберіть хоча б одне поля для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; 
                }
            }
            // With not-registered documents chosen and the append option ticked, the reason column
            // is added to each group that already has columns, but never to an empty group. If the
            // reason name matches a name already in that group, AddDictTxt rejects it and the
            // dialog stays open.
            if (this.ucbNotRegister.Checked)
            {
                if (this.ucbAppendReason.Checked)
                {
                    if (colsOUT.Count > 0)
                    {
                        if (!AddDictTxt(this.utxReason, ref this.colsOUT))
                        {
                            return;
                        }
                    }
                    if (colsIN.Count >0)
                    {
                        if (!AddDictTxt(this.utxReason, ref this.colsIN))
                        {
                            return;
                        }
                    }
                }
                // The count is checked after the reason column may have been added, but that
                // column only joins non-empty groups, so it cannot satisfy this check on its own.
                if (this.colsOUT.Count == 0 && this.colsIN.Count == 0)
                {
                    MsgBox.Show("Оберіть хоча б одне поля для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion

            // Settings are saved only after all checks pass, so a cancelled or rejected dialog
            // leaves the stored config unchanged.
            this.SaveConfig();

            // Setting DialogResult on a modal form closes it, and ShowDialog in
            // CallFormExpNaklKVTDBF returns OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Trimming first makes a name made only of spaces count as blank; the message is shown and
        /// focus moves to that editor.
        /// </summary>
        private bool CheckEmptyTxt(Infragistics.Win.UltraWinEditors.UltraTextEditor utxt)
        {
            if (string.IsNullOrEmpty(utxt.Text.Trim()))
            {
                MsgBox.Show("Поле обов'язкове для заповнення",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxt.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// The name must start with one Latin or Cyrillic letter from the listed set, followed by
        /// any word characters (letters, digits, underscore). For example, "SUM_1" passes, while
        /// "1SUM", "DATE REG" (space) and "" fail. The designer caps these editors at 10
        /// characters, which fits the DBF field-name length limit.
        /// </summary>
        private bool CheckCorrectTxtName(Infragistics.Win.UltraWinEditors.UltraTextEditor utxt)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(utxt.Text, @"^([a-zA-Zа-яА-ЯІіЇїЄєЬь]{1}\w*)$"))
            {
                MsgBox.Show("Поле заповнено не коректно." +
                            "\r\nВведіть назву починаючи з букви." +
                            "\r\nНазва може включати букви, цифри та знак підкреслення", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                utxt.Focus();
                return false;
            }
            return true;
        }

        #region Load / Save dialog config
        /// <summary>
        /// Restores the last saved state: the folder, every check editor and text editor in both
        /// column groups (looked up by control Name), the reason name, the leading-zero option, the
        /// format, the delimiter and the DBF version. Keys with no stored value keep the designer
        /// or constructor defaults. Stored boolean and version texts are parsed strictly, so
        /// malformed stored text throws here.
        /// </summary>
        private void LoadConfig()
        {
            Dictionary<string, string> tempCft = this.GetCfg();
            string temp;

            if (UserConfig.GetParam(tempCft, this.SETK_PTH, out temp))
            {
                this.utxtCatalogName.Text = temp;
            }
            // Check editors are restored before text editors so the enabled state of each text
            // editor is set from its checkbox first.
            foreach (Control ctrl in this.ugbOut.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOPTion = ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (uceOPTion != null)
                {
                    if (UserConfig.GetParam(tempCft, uceOPTion.Name, out temp))
                    {
                        // The shared handler is detached while Checked is set and then called
                        // directly. This keeps the text editor's Enabled state in sync even when
                        // the saved value equals the current one, because in that case
                        // CheckedChanged would not fire.
                        uceOPTion.CheckedChanged -= new System.EventHandler(this.uceOUT1_CheckedChanged);
                        uceOPTion.Checked = Boolean.Parse(temp);
                        this.uceOUT1_CheckedChanged(uceOPTion, null);
                        uceOPTion.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
                    }
                }
            }
            foreach (Control ctrl in this.ugbOut.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOption = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                if (utxtOption != null)
                {
                    if (UserConfig.GetParam(tempCft, utxtOption.Name, out temp))
                    {
                        utxtOption.Text = temp;
                    }
                    
                }
            }
            foreach (Control ctrl in this.ugbIn.Controls)
            {
                if (ctrl is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    var uceOPTion = ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                    if (UserConfig.GetParam(tempCft, uceOPTion.Name, out temp))
                    {
                        uceOPTion.CheckedChanged -= new System.EventHandler(this.uceOUT1_CheckedChanged);
                        uceOPTion.Checked = Boolean.Parse(temp);
                        this.uceOUT1_CheckedChanged(uceOPTion, null);
                        uceOPTion.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
                    }

                }
            }
            foreach (Control ctrl in this.ugbIn.Controls)
            {
                if (ctrl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    var utxtFType = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    if (UserConfig.GetParam(tempCft, utxtFType.Name, out temp))
                    {
                        utxtFType.Text = temp;
                    }
                }
            }

            if (UserConfig.GetParam(tempCft, this.utxReason.Name, out temp))
            {
                this.utxReason.Text = temp;
            }
            if (UserConfig.GetParam(tempCft, this.ucbAppendNull.Name, out temp))
            {
                this.ucbAppendNull.Checked = Boolean.Parse(temp);
            }

            // The format is parsed with TryParse, so unreadable stored text leaves the DBF default
            // in place.
            int num;
            if (UserConfig.GetParam(tempCft, SETK_FORMAT, out temp) && (int.TryParse(temp, out num)))
            {
                this.uosFormat.Value = num;
            }   
            if (UserConfig.GetParam(tempCft, SETK_DELIM, out temp))
            {
                this.uteDelim.Text = temp;
            } if (UserConfig.GetParam(tempCft, SETK_VFP_FORMAT, out temp))
            {
                this.uosVersion.Value = Convert.ToInt32(temp);
            }
        }

        /// <summary>
        /// Writes into the dictionary already stored for this form and saves it back. Keys stay the
        /// same as in LoadConfig (control Names and the SETK constants), and any other keys already
        /// in that dictionary are kept. The format and version are stored as the text of their
        /// option values, for example "1" for CSV or "7" for the second DBF version.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<string, string> tempCft = this.GetCfg();
            UserConfig.SetParam(tempCft, this.SETK_PTH, this.utxtCatalogName.Text);


            foreach (Control ctrl in this.ugbOut.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOPTion = ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (uceOPTion != null)
                {
                    UserConfig.SetParam(tempCft, uceOPTion.Name, uceOPTion.Checked);
                }
            }
            foreach (Control ctrl in this.ugbOut.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOption = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                if (utxtOption != null)
                {
                    UserConfig.SetParam(tempCft, utxtOption.Name, utxtOption.Text);
                }
            }
            foreach (Control ctrl in this.ugbIn.Controls)
            {
                if (ctrl is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    var uceOption = ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                    UserConfig.SetParam(tempCft, uceOption.Name, uceOption.Checked);
                }
            }
            foreach (Control ctrl in this.ugbIn.Controls)
            {
                if (ctrl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    var utxt = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    UserConfig.SetParam(tempCft, utxt.Name, utxt.Text);
                }
            }
            UserConfig.SetParam(tempCft, this.utxReason.Name, this.utxReason.Text);
            UserConfig.SetParam(tempCft, this.ucbAppendNull.Name, this.ucbAppendNull.Checked);
            UserConfig.SetParam(tempCft, SETK_FORMAT, this.uosFormat.Value.ToString());
            UserConfig.SetParam(tempCft, SETK_DELIM, this.uteDelim.Text);
            UserConfig.SetParam(tempCft, SETK_VFP_FORMAT, this.uosVersion.Value.ToString());

            UserConfig.SaveConfig(this.GetType().Name, tempCft);
        }

        /// <summary>
        /// Settings are stored under the form's runtime type name, so renaming the class separates
        /// it from previously saved settings.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            return UserConfig.GetConfig(this.GetType().Name);
        }
        #endregion

        /// <summary>
        /// Shared CheckedChanged handler for every column check editor in both groups. It derives
        /// the paired text editor's name by replacing the three-letter prefix: "uceOUT5" becomes
        /// "OUT5" and then "utxtOUT5", found by a recursive search through the form's controls. A
        /// check editor whose name does not follow this pattern, or that has no matching text
        /// editor, changes nothing. Since AddDictTxt uses the text editor's Enabled flag, this
        /// handler decides which columns are exported.
        /// </summary>
        private void uceOUT1_CheckedChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOPTion = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (uceOPTion != null)
            {
                string tarctl = "utxt" + uceOPTion.Name.Remove(0, 3); 
                Control[] ctrls = this.Controls.Find(tarctl, true);
                if (ctrls.Length > 0)
                {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOption = ctrls[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    if (utxtOption != null)
                    {
                        utxtOption.Enabled = uceOPTion.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every column-name editor in both groups, plus the reason name, to its Tag, which
        /// holds the default name set in the designer. Ticked states are not changed. Each text
        /// editor in these groups must have a Tag, or ToString on null would throw.
        /// </summary>
        private void ubtnRestoreFldName_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.ugbOut.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOption = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                if (utxtOption != null)
                {
                    utxtOption.Text = utxtOption.Tag.ToString();
                }
            }
            foreach (Control ctrl in this.ugbIn.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOption = ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                if (utxtOption != null)
                {
                    utxtOption.Text = utxtOption.Tag.ToString();
                }
            }
            this.utxReason.Text = this.utxReason.Tag.ToString();

        }

        /// <summary>
        /// Wired to both document-kind checkboxes. The reason option and its name editor are
        /// enabled only while not-registered documents are selected, whatever the registered box
        /// shows.
        /// </summary>
        private void ucbReg_CheckedChanged(object sender, EventArgs e)
        {
            this.ucbAppendReason.Enabled = this.ucbNotRegister.Checked;
            this.utxReason.Enabled = this.ucbNotRegister.Checked;
        }

        /// <summary>
        /// The delimiter is only meaningful for CSV, so its editor follows the format choice.
        /// </summary>
        private void uosFormat_ValueChanged(object sender, EventArgs e)
        {
            this.uteDelim.Enabled = this.IsCSVFormat;
        }

        /// <summary>
        /// The format option holds the short value 0 for DBF and 1 for CSV, so only the second item
        /// counts as CSV; an unset value converts to 0 and reads as DBF.
        /// </summary>
        private bool IsCSVFormat
        {
            get
            {
                return Convert.ToInt16(this.uosFormat.Value) == 1;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on explicit disposal; the base class then
            // releases the form itself.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VisualStudio Generated Code
        /// <summary>
        /// Designer layout: pairs each column check editor with a text editor that shares its Tag.
        /// Text editors start disabled and filled with the Tag as the default name, limited to 10
        /// characters. The delimiter editor is limited to one character with "|" as its default.
        /// The format and DBF version option items carry the short values that IsCSVFormat and
        /// CallFormExpNaklKVTDBF test.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.udteTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udteFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.utxtCatalogName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugbOut = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtOUT12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceOUT12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtOUT11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceOUT11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtOUT10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT51 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceOUT51 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtOUT50 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceOUT50 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtOUT9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtOUT1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceOUT9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceOUT1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbIn = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtIN11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceIN11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtIN52 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceIN52 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtIN10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN51 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceIN10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN51 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtIN9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceIN9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtIN8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIN1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceIN7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIN1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnRestoreFldName = new DevExpress.XtraEditors.SimpleButton();
            this.ucbAppendNull = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbType = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucbNotRegister = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbRegister = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbAppendReason = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugbFormat = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteDelim = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uosFormat = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uosVersion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatalogName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbOut)).BeginInit();
            this.ugbOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbIn)).BeginInit();
            this.ugbIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAppendNull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbType)).BeginInit();
            this.ugbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNotRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAppendReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFormat)).BeginInit();
            this.ugbFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDelim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(162, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Оберіть каталог для експорту";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(10, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "з";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(9, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "по";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.udteTo);
            this.ultraGroupBox1.Controls.Add(this.udteFrom);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(186, 61);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(168, 80);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Оберіть період";
            // 
            // udteTo
            // 
            this.udteTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.udteTo.Location = new System.Drawing.Point(33, 47);
            this.udteTo.MaxDate = new System.DateTime(2050, 12, 1, 0, 0, 0, 0);
            this.udteTo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udteTo.Name = "udteTo";
            this.udteTo.Size = new System.Drawing.Size(115, 21);
            this.udteTo.TabIndex = 1;
            // 
            // udteFrom
            // 
            this.udteFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.udteFrom.Location = new System.Drawing.Point(33, 20);
            this.udteFrom.MaxDate = new System.DateTime(2050, 12, 1, 0, 0, 0, 0);
            this.udteFrom.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udteFrom.Name = "udteFrom";
            this.udteFrom.Size = new System.Drawing.Size(115, 21);
            this.udteFrom.TabIndex = 0;
            // 
            // utxtCatalogName
            // 
            editorButton1.Text = "...";
            this.utxtCatalogName.ButtonsRight.Add(editorButton1);
            this.utxtCatalogName.Location = new System.Drawing.Point(12, 34);
            this.utxtCatalogName.Name = "utxtCatalogName";
            this.utxtCatalogName.Size = new System.Drawing.Size(599, 21);
            this.utxtCatalogName.TabIndex = 0;
            this.utxtCatalogName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCatalogName_EditorButtonClick);
            // 
            // ugbOut
            // 
            this.ugbOut.Controls.Add(this.utxtOUT12);
            this.ugbOut.Controls.Add(this.uceOUT12);
            this.ugbOut.Controls.Add(this.utxtOUT11);
            this.ugbOut.Controls.Add(this.uceOUT11);
            this.ugbOut.Controls.Add(this.uceOUT10);
            this.ugbOut.Controls.Add(this.utxtOUT10);
            this.ugbOut.Controls.Add(this.utxtOUT51);
            this.ugbOut.Controls.Add(this.uceOUT51);
            this.ugbOut.Controls.Add(this.utxtOUT50);
            this.ugbOut.Controls.Add(this.uceOUT50);
            this.ugbOut.Controls.Add(this.utxtOUT9);
            this.ugbOut.Controls.Add(this.utxtOUT8);
            this.ugbOut.Controls.Add(this.utxtOUT7);
            this.ugbOut.Controls.Add(this.utxtOUT6);
            this.ugbOut.Controls.Add(this.utxtOUT5);
            this.ugbOut.Controls.Add(this.utxtOUT4);
            this.ugbOut.Controls.Add(this.utxtOUT3);
            this.ugbOut.Controls.Add(this.utxtOUT2);
            this.ugbOut.Controls.Add(this.utxtOUT1);
            this.ugbOut.Controls.Add(this.uceOUT9);
            this.ugbOut.Controls.Add(this.uceOUT8);
            this.ugbOut.Controls.Add(this.uceOUT7);
            this.ugbOut.Controls.Add(this.uceOUT6);
            this.ugbOut.Controls.Add(this.uceOUT5);
            this.ugbOut.Controls.Add(this.uceOUT4);
            this.ugbOut.Controls.Add(this.uceOUT3);
            this.ugbOut.Controls.Add(this.uceOUT2);
            this.ugbOut.Controls.Add(this.uceOUT1);
            this.ugbOut.Location = new System.Drawing.Point(12, 202);
            this.ugbOut.Name = "ugbOut";
            this.ugbOut.Size = new System.Drawing.Size(296, 410);
            this.ugbOut.TabIndex = 2;
            this.ugbOut.Text = "Видані";
            // 
            // utxtOUT12
            // 
            this.utxtOUT12.Enabled = false;
            this.utxtOUT12.Location = new System.Drawing.Point(194, 381);
            this.utxtOUT12.MaxLength = 10;
            this.utxtOUT12.Name = "utxtOUT12";
            this.utxtOUT12.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT12.TabIndex = 27;
            this.utxtOUT12.Tag = "DOCID";
            this.utxtOUT12.Text = "DOCID";
            // 
            // uceOUT12
            // 
            this.uceOUT12.Location = new System.Drawing.Point(6, 380);
            this.uceOUT12.Name = "uceOUT12";
            this.uceOUT12.Size = new System.Drawing.Size(182, 20);
            this.uceOUT12.TabIndex = 26;
            this.uceOUT12.Tag = "DOCID";
            this.uceOUT12.Text = "Вхідний ID документа";
            this.uceOUT12.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtOUT11
            // 
            this.utxtOUT11.Enabled = false;
            this.utxtOUT11.Location = new System.Drawing.Point(194, 354);
            this.utxtOUT11.MaxLength = 10;
            this.utxtOUT11.Name = "utxtOUT11";
            this.utxtOUT11.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT11.TabIndex = 25;
            this.utxtOUT11.Tag = "SUMPDV";
            this.utxtOUT11.Text = "SUMPDV";
            // 
            // uceOUT11
            // 
            this.uceOUT11.Location = new System.Drawing.Point(6, 355);
            this.uceOUT11.Name = "uceOUT11";
            this.uceOUT11.Size = new System.Drawing.Size(120, 20);
            this.uceOUT11.TabIndex = 24;
            this.uceOUT11.Tag = "SUMPDV";
            this.uceOUT11.Text = "Сума ПДВ";
            this.uceOUT11.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT10
            // 
            this.uceOUT10.Location = new System.Drawing.Point(6, 330);
            this.uceOUT10.Name = "uceOUT10";
            this.uceOUT10.Size = new System.Drawing.Size(182, 20);
            this.uceOUT10.TabIndex = 22;
            this.uceOUT10.Tag = "VO";
            this.uceOUT10.Text = "Відповідальна особа";
            this.uceOUT10.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtOUT10
            // 
            this.utxtOUT10.Enabled = false;
            this.utxtOUT10.Location = new System.Drawing.Point(194, 327);
            this.utxtOUT10.MaxLength = 10;
            this.utxtOUT10.Name = "utxtOUT10";
            this.utxtOUT10.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT10.TabIndex = 23;
            this.utxtOUT10.Tag = "VO";
            this.utxtOUT10.Text = "VO";
            // 
            // utxtOUT51
            // 
            this.utxtOUT51.Enabled = false;
            this.utxtOUT51.Location = new System.Drawing.Point(194, 192);
            this.utxtOUT51.MaxLength = 10;
            this.utxtOUT51.Name = "utxtOUT51";
            this.utxtOUT51.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT51.TabIndex = 21;
            this.utxtOUT51.Tag = "DEPT_POK";
            this.utxtOUT51.Text = "DEPT_POK";
            // 
            // uceOUT51
            // 
            this.uceOUT51.AutoSize = true;
            this.uceOUT51.Location = new System.Drawing.Point(6, 192);
            this.uceOUT51.Name = "uceOUT51";
            this.uceOUT51.Size = new System.Drawing.Size(114, 17);
            this.uceOUT51.TabIndex = 20;
            this.uceOUT51.Tag = "DEPT_POK";
            this.uceOUT51.Text = "Код філії покупця";
            this.uceOUT51.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtOUT50
            // 
            this.utxtOUT50.Enabled = false;
            this.utxtOUT50.Location = new System.Drawing.Point(194, 138);
            this.utxtOUT50.MaxLength = 10;
            this.utxtOUT50.Name = "utxtOUT50";
            this.utxtOUT50.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT50.TabIndex = 19;
            this.utxtOUT50.Tag = "DEPT_PROD";
            this.utxtOUT50.Text = "DEPT_PROD";
            // 
            // uceOUT50
            // 
            this.uceOUT50.AutoSize = true;
            this.uceOUT50.Location = new System.Drawing.Point(6, 138);
            this.uceOUT50.Name = "uceOUT50";
            this.uceOUT50.Size = new System.Drawing.Size(122, 17);
            this.uceOUT50.TabIndex = 18;
            this.uceOUT50.Tag = "DEPT_PROD";
            this.uceOUT50.Text = "Код філії продавця";
            this.uceOUT50.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtOUT9
            // 
            this.utxtOUT9.Enabled = false;
            this.utxtOUT9.Location = new System.Drawing.Point(194, 300);
            this.utxtOUT9.MaxLength = 10;
            this.utxtOUT9.Name = "utxtOUT9";
            this.utxtOUT9.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT9.TabIndex = 17;
            this.utxtOUT9.Tag = "KVTIMPDT";
            this.utxtOUT9.Text = "KVTIMPDT";
            // 
            // utxtOUT8
            // 
            this.utxtOUT8.Enabled = false;
            this.utxtOUT8.Location = new System.Drawing.Point(194, 273);
            this.utxtOUT8.MaxLength = 10;
            this.utxtOUT8.Name = "utxtOUT8";
            this.utxtOUT8.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT8.TabIndex = 15;
            this.utxtOUT8.Tag = "REGNUM";
            this.utxtOUT8.Text = "REGNUM";
            // 
            // utxtOUT7
            // 
            this.utxtOUT7.Enabled = false;
            this.utxtOUT7.Location = new System.Drawing.Point(194, 246);
            this.utxtOUT7.MaxLength = 10;
            this.utxtOUT7.Name = "utxtOUT7";
            this.utxtOUT7.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT7.TabIndex = 13;
            this.utxtOUT7.Tag = "TYPE";
            this.utxtOUT7.Text = "TYPE";
            // 
            // utxtOUT6
            // 
            this.utxtOUT6.Enabled = false;
            this.utxtOUT6.Location = new System.Drawing.Point(194, 219);
            this.utxtOUT6.MaxLength = 10;
            this.utxtOUT6.Name = "utxtOUT6";
            this.utxtOUT6.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT6.TabIndex = 11;
            this.utxtOUT6.Tag = "NUM_SVD";
            this.utxtOUT6.Text = "NUM_SVD";
            // 
            // utxtOUT5
            // 
            this.utxtOUT5.Enabled = false;
            this.utxtOUT5.Location = new System.Drawing.Point(194, 165);
            this.utxtOUT5.MaxLength = 10;
            this.utxtOUT5.Name = "utxtOUT5";
            this.utxtOUT5.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT5.TabIndex = 9;
            this.utxtOUT5.Tag = "INN";
            this.utxtOUT5.Text = "INN";
            // 
            // utxtOUT4
            // 
            this.utxtOUT4.Enabled = false;
            this.utxtOUT4.Location = new System.Drawing.Point(194, 110);
            this.utxtOUT4.MaxLength = 10;
            this.utxtOUT4.Name = "utxtOUT4";
            this.utxtOUT4.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT4.TabIndex = 7;
            this.utxtOUT4.Tag = "EDRPOU";
            this.utxtOUT4.Text = "EDRPOU";
            // 
            // utxtOUT3
            // 
            this.utxtOUT3.Enabled = false;
            this.utxtOUT3.Location = new System.Drawing.Point(194, 83);
            this.utxtOUT3.MaxLength = 10;
            this.utxtOUT3.Name = "utxtOUT3";
            this.utxtOUT3.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT3.TabIndex = 5;
            this.utxtOUT3.Tag = "DATEDOC";
            this.utxtOUT3.Text = "DATEDOC";
            // 
            // utxtOUT2
            // 
            this.utxtOUT2.Enabled = false;
            this.utxtOUT2.Location = new System.Drawing.Point(194, 56);
            this.utxtOUT2.MaxLength = 10;
            this.utxtOUT2.Name = "utxtOUT2";
            this.utxtOUT2.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT2.TabIndex = 3;
            this.utxtOUT2.Tag = "NUMBER";
            this.utxtOUT2.Text = "NUMBER";
            // 
            // utxtOUT1
            // 
            this.utxtOUT1.Enabled = false;
            this.utxtOUT1.Location = new System.Drawing.Point(194, 28);
            this.utxtOUT1.MaxLength = 10;
            this.utxtOUT1.Name = "utxtOUT1";
            this.utxtOUT1.Size = new System.Drawing.Size(96, 21);
            this.utxtOUT1.TabIndex = 1;
            this.utxtOUT1.Tag = "DATE_REG";
            this.utxtOUT1.Text = "DATE_REG";
            // 
            // uceOUT9
            // 
            this.uceOUT9.Location = new System.Drawing.Point(6, 295);
            this.uceOUT9.Name = "uceOUT9";
            this.uceOUT9.Size = new System.Drawing.Size(182, 30);
            this.uceOUT9.TabIndex = 16;
            this.uceOUT9.Tag = "KVTIMPDT";
            this.uceOUT9.Text = "Дата завантаження квитанції в програму ";
            this.uceOUT9.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT8
            // 
            this.uceOUT8.Location = new System.Drawing.Point(6, 273);
            this.uceOUT8.Name = "uceOUT8";
            this.uceOUT8.Size = new System.Drawing.Size(182, 20);
            this.uceOUT8.TabIndex = 14;
            this.uceOUT8.Tag = "REGNUM";
            this.uceOUT8.Text = "Реєстраційний номер";
            this.uceOUT8.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT7
            // 
            this.uceOUT7.Location = new System.Drawing.Point(6, 246);
            this.uceOUT7.Name = "uceOUT7";
            this.uceOUT7.Size = new System.Drawing.Size(182, 20);
            this.uceOUT7.TabIndex = 12;
            this.uceOUT7.Tag = "TYPE";
            this.uceOUT7.Text = "Тип документа";
            this.uceOUT7.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT6
            // 
            this.uceOUT6.Location = new System.Drawing.Point(6, 219);
            this.uceOUT6.Name = "uceOUT6";
            this.uceOUT6.Size = new System.Drawing.Size(182, 20);
            this.uceOUT6.TabIndex = 10;
            this.uceOUT6.Tag = "NUM_SVD";
            this.uceOUT6.Text = "Номер свідоцтва";
            this.uceOUT6.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT5
            // 
            this.uceOUT5.Location = new System.Drawing.Point(6, 165);
            this.uceOUT5.Name = "uceOUT5";
            this.uceOUT5.Size = new System.Drawing.Size(182, 20);
            this.uceOUT5.TabIndex = 8;
            this.uceOUT5.Tag = "INN";
            this.uceOUT5.Text = "ІПН покупця";
            this.uceOUT5.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT4
            // 
            this.uceOUT4.Location = new System.Drawing.Point(6, 110);
            this.uceOUT4.Name = "uceOUT4";
            this.uceOUT4.Size = new System.Drawing.Size(182, 20);
            this.uceOUT4.TabIndex = 6;
            this.uceOUT4.Tag = "EDRPOU";
            this.uceOUT4.Text = "ЄДРПОУ";
            this.uceOUT4.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT3
            // 
            this.uceOUT3.Location = new System.Drawing.Point(6, 83);
            this.uceOUT3.Name = "uceOUT3";
            this.uceOUT3.Size = new System.Drawing.Size(182, 20);
            this.uceOUT3.TabIndex = 4;
            this.uceOUT3.Tag = "DATEDOC";
            this.uceOUT3.Text = "Дата виписки";
            this.uceOUT3.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT2
            // 
            this.uceOUT2.Location = new System.Drawing.Point(6, 56);
            this.uceOUT2.Name = "uceOUT2";
            this.uceOUT2.Size = new System.Drawing.Size(182, 20);
            this.uceOUT2.TabIndex = 2;
            this.uceOUT2.Tag = "NUMBER";
            this.uceOUT2.Text = "Номер";
            this.uceOUT2.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceOUT1
            // 
            this.uceOUT1.Location = new System.Drawing.Point(6, 28);
            this.uceOUT1.Name = "uceOUT1";
            this.uceOUT1.Size = new System.Drawing.Size(182, 20);
            this.uceOUT1.TabIndex = 0;
            this.uceOUT1.Tag = "DATE_REG";
            this.uceOUT1.Text = "Дата реєстрації";
            this.uceOUT1.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // ugbIn
            // 
            this.ugbIn.Controls.Add(this.utxtIN11);
            this.ugbIn.Controls.Add(this.uceIN11);
            this.ugbIn.Controls.Add(this.utxtIN52);
            this.ugbIn.Controls.Add(this.uceIN52);
            this.ugbIn.Controls.Add(this.utxtIN10);
            this.ugbIn.Controls.Add(this.utxtIN51);
            this.ugbIn.Controls.Add(this.uceIN10);
            this.ugbIn.Controls.Add(this.uceIN51);
            this.ugbIn.Controls.Add(this.utxtIN9);
            this.ugbIn.Controls.Add(this.uceIN9);
            this.ugbIn.Controls.Add(this.uceIN8);
            this.ugbIn.Controls.Add(this.utxtIN8);
            this.ugbIn.Controls.Add(this.utxtIN7);
            this.ugbIn.Controls.Add(this.utxtIN6);
            this.ugbIn.Controls.Add(this.utxtIN5);
            this.ugbIn.Controls.Add(this.utxtIN4);
            this.ugbIn.Controls.Add(this.utxtIN3);
            this.ugbIn.Controls.Add(this.utxtIN2);
            this.ugbIn.Controls.Add(this.utxtIN1);
            this.ugbIn.Controls.Add(this.uceIN7);
            this.ugbIn.Controls.Add(this.uceIN6);
            this.ugbIn.Controls.Add(this.uceIN5);
            this.ugbIn.Controls.Add(this.uceIN4);
            this.ugbIn.Controls.Add(this.uceIN3);
            this.ugbIn.Controls.Add(this.uceIN2);
            this.ugbIn.Controls.Add(this.uceIN1);
            this.ugbIn.Location = new System.Drawing.Point(334, 204);
            this.ugbIn.Name = "ugbIn";
            this.ugbIn.Size = new System.Drawing.Size(297, 410);
            this.ugbIn.TabIndex = 3;
            this.ugbIn.Text = "Отримані";
            // 
            // utxtIN11
            // 
            this.utxtIN11.Enabled = false;
            this.utxtIN11.Location = new System.Drawing.Point(194, 353);
            this.utxtIN11.MaxLength = 10;
            this.utxtIN11.Name = "utxtIN11";
            this.utxtIN11.Size = new System.Drawing.Size(96, 21);
            this.utxtIN11.TabIndex = 27;
            this.utxtIN11.Tag = "DOCID";
            this.utxtIN11.Text = "DOCID";
            // 
            // uceIN11
            // 
            this.uceIN11.Location = new System.Drawing.Point(6, 353);
            this.uceIN11.Name = "uceIN11";
            this.uceIN11.Size = new System.Drawing.Size(176, 20);
            this.uceIN11.TabIndex = 26;
            this.uceIN11.Tag = "DOCID";
            this.uceIN11.Text = "Вхідний ID документа";
            this.uceIN11.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtIN52
            // 
            this.utxtIN52.Enabled = false;
            this.utxtIN52.Location = new System.Drawing.Point(194, 194);
            this.utxtIN52.MaxLength = 10;
            this.utxtIN52.Name = "utxtIN52";
            this.utxtIN52.Size = new System.Drawing.Size(96, 21);
            this.utxtIN52.TabIndex = 25;
            this.utxtIN52.Tag = "DEPT_POK";
            this.utxtIN52.Text = "DEPT_POK";
            // 
            // uceIN52
            // 
            this.uceIN52.AutoSize = true;
            this.uceIN52.Location = new System.Drawing.Point(6, 194);
            this.uceIN52.Name = "uceIN52";
            this.uceIN52.Size = new System.Drawing.Size(114, 17);
            this.uceIN52.TabIndex = 24;
            this.uceIN52.Tag = "DEPT_POK";
            this.uceIN52.Text = "Код філії покупця";
            this.uceIN52.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtIN10
            // 
            this.utxtIN10.Enabled = false;
            this.utxtIN10.Location = new System.Drawing.Point(194, 327);
            this.utxtIN10.MaxLength = 10;
            this.utxtIN10.Name = "utxtIN10";
            this.utxtIN10.Size = new System.Drawing.Size(96, 21);
            this.utxtIN10.TabIndex = 19;
            this.utxtIN10.Tag = "REGNUM";
            this.utxtIN10.Text = "REGNUM";
            // 
            // utxtIN51
            // 
            this.utxtIN51.Enabled = false;
            this.utxtIN51.Location = new System.Drawing.Point(194, 138);
            this.utxtIN51.MaxLength = 10;
            this.utxtIN51.Name = "utxtIN51";
            this.utxtIN51.Size = new System.Drawing.Size(96, 21);
            this.utxtIN51.TabIndex = 23;
            this.utxtIN51.Tag = "DEPT_PROD";
            this.utxtIN51.Text = "DEPT_PROD";
            // 
            // uceIN10
            // 
            this.uceIN10.Location = new System.Drawing.Point(6, 327);
            this.uceIN10.Name = "uceIN10";
            this.uceIN10.Size = new System.Drawing.Size(176, 20);
            this.uceIN10.TabIndex = 18;
            this.uceIN10.Tag = "REGNUM";
            this.uceIN10.Text = "Реєстраційний номер";
            this.uceIN10.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN51
            // 
            this.uceIN51.AutoSize = true;
            this.uceIN51.Location = new System.Drawing.Point(6, 138);
            this.uceIN51.Name = "uceIN51";
            this.uceIN51.Size = new System.Drawing.Size(122, 17);
            this.uceIN51.TabIndex = 22;
            this.uceIN51.Tag = "DEPT_PROD";
            this.uceIN51.Text = "Код філії продавця";
            this.uceIN51.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtIN9
            // 
            this.utxtIN9.Enabled = false;
            this.utxtIN9.Location = new System.Drawing.Point(194, 301);
            this.utxtIN9.MaxLength = 10;
            this.utxtIN9.Name = "utxtIN9";
            this.utxtIN9.Size = new System.Drawing.Size(96, 21);
            this.utxtIN9.TabIndex = 17;
            this.utxtIN9.Tag = "SUMPDV";
            this.utxtIN9.Text = "SUMPDV";
            // 
            // uceIN9
            // 
            this.uceIN9.Location = new System.Drawing.Point(6, 301);
            this.uceIN9.Name = "uceIN9";
            this.uceIN9.Size = new System.Drawing.Size(120, 20);
            this.uceIN9.TabIndex = 16;
            this.uceIN9.Tag = "SUMPDV";
            this.uceIN9.Text = "Сума ПДВ";
            this.uceIN9.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN8
            // 
            this.uceIN8.Location = new System.Drawing.Point(6, 275);
            this.uceIN8.Name = "uceIN8";
            this.uceIN8.Size = new System.Drawing.Size(182, 20);
            this.uceIN8.TabIndex = 14;
            this.uceIN8.Tag = "VO";
            this.uceIN8.Text = "Відповідальна особа";
            this.uceIN8.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // utxtIN8
            // 
            this.utxtIN8.Enabled = false;
            this.utxtIN8.Location = new System.Drawing.Point(194, 275);
            this.utxtIN8.MaxLength = 10;
            this.utxtIN8.Name = "utxtIN8";
            this.utxtIN8.Size = new System.Drawing.Size(96, 21);
            this.utxtIN8.TabIndex = 15;
            this.utxtIN8.Tag = "VO";
            this.utxtIN8.Text = "VO";
            // 
            // utxtIN7
            // 
            this.utxtIN7.Enabled = false;
            this.utxtIN7.Location = new System.Drawing.Point(194, 248);
            this.utxtIN7.MaxLength = 10;
            this.utxtIN7.Name = "utxtIN7";
            this.utxtIN7.Size = new System.Drawing.Size(96, 21);
            this.utxtIN7.TabIndex = 13;
            this.utxtIN7.Tag = "TYPE";
            this.utxtIN7.Text = "TYPE";
            // 
            // utxtIN6
            // 
            this.utxtIN6.Enabled = false;
            this.utxtIN6.Location = new System.Drawing.Point(194, 221);
            this.utxtIN6.MaxLength = 10;
            this.utxtIN6.Name = "utxtIN6";
            this.utxtIN6.Size = new System.Drawing.Size(96, 21);
            this.utxtIN6.TabIndex = 11;
            this.utxtIN6.Tag = "NUM_SVD";
            this.utxtIN6.Text = "NUM_SVD";
            // 
            // utxtIN5
            // 
            this.utxtIN5.Enabled = false;
            this.utxtIN5.Location = new System.Drawing.Point(194, 165);
            this.utxtIN5.MaxLength = 10;
            this.utxtIN5.Name = "utxtIN5";
            this.utxtIN5.Size = new System.Drawing.Size(96, 21);
            this.utxtIN5.TabIndex = 9;
            this.utxtIN5.Tag = "INN";
            this.utxtIN5.Text = "INN";
            // 
            // utxtIN4
            // 
            this.utxtIN4.Enabled = false;
            this.utxtIN4.Location = new System.Drawing.Point(194, 110);
            this.utxtIN4.MaxLength = 10;
            this.utxtIN4.Name = "utxtIN4";
            this.utxtIN4.Size = new System.Drawing.Size(96, 21);
            this.utxtIN4.TabIndex = 7;
            this.utxtIN4.Tag = "EDRPOU";
            this.utxtIN4.Text = "EDRPOU";
            // 
            // utxtIN3
            // 
            this.utxtIN3.Enabled = false;
            this.utxtIN3.Location = new System.Drawing.Point(194, 83);
            this.utxtIN3.MaxLength = 10;
            this.utxtIN3.Name = "utxtIN3";
            this.utxtIN3.Size = new System.Drawing.Size(96, 21);
            this.utxtIN3.TabIndex = 5;
            this.utxtIN3.Tag = "DATEDOC";
            this.utxtIN3.Text = "DATEDOC";
            // 
            // utxtIN2
            // 
            this.utxtIN2.Enabled = false;
            this.utxtIN2.Location = new System.Drawing.Point(194, 56);
            this.utxtIN2.MaxLength = 10;
            this.utxtIN2.Name = "utxtIN2";
            this.utxtIN2.Size = new System.Drawing.Size(96, 21);
            this.utxtIN2.TabIndex = 3;
            this.utxtIN2.Tag = "NUMBER";
            this.utxtIN2.Text = "NUMBER";
            // 
            // utxtIN1
            // 
            this.utxtIN1.Enabled = false;
            this.utxtIN1.Location = new System.Drawing.Point(194, 28);
            this.utxtIN1.MaxLength = 10;
            this.utxtIN1.Name = "utxtIN1";
            this.utxtIN1.Size = new System.Drawing.Size(96, 21);
            this.utxtIN1.TabIndex = 1;
            this.utxtIN1.Tag = "DATE_REG";
            this.utxtIN1.Text = "DATE_REG";
            // 
            // uceIN7
            // 
            this.uceIN7.Location = new System.Drawing.Point(6, 248);
            this.uceIN7.Name = "uceIN7";
            this.uceIN7.Size = new System.Drawing.Size(182, 20);
            this.uceIN7.TabIndex = 12;
            this.uceIN7.Tag = "TYPE";
            this.uceIN7.Text = "Тип документа";
            this.uceIN7.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN6
            // 
            this.uceIN6.Location = new System.Drawing.Point(6, 221);
            this.uceIN6.Name = "uceIN6";
            this.uceIN6.Size = new System.Drawing.Size(182, 20);
            this.uceIN6.TabIndex = 10;
            this.uceIN6.Tag = "NUM_SVD";
            this.uceIN6.Text = "Номер свідоцтва";
            this.uceIN6.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN5
            // 
            this.uceIN5.Location = new System.Drawing.Point(6, 165);
            this.uceIN5.Name = "uceIN5";
            this.uceIN5.Size = new System.Drawing.Size(182, 20);
            this.uceIN5.TabIndex = 8;
            this.uceIN5.Tag = "INN";
            this.uceIN5.Text = "ІПН продавця";
            this.uceIN5.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN4
            // 
            this.uceIN4.Location = new System.Drawing.Point(6, 110);
            this.uceIN4.Name = "uceIN4";
            this.uceIN4.Size = new System.Drawing.Size(182, 20);
            this.uceIN4.TabIndex = 6;
            this.uceIN4.Tag = "EDRPOU";
            this.uceIN4.Text = "ЄДРПОУ";
            this.uceIN4.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN3
            // 
            this.uceIN3.Location = new System.Drawing.Point(6, 83);
            this.uceIN3.Name = "uceIN3";
            this.uceIN3.Size = new System.Drawing.Size(182, 20);
            this.uceIN3.TabIndex = 4;
            this.uceIN3.Tag = "DATEDOC";
            this.uceIN3.Text = "Дата виписки";
            this.uceIN3.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN2
            // 
            this.uceIN2.Location = new System.Drawing.Point(6, 56);
            this.uceIN2.Name = "uceIN2";
            this.uceIN2.Size = new System.Drawing.Size(182, 20);
            this.uceIN2.TabIndex = 2;
            this.uceIN2.Tag = "NUMBER";
            this.uceIN2.Text = "Номер";
            this.uceIN2.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // uceIN1
            // 
            this.uceIN1.Location = new System.Drawing.Point(6, 28);
            this.uceIN1.Name = "uceIN1";
            this.uceIN1.Size = new System.Drawing.Size(182, 20);
            this.uceIN1.TabIndex = 0;
            this.uceIN1.Tag = "DATE_REG";
            this.uceIN1.Text = "Дата реєстрації";
            this.uceIN1.CheckedChanged += new System.EventHandler(this.uceOUT1_CheckedChanged);
            // 
            // ubtnRestoreFldName
            // 
            this.ubtnRestoreFldName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnRestoreFldName.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnRestoreFldName.Appearance.Options.UseFont = true;
            this.ubtnRestoreFldName.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnRestoreFldName.Location = new System.Drawing.Point(12, 679);
            this.ubtnRestoreFldName.Name = "ubtnRestoreFldName";
            this.ubtnRestoreFldName.Size = new System.Drawing.Size(179, 23);
            this.ubtnRestoreFldName.TabIndex = 4;
            this.ubtnRestoreFldName.Text = "Відновити назви полів";
            this.ubtnRestoreFldName.Click += new System.EventHandler(this.ubtnRestoreFldName_Click);
            // 
            // ucbAppendNull
            // 
            this.ucbAppendNull.AutoSize = true;
            this.ucbAppendNull.Location = new System.Drawing.Point(12, 647);
            this.ucbAppendNull.Name = "ucbAppendNull";
            this.ucbAppendNull.Size = new System.Drawing.Size(329, 17);
            this.ucbAppendNull.TabIndex = 5;
            this.ucbAppendNull.Text = "Доповнювати ІПН та Номер свідоцтва провідними нулями";
            // 
            // ugbType
            // 
            this.ugbType.Controls.Add(this.ucbNotRegister);
            this.ugbType.Controls.Add(this.ucbRegister);
            this.ugbType.Location = new System.Drawing.Point(360, 61);
            this.ugbType.Name = "ugbType";
            this.ugbType.Size = new System.Drawing.Size(271, 80);
            this.ugbType.TabIndex = 8;
            this.ugbType.Text = "Оберіть тип документів для експорту";
            // 
            // ucbNotRegister
            // 
            this.ucbNotRegister.AutoSize = true;
            this.ucbNotRegister.Location = new System.Drawing.Point(15, 50);
            this.ucbNotRegister.Name = "ucbNotRegister";
            this.ucbNotRegister.Size = new System.Drawing.Size(158, 17);
            this.ucbNotRegister.TabIndex = 1;
            this.ucbNotRegister.Text = "Не зареєстровані в ЄРПН";
            this.ucbNotRegister.CheckedChanged += new System.EventHandler(this.ucbReg_CheckedChanged);
            // 
            // ucbRegister
            // 
            this.ucbRegister.AutoSize = true;
            this.ucbRegister.Checked = true;
            this.ucbRegister.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucbRegister.Location = new System.Drawing.Point(15, 23);
            this.ucbRegister.Name = "ucbRegister";
            this.ucbRegister.Size = new System.Drawing.Size(142, 17);
            this.ucbRegister.TabIndex = 0;
            this.ucbRegister.Text = "Зареєстровані в ЄРПН";
            this.ucbRegister.CheckedChanged += new System.EventHandler(this.ucbReg_CheckedChanged);
            // 
            // ucbAppendReason
            // 
            this.ucbAppendReason.AutoSize = true;
            this.ucbAppendReason.Enabled = false;
            this.ucbAppendReason.Location = new System.Drawing.Point(12, 623);
            this.ucbAppendReason.Name = "ucbAppendReason";
            this.ucbAppendReason.Size = new System.Drawing.Size(375, 17);
            this.ucbAppendReason.TabIndex = 9;
            this.ucbAppendReason.Text = "Доповнювати не зареєстровані в ЄРПН типом причини відхилення";
            // 
            // utxReason
            // 
            this.utxReason.Enabled = false;
            this.utxReason.Location = new System.Drawing.Point(502, 621);
            this.utxReason.MaxLength = 10;
            this.utxReason.Name = "utxReason";
            this.utxReason.Size = new System.Drawing.Size(96, 21);
            this.utxReason.TabIndex = 20;
            this.utxReason.Tag = "REASON";
            this.utxReason.Text = "REASON";
            // 
            // ugbFormat
            // 
            this.ugbFormat.Controls.Add(this.uteDelim);
            this.ugbFormat.Controls.Add(this.ultraLabel4);
            this.ugbFormat.Controls.Add(this.uosFormat);
            this.ugbFormat.Location = new System.Drawing.Point(12, 61);
            this.ugbFormat.Name = "ugbFormat";
            this.ugbFormat.Size = new System.Drawing.Size(168, 80);
            this.ugbFormat.TabIndex = 5;
            this.ugbFormat.Text = "Оберіть формат";
            // 
            // uteDelim
            // 
            this.uteDelim.Location = new System.Drawing.Point(97, 56);
            this.uteDelim.MaxLength = 1;
            this.uteDelim.Name = "uteDelim";
            this.uteDelim.Size = new System.Drawing.Size(39, 21);
            this.uteDelim.TabIndex = 21;
            this.uteDelim.Text = "|";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 60);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Роздільник:";
            // 
            // uosFormat
            // 
            this.uosFormat.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "DBF";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "CSV";
            this.uosFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosFormat.ItemSpacingHorizontal = 5;
            this.uosFormat.ItemSpacingVertical = 5;
            this.uosFormat.Location = new System.Drawing.Point(6, 19);
            this.uosFormat.Name = "uosFormat";
            this.uosFormat.Size = new System.Drawing.Size(55, 40);
            this.uosFormat.TabIndex = 5;
            this.uosFormat.ValueChanged += new System.EventHandler(this.uosFormat_ValueChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(18, 164);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(0, 0);
            this.ultraLabel5.TabIndex = 22;
            // 
            // uosVersion
            // 
            this.uosVersion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosVersion.CheckedIndex = 0;
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "DBF III (dBase III)";
            valueListItem4.DataValue = ((short)(7));
            valueListItem4.DisplayText = "DBF VII (FoxPro) ";
            this.uosVersion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.uosVersion.ItemSpacingVertical = 10;
            this.uosVersion.Location = new System.Drawing.Point(8, 19);
            this.uosVersion.Name = "uosVersion";
            this.uosVersion.Size = new System.Drawing.Size(591, 24);
            this.uosVersion.TabIndex = 21;
            this.uosVersion.Text = "DBF III (dBase III)";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uosVersion);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 147);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(619, 49);
            this.ultraGroupBox2.TabIndex = 5;
            this.ultraGroupBox2.Text = "Оберіть цільовий формат DBF-файла: ";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(475, 679);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(556, 679);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormExpNaklKVTDBF
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(643, 714);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ugbFormat);
            this.Controls.Add(this.utxReason);
            this.Controls.Add(this.ucbAppendReason);
            this.Controls.Add(this.ugbType);
            this.Controls.Add(this.ucbAppendNull);
            this.Controls.Add(this.ubtnRestoreFldName);
            this.Controls.Add(this.ugbIn);
            this.Controls.Add(this.ugbOut);
            this.Controls.Add(this.utxtCatalogName);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExpNaklKVTDBF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Експорт";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatalogName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbOut)).EndInit();
            this.ugbOut.ResumeLayout(false);
            this.ugbOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOUT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOUT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbIn)).EndInit();
            this.ugbIn.ResumeLayout(false);
            this.ugbIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIN1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIN1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAppendNull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbType)).EndInit();
            this.ugbType.ResumeLayout(false);
            this.ugbType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNotRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAppendReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFormat)).EndInit();
            this.ugbFormat.ResumeLayout(false);
            this.ugbFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDelim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #endregion
    }
}
