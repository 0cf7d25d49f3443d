/*
 * Fills missing default values on the current record row rowLS and manages its bank-account and
 * category grids, with account rows edited through a LicAccount dialog. LoadAltValue fills fields
 * that are empty or zero from the firm's environment, reference books and LSEdit. LoadAccount and
 * LoadCatZo bind their grids to dtbindAcc and dtbindCatZO. The account toolbar handlers track
 * pending work in each row's ISCHANGE flag (1 added, 2 edited, 3 deleted) and call AcceptChanges
 * after every edit, so DataRowState carries no pending changes. SaveAccount hands the table to
 * LSEdit.SaveAccounts and then copies the account with the highest CODE onto rowLS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZvitClientInterface.Client;
using ZvitInterface;
using static PayData.LicSchet;
using MELVILIA.Config;
using ZvitClientInterface;
using PayInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, EvreTix.ITabUserControl2
    {
        /// <summary>Загружает альтернативные справочники</summary>
        private void LoadAltValue()
        {
            // Without a loaded row the method does nothing; every block below only fills a field
            // whose value is DBNull or 0 and leaves values already set untouched.
            if (rowLS == null)
                return;

            Dictionary<string, object> retRef = new Dictionary<string, object>();
            IRefBook _Ref = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            //Загружаем системные справочники по умолчанию
            if ((rowLS["CDVO"] == DBNull.Value ? 0 : rowLS.CDVO) == 0)
            {
                // Takes the VO entry whose number is 5 from the current firm's environment; if
                // there is none, the three CDVO fields stay as they were. CdvoStart keeps the code
                // that was applied.
                PayInterface.Envr.VoItem voItem = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo.GetVoByNum(5);
                if (voItem != null)
                {
                    CdvoStart = voItem.Code;
                    rowLS[tabLS.CDVOColumn.ColumnName] = CdvoStart;
                    rowLS[tabLS.CDVOCHARColumn.ColumnName] = voItem.Charcode;
                    rowLS[tabLS.CDVONAMEColumn.ColumnName] = voItem.Name;
                }
            }
            //Состояние по умолчанию "Постоянный счет" с признаком "основной"
            if ((rowLS["SPSOST"] == DBNull.Value ? 0 : rowLS.SPSOST) == 0)
            {
                // Reference book 415 is queried for the current firm's record with NUM = 0. The
                // result must hold more than one entry before CODE, NUM and NAME are read, so an
                // empty result leaves SPSOST at 0; int.Parse throws if CODE is not an integer, and
                // nothing in this method catches it.
                retRef = _Ref.GetRecordByFilter(415, "FIRM = " + Globals.CurrentFirm.ToString() + " AND NUM = 0");
                if (retRef.Count > 1)
                {
                    rowLS[tabLS.SPSOSTColumn.ColumnName] = int.Parse(retRef["CODE"].ToString());
                    rowLS[tabLS.SPSOSTNUMColumn.ColumnName] = int.Parse(retRef["NUM"].ToString());
                    rowLS[tabLS.SPSOSTNAMEColumn.ColumnName] = retRef["NAME"].ToString();
                }
            }
            //График по умолчанию
            if ((rowLS["GRAPHIC"] == DBNull.Value ? 0 : rowLS.GRAPHIC) == 0)
            {
                // GetGraphicAlt(1) supplies the default graphic row; DBNull columns in it are
                // written as 0 or an empty string.
                PayData.Graphic.GRAPHICRow drGraf = LSEdit.GetGraphicAlt(1);
                if (drGraf != null)
                {
                    rowLS[tabLS.GRAPHICColumn.ColumnName] = drGraf["CODE"] == DBNull.Value ? 0 : drGraf.CODE;
                    rowLS[tabLS.GRAPHICNUMColumn.ColumnName] = drGraf["NUM"] == DBNull.Value ? 0 : drGraf.NUM;
                    rowLS[tabLS.GRAPHICNAMEColumn.ColumnName] = drGraf["NAME"] == DBNull.Value ? string.Empty : drGraf.NAME;
                    // Only this default enables menu item 0 and sets isVisibleSave; the other
                    // defaults change the row without touching either.
                    LSMenu.ChangeItem(0, true);
                    isVisibleSave = true;
                }
            }
            //Вид расчета по умолчанию повременный
            if ((rowLS["STSTRAX"] == DBNull.Value ? 0 : rowLS.STSTRAX) == 0)
            {
                // A plain constant with no lookup, so STSTRAX is never 0 after this method runs on
                // a loaded row.
                rowLS[tabLS.STSTRAXColumn.ColumnName] = 1;
            }
            //Код доходов/расходов по умолчанию "Зарплата"
            if ((rowLS["ACCEXPENSES"] == DBNull.Value ? 0 : rowLS.ACCEXPENSES) == 0)
            {
                // Here NUM is compared with the quoted value '92', unlike the numeric NUM = 0
                // above; as there, a result with one entry or fewer leaves ACCEXPENSES at 0.
                retRef = _Ref.GetRecordByFilter(435, "FIRM = " + Globals.CurrentFirm.ToString() + " AND NUM = '92'");
                if (retRef.Count > 1)
                {
                    rowLS[tabLS.ACCEXPENSESColumn.ColumnName] = int.Parse(retRef["CODE"].ToString());
                }
            }
            return;
        }


        /// <summary>
        /// Attaches (add = true) or detaches (add = false) LS1_ValueChanged on the direct children
        /// of upLS1.ClientArea only; controls nested inside child containers are not visited. Calls
        /// need pairing, since adding twice subscribes the handler twice; removal with a new
        /// delegate works because delegates compare equal by target and method.
        /// </summary>
        private void SetChangeControl(bool add)
        {
            foreach (Control ctrl in upLS1.ClientArea.Controls)
            {
                if (add)
                {
                    // Text, masked and combo editors report through ValueChanged, the check editor
                    // through CheckedChanged; any other control type is skipped.
                    if (ctrl is UltraTextEditor)
                        (ctrl as UltraTextEditor).ValueChanged += new EventHandler(LS1_ValueChanged);
                    else if (ctrl is Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)
                        (ctrl as Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit).ValueChanged += new EventHandler(LS1_ValueChanged);
                    else if (ctrl is UltraCheckEditor)
                        (ctrl as UltraCheckEditor).CheckedChanged += new EventHandler(LS1_ValueChanged);
                    else if (ctrl is UltraComboEditor)
                        (ctrl as UltraComboEditor).ValueChanged += new EventHandler(LS1_ValueChanged);
                }
                else
                {
                    if (ctrl is UltraTextEditor)
                        (ctrl as UltraTextEditor).ValueChanged -= new EventHandler(LS1_ValueChanged);
                    else if (ctrl is Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)
                        (ctrl as Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit).ValueChanged -= new EventHandler(LS1_ValueChanged);
                    else if (ctrl is UltraCheckEditor)
                        (ctrl as UltraCheckEditor).CheckedChanged -= new EventHandler(LS1_ValueChanged);
                    else if (ctrl is UltraComboEditor)
                        (ctrl as UltraComboEditor).ValueChanged -= new EventHandler(LS1_ValueChanged);
                }
            }
        }

        /// <summary>
        /// Загрузить закладку "Расчетные счета"
        /// </summary>
        private void LoadAccount()
        {
            try
            {
                // Toolbar images are set before the isEditPack check, so they are applied even
                // when the grid stays unbound.
                tsbAddAcc.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbEditAcc.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36);
                tsbDelAcc.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);

                // In pack-edit mode the grid is neither bound nor laid out.
                if (isEditPack) return;
                // The filter hides rows with ISCHANGE 3, the flag tsbDelAcc_Click gives to deleted
                // rows that existed before, so they remain in the table passed to SaveAccounts but
                // vanish from the grid.
                ugAccount.DataSource = dtbindAcc;
                //filter always
                dtbindAcc.Filter = "ISCHANGE < 3";
                // CODE, IDPERS, DT_RP, BANK and ISCHANGE are hidden; the user sees bank number,
                // bank name, account, sum and percent.
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.CODEColumn.ColumnName].Hidden = true;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.IDPERSColumn.ColumnName].Hidden = true;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.DT_RPColumn.ColumnName].Hidden = true;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKColumn.ColumnName].Hidden = true;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.ISCHANGEColumn.ColumnName].Hidden = true;

                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNUMColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.ACCOUNTColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RSUMColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RPERCENTColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);

                // The visible account columns are read-only in the grid; their values change only
                // through the LicAccount dialog opened from the toolbar.
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNUMColumn.ColumnName].CellActivation = Activation.NoEdit;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNAMEColumn.ColumnName].CellActivation = Activation.NoEdit;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.ACCOUNTColumn.ColumnName].CellActivation = Activation.NoEdit;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RSUMColumn.ColumnName].CellActivation = Activation.NoEdit;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RPERCENTColumn.ColumnName].CellActivation = Activation.NoEdit;

                // With this format 1234.5 is shown as 1,234.50, using the current culture's
                // separators.
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RSUMColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RSUMColumn.ColumnName].Format = "#,##0.00";
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RPERCENTColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RPERCENTColumn.ColumnName].Format = "#,##0.00";

                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNUMColumn.ColumnName].Width = 18;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.BANKNAMEColumn.ColumnName].Width = 70;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RSUMColumn.ColumnName].Width = 20;
                ugAccount.DisplayLayout.Bands[0].Columns[LSEdit.ZrpAccount.RPERCENTColumn.ColumnName].Width = 28;
                // In view mode the whole account toolbar is disabled, so accounts cannot be added,
                // edited or deleted.
                if (_Status == PayEnv.DOC_STATUS.VIEW) tsAccount.Enabled = false;
                ugAccount.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // Called directly with null arguments to set the edit and delete buttons for the
                // freshly bound data; the handler does not read its parameters.
                dtbindAcc_PositionChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any exception during setup is shown with the ErrorLoadLS text and then
                // swallowed, leaving the grid in whatever state it had reached.
                MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Sets up the category grid bound to dtbindCatZO with the same steps as LoadAccount:
        /// images, isEditPack check, binding, ISCHANGE &lt; 3 filter and layout.
        /// </summary>
        private void LoadCatZo()
        {
            try
            {
                tsbAddCatZO.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbEditCatZO.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "edit", 36);
                tsbDelCatZO.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);

                if (isEditPack) return;
                ugCatZO.DataSource = dtbindCatZO;
                //filter always
                dtbindCatZO.Filter = "ISCHANGE < 3";
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.CODEColumn.ColumnName].Hidden = true;
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.IDPERSColumn.ColumnName].Hidden = true;
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.ISCHANGEColumn.ColumnName].Hidden = true;
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.INVALIDColumn.ColumnName].Hidden = true;

                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.INVALIDColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_ENDColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);

                // NAME is never editable; the begin and end dates stay editable unless the control
                // is in view mode.
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.NAMEColumn.ColumnName].CellActivation = Activation.NoEdit;
                if (_Status == PayEnv.DOC_STATUS.VIEW)
                {
                    ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_BEGColumn.ColumnName].CellActivation = Activation.NoEdit;
                    ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_ENDColumn.ColumnName].CellActivation = Activation.NoEdit;
                }

                // Visible positions 1, 2, 4 and 5 place STSTRAX, NAME, DT_BEG and DT_END in that
                // order.
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.STSTRAXColumn.ColumnName].Header.VisiblePosition = 1;
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.NAMEColumn.ColumnName].Header.VisiblePosition = 2;

                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_BEGColumn.ColumnName].Header.VisiblePosition = 4;
               
                ugCatZO.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabCatZO.DT_ENDColumn.ColumnName].Header.VisiblePosition = 5;
                ugCatZO.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // Invoked directly with null arguments after binding, as in LoadAccount.
                dtbindCatZO_PositionChanged(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Returns true after saving, or at once in pack-edit mode, and false after an exception
        /// has been shown with the ErrorSaveLS text.
        /// </summary>
        private bool SaveAccount()
        {
            try
            {
                if (isEditPack) return true;

                // EndEdit commits any edit still pending in the binding source before the table is
                // handed to LSEdit.SaveAccounts together with the row's CODE.
                dtbindAcc.EndEdit();
                LSEdit.SaveAccounts(dtbindAcc.DataSource as ACCOUNTDataTable, rowLS.CODE);

                ACCOUNTDataTable tab = dtbindAcc.DataSource as ACCOUNTDataTable;
                int iCode = 0;
                if (tab.Rows.Count > 0)
                {
                    // The account with the largest CODE becomes the row's IDACCOUNT and ACCOUNT:
                    // with CODEs 3, 7 and 5 the row gets 7 and that account's number. Because
                    // iCode starts at 0, rows with CODE 0 or less are never chosen, and if every
                    // row is like that, rowLS keeps its previous values. The loop reads the table
                    // directly, so the binding filter does not apply here.
                    foreach (PayData.LicSchet.ACCOUNTRow tRow in tab.Rows)
                    {
                        if (tRow.CODE > iCode)
                        {
                            iCode = tRow.CODE;
                            rowLS["IDACCOUNT"] = tRow.CODE;
                            rowLS["ACCOUNT"] = tRow.ACCOUNT;
                        }
                    }
                }
                else
                {
                    // An empty table clears both fields to DBNull.
                    rowLS["IDACCOUNT"] = DBNull.Value;
                    rowLS["ACCOUNT"] = DBNull.Value;
                }
                // AcceptChanges leaves rowLS without pending changes after these copies.
                rowLS.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ResourceLS.ErrorSaveLS + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Edit and delete are enabled only when a data source is bound and the filtered view has
        /// at least one row; rows flagged 3 are not counted.
        /// </summary>
        private void dtbindAcc_PositionChanged(object sender, EventArgs e)
        {
            tsbDelAcc.Enabled = false;
            tsbEditAcc.Enabled = false;
            if (dtbindAcc.DataSource != null && dtbindAcc.Count > 0)
            {
                tsbDelAcc.Enabled = true;
                tsbEditAcc.Enabled = true;
            }
            return;
        }

        private void tsbAddAcc_Click(object sender, EventArgs e)
        {
            // The dialog receives the whole account table.
            LicAccount frmAcc = new LicAccount(dtbindAcc.DataSource as ACCOUNTDataTable);
            if (frmAcc.ShowDialog() == DialogResult.OK)
            {
                ACCOUNTRow row = (dtbindAcc.AddNew() as DataRowView).Row as ACCOUNTRow;
                // The new CODE is the table's current maximum plus one, so a table whose highest
                // CODE is 4 gets 5.
                row.CODE = (int)(_ReestrEnv.Utils.GetMax(dtbindAcc.DataSource as ACCOUNTDataTable, "CODE") + 1);
                row.IDPERS = Person;
                row[LSEdit.ZrpAccount.ACCOUNTColumn.ColumnName] = frmAcc.Schet;
                row.BANK = frmAcc.BankCode;
                row.BANKNUM = frmAcc.BankNum;
                row.BANKNAME = frmAcc.BankName;
                row.RSUM = frmAcc.RSum;
                row.RPERCENT = frmAcc.RPercent;
                // ISCHANGE 1 marks a row added since load; tsbEditAcc_Click keeps it at 1 and
                // tsbDelAcc_Click removes such rows outright.
                row.ISCHANGE = 1;
                row.Table.Rows.Add(row);
                // AcceptChanges clears DataRowState, so the ISCHANGE flag is the only record of
                // the addition.
                row.Table.AcceptChanges();
                // SetChange(1, true) follows every confirmed add, edit and delete.
                SetChange(1, true);
            }
            return;
        }

        private void tsbEditAcc_Click(object sender, EventArgs e)
        {
            ACCOUNTRow row = (dtbindAcc.Current as DataRowView).Row as ACCOUNTRow;
            if (row == null) return;

            LicAccount frmAcc = new LicAccount(dtbindAcc.DataSource as ACCOUNTDataTable);
            // A DBNull account number is passed to the dialog as an empty string.
            frmAcc.Schet = row[LSEdit.ZrpAccount.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT;
            frmAcc.BankCode = row.BANK;
            frmAcc.RSum = row.RSUM;
            frmAcc.RPercent = row.RPERCENT;
            // Bank number and name are looked up in reference book 20 by the row's BANK code; a
            // result with one entry or fewer leaves them unset in the dialog.
            Dictionary<string, object> retRef = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetRecord(20, row.BANK);
            if (retRef.Count > 1)
            {
                frmAcc.BankNum = retRef["NUM"].ToString();
                frmAcc.BankName = retRef["NAME"].ToString();
            }
            // After the dialog, the bank code, number and name are all written back to the row.
            retRef = null;
            if (frmAcc.ShowDialog() == DialogResult.OK)
            {
                row[LSEdit.ZrpAccount.ACCOUNTColumn.ColumnName] = frmAcc.Schet;
                row.BANK = frmAcc.BankCode;
                row.BANKNUM = frmAcc.BankNum;
                row.BANKNAME = frmAcc.BankName;
                row.RSUM = frmAcc.RSum;
                row.RPERCENT = frmAcc.RPercent;
                // A flag of 0 becomes 2 (edited). A flag of 1 stays 1, so a row added since load
                // is still treated as new, and 2 stays 2.
                if (row.ISCHANGE == 0) row.ISCHANGE = 2;
                row.Table.AcceptChanges();
                SetChange(1, true);
            }
            return;
        }

        private void tsbDelAcc_Click(object sender, EventArgs e)
        {
            ACCOUNTRow row = (dtbindAcc.Current as DataRowView).Row as ACCOUNTRow;
            if (row == null) return;
            // Nothing changes if the user answers No.
            if (MsgBox.Show(ResourceLS.AskDelAccount, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // A row added since load (ISCHANGE 1) is removed from the table. Any other row is kept
            // and flagged 3, which the ISCHANGE < 3 filter then hides.
            if (row.ISCHANGE == 1)
                row.Delete();
            else
                row.ISCHANGE = 3;
            // As with add and edit, AcceptChanges leaves the ISCHANGE flag as the only record of
            // the deletion.
            row.Table.AcceptChanges();
            SetChange(1, true);
            return;
        }
    }
}
