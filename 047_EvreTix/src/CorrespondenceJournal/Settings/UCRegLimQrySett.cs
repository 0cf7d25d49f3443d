/*
 * A settings panel for regular document requests: DataBind loads the stored RegLimQrySettings into
 * the controls, and each event handler writes the user's changes back into the same settings
 * object through GetSett<RegLimQrySettings>(). DataBind creates two DataTables, document forms and
 * bank accounts, and adds a boolean CHECK column to each so rows can be ticked. Their RowChanged
 * handlers rebuild the selected code lists from all rows. Every handler that writes settings from
 * a control change first checks the shared _LockUpdate flag, so values the code sets itself are
 * not written back as user edits. ValidateControls checks the resulting settings.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using EvreTix.Mail;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCRegLimQrySett : UCAutoProcSettBase
    {
        #region Fields
        /// <summary>
        /// True while the code itself changes controls or rows; change handlers return early, or
        /// skip the settings write, while it is set.
        /// </summary>
        bool _LockUpdate = false;
        /// <summary>
        /// Current firm's bank accounts plus a CHECK column; created in DataBind and bound to
        /// ugAccounts.
        /// </summary>
        DataTable _DtAccounts;
        /// <summary>
        /// Document forms plus a CHECK column; ucDocTypes uses CHECK as its checked state and
        /// GRPCODE as its value.
        /// </summary>
        DataTable _DtCharCodes;
        #endregion


        #region Contructors
        /// <summary>
        /// The settings object goes to the base class; handlers read it back through GetSett.
        /// </summary>
        public UCRegLimQrySett(AutoProcItemSettBase sett)
            : base(sett)
        {
            InitializeComponent();
        }
        #endregion

        #region Public members


        public override void DataBind()
        {
            // The address lookup below runs before the lock is taken, which is harmless because it
            // writes only the text box and the settings object.
            RegLimQrySettings sett = GetSett<RegLimQrySettings>();
            long? q = sett.GovAddrDPA;

            MailAddrBookDS.ADDRBOOKDataTable _DtDpas = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.ADRREG, Client.Globals.CurrentFirm, null);
            DataRow[] rs = null;
            bool inZvit = Client.Globals.InZvit;
            if (inZvit && q.HasValue)
                if (q > 0)
                    rs = _DtDpas.Select(String.Format("CODE = {0}", q.Value));
            // Falls back when not in Zvit mode, when no positive code is saved, or when the saved
            // code matches no row. The first row with RCVPARENT 0 then becomes the saved address.
            if (rs == null || rs.Length == 0)
                rs = _DtDpas.Select(String.Format("RCVPARENT = '{0}'", 0));

            if (rs.Length > 0)
            {
                uteGovAddressDPA.Text = rs[0]["RCVNAME"].ToString() + " (" + rs[0]["RCVEMAIL"] + ")";
                sett.GovAddrDPA = Convert.ToInt64(rs[0]["CODE"]);
            }
            // The controls are hidden outside Zvit mode, although the fallback address above may
            // still have been written into the settings.
            if (!inZvit)
                l1.Visible = uteGovAddressDPA.Visible = false;

            RestoreActivationPlan(ucActivationPlacement);
            try
            {
                // Setting Checked, Value and DateTime below raises change events; the lock keeps
                // those handlers from writing back into the settings.
                _LockUpdate = true;

                List<string> grpCodes = sett.GrpCodes;
                List<string> accounts = sett.Accnums;
                List<string> pdvOpers = sett.PDVOperations;

                _DtCharCodes = ObjHelper.GetRTFs.GetRegLimForms(Client.Globals.IsCurrFirmJur);

                
                // The loop below sets CHECK on every existing row; DefaultValue only covers rows
                // added later.
                _DtCharCodes.Columns.Add("CHECK", typeof(Boolean)).DefaultValue = false;

                bool acctChecked = false;
                bool pdvChecked = false;
                bool pdvOperChecked = false;

                foreach (DataRow dr in _DtCharCodes.Rows)
                {
                    bool isChecked = grpCodes.Contains(dr["GRPCODE"].ToString());
                    dr["CHECK"] = isChecked;

              
                    // A form ending in 13023 enables the account controls. If no form is saved at
                    // all, this form is ticked by default and becomes the only saved code. For
                    // example, an empty GrpCodes list becomes a list holding just this row's
                    // GRPCODE.
                    if (dr["GRPCODE"].ToString().EndsWith("13023")) 
                    {
                        if (!isChecked && grpCodes.Count == 0)
                        {
                            isChecked = true;
                            dr["CHECK"] = true;
                            sett.GrpCodes = new List<string>() {dr["GRPCODE"].ToString() };
                        }
                        if (isChecked) 
                        { 
                            acctChecked = true;
                        }
                    }
                    else if (dr["GRPCODE"].ToString().EndsWith("13012")) 
                    {
                        // A form ending in 13012 enables the query time group, and one ending in
                        // 13019 enables the VAT operation list.
                        pdvChecked = isChecked; 
                    }
                    else if (dr["GRPCODE"].ToString().EndsWith("13019"))
                    {
                        pdvOperChecked = isChecked;
                    }
                }
                // Commits the CHECK values set above as the table's unchanged state before the
                // table is bound to the combo.
                _DtCharCodes.AcceptChanges();
                ucDocTypes.DataSource = _DtCharCodes;

                // Subscribed only after the initial marking loop, so that loop never raises the
                // handler.
                _DtCharCodes.RowChanged += _DtCharCodes_RowChanged;

                ugAccounts.Enabled = acctChecked;
                lblAccounts.Enabled = acctChecked;
                uceAllAccounts.Enabled = acctChecked;

                ugbQuery.Enabled = pdvChecked;

                utePDVOper.Enabled = ulblPdvOper.Enabled = pdvOperChecked;

                // Рахунки
                _DtAccounts = ObjHelper.GetRTFs.GetBankAccounts(Client.Globals.CurrentFirm);
                _DtAccounts.Columns.Add("CHECK", typeof(Boolean)).DefaultValue = false;

                // Only saved account numbers that still exist among the firm's accounts are kept.
                // With AllAccounts set, every row is shown as checked, but Accnums still holds
                // only the matched saved numbers. For example, saved A and X against accounts A
                // and B gives Accnums with just A.
                List<string> newAccounts = new List<string>();
                foreach (DataRow dr in _DtAccounts.Rows)
                {
                    string acc = dr["ACCNUM"].ToString();
                    if (accounts.Contains(acc))
                    {
                        newAccounts.Add(acc);
                        dr["CHECK"] = true;
                    }
                    if (sett.AllAccounts)
                        dr["CHECK"] = true;
                }
                accounts = newAccounts;
                sett.Accnums = newAccounts;

                _DtAccounts.AcceptChanges();
                ugAccounts.DataSource = _DtAccounts;
                _DtAccounts.RowChanged += _DtAccounts_RowChanged;
                // This raises uceAllAccounts_CheckedChanged, which returns at once because the
                // lock is set.
                uceAllAccounts.Checked = sett.AllAccounts;

                // Перелік операцій з СЕА ПДВ
                utePDVOper.Text = string.Join(",", pdvOpers.ToArray());

                // Параметри експорту
                uteExportPath.Text = sett.ExportPath;
                uteExportPath.Enabled = sett.Export;
                uceExport.Checked = sett.Export;

                // Активація
                uceRepeat.Checked = sett.Repeat;
                // Without a stored start time, 08:00 today is used.
                udteStartTime.DateTime = sett.ItemActivationStart.HasValue ? sett.ItemActivationStart.Value : DateTime.Today.AddHours(8);
                ucePeriod.Value = sett.Periodical;
                ucePeriod.Enabled = sett.Repeat;

                // The designer caption has a {0} placeholder, filled here with J13012 or F13012
                // depending on the firm type.
                ugbQuery.Text = String.Format(ugbQuery.Text, Client.Globals.IsCurrFirmJur ? "J13012" : "F13012");
            }
            finally
            {
                // Clears the lock even if loading throws, so later user edits are saved again.
                _LockUpdate = false;
            }
            // Auto-sizes the combo columns to the visible rows once data is bound.
            ucDocTypes.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
            ucDocTypes.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
        }
        /// <summary>
        /// Rebuilds the whole list of checked GRPCODEs from every row on each change, rather than
        /// applying only the changed row. It re-derives which dependent controls are enabled, using
        /// the same code endings as DataBind. The list may end up empty, which ValidateControls
        /// rejects.
        /// </summary>
        private void _DtCharCodes_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_LockUpdate) return;
            List<string> ls = new List<string>();

            bool acctChecked = false;
            bool pdvChecked = false;
            bool pdvOperChecked = false;

            foreach (DataRow dr in _DtCharCodes.Rows)
            {
                if (Convert.ToBoolean(dr["CHECK"]))
                {
                    ls.Add(dr["GRPCODE"].ToString());

                    if (dr["GRPCODE"].ToString().EndsWith("13023"))
                    {
                        acctChecked = true;
                    }
                    else if (dr["GRPCODE"].ToString().EndsWith("13012"))
                    {
                        pdvChecked = true;
                    }
                    else if (dr["GRPCODE"].ToString().EndsWith("13019"))
                    {
                        pdvOperChecked = true;
                    }

                }
            }
            ugAccounts.Enabled = acctChecked;
            lblAccounts.Enabled = acctChecked;
            uceAllAccounts.Enabled = acctChecked;

            ugbQuery.Enabled = pdvChecked;

            utePDVOper.Enabled = ulblPdvOper.Enabled = pdvOperChecked;

            GetSett<RegLimQrySettings>().GrpCodes = ls;
        }
        /// <summary>
        /// Rebuilds Accnums from all checked rows; it leaves AllAccounts as it is, and
        /// ugAccounts_CellChange clears that flag.
        /// </summary>
        private void _DtAccounts_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_LockUpdate) return;
            List<string> ls = new List<string>();
            foreach (DataRow dr in _DtAccounts.Rows)
            {
                if (Convert.ToBoolean(dr["CHECK"]))
                    ls.Add(dr["ACCNUM"].ToString());
            }
            GetSett<RegLimQrySettings>().Accnums = ls;
        }

        private void uteGovAddressDPA_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // A null result, when no address is picked, leaves both the text and the saved address
            // unchanged.
            var drBook = FormSelAddr.ShowSelAddr(MailAddrType.ADRREG);
            if (drBook != null)
            {
                uteGovAddressDPA.Text = drBook["RCVNAME"].ToString() + " (" + drBook["RCVEMAIL"] + ")";
                GetSett<RegLimQrySettings>().GovAddrDPA = drBook.CODE;
            }
        }

        private void uceExport_CheckedChanged(object sender, EventArgs e)
        {
            if (_LockUpdate) return;
            GetSett<RegLimQrySettings>().Export = uceExport.Checked;
            uteExportPath.Enabled = uceExport.Checked;
        }

        /// <summary>
        /// The test write runs only when unified automatic processing is off or the context is
        /// local; otherwise the chosen folder is stored as is. If the test fails, a message is
        /// shown and the old path is kept.
        /// </summary>
        private void uteExportPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                    {
                        if (!CheckWriteAccess(fbd.SelectedPath))
                        {
                            MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", fbd.SelectedPath));
                            return;
                        }
                    }
                    uteExportPath.Text = fbd.SelectedPath;
                    GetSett<RegLimQrySettings>().ExportPath = uteExportPath.Text;
                }
            }
        }

        /// <summary>
        /// Ticks or clears every account row, then stores either every account number or an empty
        /// list in one step. Holding the lock stops _DtAccounts_RowChanged from rebuilding the list
        /// after each row.
        /// </summary>
        private void uceAllAccounts_CheckedChanged(object sender, EventArgs e)
        {
            if (_LockUpdate) return;

            _DtAccounts.BeginLoadData();
            try
            {
                _LockUpdate = true;
                List<string> accnums = new List<string>();
                foreach (DataRow dr in _DtAccounts.Rows)
                {
                    dr["CHECK"] = uceAllAccounts.Checked;
                    if (uceAllAccounts.Checked)
                        accnums.Add(dr["ACCNUM"].ToString());
                }
                GetSett<RegLimQrySettings>().Accnums = accnums;
            }
            finally
            {
                _DtAccounts.EndLoadData();
                _LockUpdate = false;
            }
            GetSett<RegLimQrySettings>().AllAccounts = uceAllAccounts.Checked;
        }
        /// <summary>
        /// Fails when no document form is selected, or when export is on and the base CheckPath
        /// rejects the export path; otherwise returns true.
        /// </summary>
        public override bool ValidateControls(bool showMessage)
        {
            if (GetSett<RegLimQrySettings>().GrpCodes.Count == 0)
            {
                if (showMessage)
                    MsgBox.Show("Не обрано жодного типу документа", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            if (uceExport.Checked && !CheckPath(uteExportPath, showMessage))
                return false;

            return true;
        }
        #endregion

        #region Private members

        /// <summary>
        /// Clearing one account's CHECK turns off the "all" box. The lock stops
        /// uceAllAccounts_CheckedChanged from then clearing every row. Text is read because during
        /// CellChange the edited value is not yet committed to the cell.
        /// </summary>
        private void ugAccounts_CellChange(object sender, CellEventArgs e)
        {
            if (_LockUpdate) return;
            _LockUpdate = true;
            try
            {
                if (e.Cell.Column.Key == "CHECK" && !Convert.ToBoolean(e.Cell.Text))
                {
                    uceAllAccounts.Checked = false;
                    GetSett<RegLimQrySettings>().AllAccounts = false;
                }
            }
            finally
            {
                _LockUpdate = false;
            }
        }

        private void udteStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                GetSett<RegLimQrySettings>().ItemActivationStart = udteStartTime.DateTime;

        }
        /// <summary>
        /// Items hold strings "2" to "10"; for example "6" is stored as 6.
        /// </summary>
        private void ucePeriod_ValueChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                GetSett<RegLimQrySettings>().Periodical = Convert.ToInt16(ucePeriod.Value);

        }

        private void uceRepeat_CheckedChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                GetSett<RegLimQrySettings>().Repeat = uceRepeat.Checked;
            // Runs even under the lock, so the period combo always follows the repeat checkbox.
            ucePeriod.Enabled = uceRepeat.Checked;
        }

        /// <summary>
        /// Creates a randomly named file with DeleteOnClose, so it disappears when the using block
        /// disposes it. Any exception, such as a missing folder or denied access, returns false.
        /// </summary>
        private bool CheckWriteAccess(string path)
        {
            try
            {
                using (var fs = File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Opens the operations picker with the current list preselected, then replaces the saved
        /// list and the text with the NUM of each returned record.
        /// </summary>
        private void utePDVOper_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var nums = new List<string>();

            var dt = FormZvitSpr.GetRecords("HBOPERATION_NAME", this.GetSett<RegLimQrySettings>().PDVOperations);

            foreach (var dr in dt)
                nums.Add(dr["NUM"].ToString());

            utePDVOper.Text = string.Join(",", nums.ToArray());
            this.GetSett<RegLimQrySettings>().PDVOperations = nums;
        }
        #endregion

    }
}
