/*
 * Sets up and edits a person's benefit list, insurance-category list, minimum-salary supplement
 * list and insurance-service list, each shown in its own grid. LoadPilgi configures the grids,
 * bound data sources and check boxes first, and the toolbar handlers rely on that setup. Add, edit
 * and delete handlers pick values from handbooks through HandBookEdit.GetRecord. They record each
 * row's state in its ISCHANGE column: 1 for a new row, 2 for an edited one, 3 for one marked
 * deleted. They then call AcceptChanges, so ISCHANGE, not DataRowState, carries the change.
 * SavePilgi and SaveCatZO end pending edits and pass the tables to environment services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Common;
using Infragistics.Win.UltraWinGrid;
using EvreTix;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects;
using static PayData.LicSchet;
using System.Linq;
using PayGUI.PayTools;
using PayGUI.PayTools.HandBook;
using static PayGUI.PayTools.Params.Params;
using Common.UI;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2
    {
        #region Льготи по КДВ

        /// <summary>
        /// Configures the toolbar images, check-box bindings and column layout of the benefit,
        /// minimum-salary and service grids. It then sets the first enabled state of the benefit
        /// delete button. Any exception is caught and shown as a load-error message, so the grids
        /// may be left partly configured.
        /// </summary>
        private void LoadPilgi()
        {
            try
            {
                tsbAddPilgi.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
                tsbDelPilgi.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);

                // Clearing first lets this method run more than once, because WinForms throws if a
                // second binding is added to the same control property.
                cbDiffWork.DataBindings.Clear();
                cbChernobyl.DataBindings.Clear();
                // From year 2015 of the current period, the cbDiffWork check box is hidden. It is
                // also left without a binding.
                if (_Period.Year >= 2015)
                {
                    this.cbDiffWork.Visible = false;
                }

                // The last argument turns on formatting, so the PRIVCHRN value is converted when
                // it is pushed to and from the Checked property.
                this.cbChernobyl.DataBindings.Add("Checked", dtbindingSrcLS, "PRIVCHRN", true);

                ugPilgi.DataSource = this.dtbindSrcPilgi;
                // Rows marked deleted (ISCHANGE 3) stay in the table until saved but are hidden
                // from the grid.
                this.dtbindSrcPilgi.Filter = "ISCHANGE < 3";
                // These columns hold keys and the change flag, which the user should not see.
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.CODEColumn.ColumnName].Hidden = true;
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.CD_PRIVColumn.ColumnName].Hidden = true;
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.IDPERSColumn.ColumnName].Hidden = true;
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.ISCHANGEColumn.ColumnName].Hidden = true;
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.NAMEColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.DT_ENDColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.NAMEColumn.ColumnName].CellActivation = Activation.NoEdit;
                // In view mode the benefit dates are also locked; NAME is locked in every mode.
                if (_Status == PayEnv.DOC_STATUS.VIEW)
                {
                    ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.DT_BEGColumn.ColumnName].CellActivation = Activation.NoEdit;
                    ugPilgi.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabPilgi.DT_ENDColumn.ColumnName].CellActivation = Activation.NoEdit;
                }
                ugPilgi.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                tsbAddMin.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
                tsbDelMin.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36);

                // The minimum-salary grid columns are found by literal names, so the bound table
                // must have exactly these column names.
                ugMin.DataSource = this.dtbindingSrcMin;
                ugMin.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
                ugMin.DisplayLayout.Bands[0].Columns["IDPERS"].Hidden = true;
                ugMin.DisplayLayout.Bands[0].Columns["MINSLR_CD"].Hidden = true;
                ugMin.DisplayLayout.Bands[0].Columns["DT_BEG"].Header.Caption = "Дата початку";
                ugMin.DisplayLayout.Bands[0].Columns["DT_END"].Header.Caption = "Дата закінчення";
                ugMin.DisplayLayout.Bands[0].Columns["DT_BEG"].Format = "dd.MM.yyyy";
                ugMin.DisplayLayout.Bands[0].Columns["DT_END"].Format = "dd.MM.yyyy";
                ugMin.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Тип доплати";
                // With ActivateOnly the cell can be selected but not typed into, and the
                // EditButton style draws a button inside the cell.
                ugMin.DisplayLayout.Bands[0].Columns["NAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                ugMin.DisplayLayout.Bands[0].Columns["NAME"].CellActivation = Activation.ActivateOnly;
                ugMin.DisplayLayout.Bands[0].Columns["NAME"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;

                ugMin.DisplayLayout.Bands[0].Columns["RSUM"].Header.Caption = "Розмір";
                // The supplement size can be selected but not typed in directly.
                ugMin.DisplayLayout.Bands[0].Columns["RSUM"].CellActivation = Activation.ActivateOnly;

                tsbAddExp.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36);
                tsbDelExp.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36);

                ugExp.DataSource = this.dtbindingSrcExp;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.CODEColumn.ColumnName].Hidden = true;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PERSCODEColumn.ColumnName].Hidden = true;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUEXPCODEColumn.ColumnName].Hidden = true;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEBEGColumn.ColumnName].Header.Caption = "Дата початку";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEENDColumn.ColumnName].Header.Caption = "Дата закінчення";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNUMColumn.ColumnName].Header.Caption = "Код підстави";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNUMColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNUMColumn.ColumnName].CellActivation = Activation.ActivateOnly;
                // The visible order is set to the basis code, then the start date, then the end
                // date.
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNUMColumn.ColumnName].Header.VisiblePosition = 0;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNUMColumn.ColumnName].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEBEGColumn.ColumnName].Header.VisiblePosition = 1;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEENDColumn.ColumnName].Header.VisiblePosition = 2;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.PFUNAMEColumn.ColumnName].Hidden = true;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEBEGColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEBEGColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEBEGColumn.ColumnName].Format = "dd.MM.yyyy";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DATEENDColumn.ColumnName].Format = "dd.MM.yyyy";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DT_NAKColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DT_NAKColumn.ColumnName].Format = "dd.MM.yyyy";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.DT_NAKColumn.ColumnName].Header.Caption = "Дата наказу";
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.NUM_NAKColumn.ColumnName].Header.Caption = "№ наказу";
                // The order number is limited to 8 characters in the grid editor.
                this.ugExp.DisplayLayout.Bands[0].Columns[persExp.NUM_NAKColumn.ColumnName].MaxLength = 8;

                // This is called directly with null arguments so the delete button and menu item
                // match the loaded data before any position change occurs.
                dtbindSrcPilgi_PositionChanged(null, null);

            }
            catch (System.Exception e)
            {
                // The resource message is followed by the exception text on a new line.
                MsgBox.Show(ResourceLS.ErrorLoadPilgi + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables benefit deletion only when the filtered view has at least one row. Rows marked
        /// deleted are filtered out, so they do not count. The delete button and context-menu item
        /// 2 are switched off first and turned back on only if the check passes.
        /// </summary>
        private void dtbindSrcPilgi_PositionChanged(object sender, EventArgs e)
        {
            tsbDelPilgi.Enabled = false;
            SetContextMenuItem(ugPilgi, 2, false);
            if (dtbindSrcPilgi.DataSource != null && dtbindSrcPilgi.Count > 0)
            {
                tsbDelPilgi.Enabled = true;
                SetContextMenuItem(ugPilgi, 2, true);
            }
        }

        /// <summary>
        /// Applies the same rule to the insurance-category grid: deletion is enabled only when its
        /// source has data and at least one visible row.
        /// </summary>
        private void dtbindCatZO_PositionChanged(object sender, EventArgs e)
        {
            tsbDelCatZO.Enabled = false;
            SetContextMenuItem(ugCatZO, 2, false);
            if (dtbindCatZO.DataSource != null && dtbindCatZO.Count > 0)
            {
                tsbDelCatZO.Enabled = true;
                SetContextMenuItem(ugCatZO, 2, true);
            }
        }

        /// <summary>
        /// The minimum-salary delete button follows the row count on every list change, so it turns
        /// off after the last row is removed.
        /// </summary>
        private void dtbindingSrcMin_ListChanged(object sender, ListChangedEventArgs e)
        {
            tsbDelMin.Enabled = dtbindingSrcMin.Count != 0;
        }

        private void dtbindingSrcExp_ListChanged(object sender, ListChangedEventArgs e)
        {
            tsbDelExp.Enabled = dtbindingSrcExp.Count != 0;
        }

        /// <summary>
        /// Saves the benefit, insurance-service and minimum-salary tables, in that order, and then
        /// asks the account service to update its benefit data for the current period. It returns
        /// true on success. On any exception it shows the error and returns false, but updates
        /// already sent by earlier steps are not undone here.
        /// </summary>
        private bool SavePilgi()
        {
            try
            {

                // Commits any pending edit in the benefit binding source so SetUnits receives the
                // current values.
                dtbindSrcPilgi.EndEdit();
                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                envr.SetUnits(Client.Globals.CurrentFirm, LSEdit.ZrpTabPilgi);


                // Leaving the grid's edit mode first pushes the cell text being typed into the
                // row; otherwise EndEdit would not see it.
                ugExp.PerformAction(UltraGridAction.ExitEditMode);
                this.dtbindingSrcExp.EndEdit();

                // Each service row is stamped with the current person before saving. Deleted rows
                // are skipped because ADO.NET throws when a deleted row's values are written.
                foreach (DataRow rowExp in persExp.Rows)
                {
                    if (rowExp.RowState != DataRowState.Deleted)
                    {
                        rowExp["PERSCODE"] = Person;
                    }
                }

                IPersonSpr pers = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
                pers.UpdatePersonsExp(persExp);

                //минимальные зарплаты
                ugMin.PerformAction(UltraGridAction.ExitEditMode);
                this.dtbindingSrcMin.EndEdit();
                foreach (DataRow row in persMin.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row["IDPERS"] = Person;
                        // An empty supplement type is stored as 0 instead of DBNull.
                        if (row["MINSLR_CD"] == DBNull.Value)
                            row["MINSLR_CD"] = 0;
                    }
                }
                pers.UpdatePersonsMin(persMin);

                // This service is optional: if the provider returns nothing, the benefit update
                // for the period is skipped and the save still succeeds.
                IPayLicSchets licSchet = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                if (licSchet != null)
                {
                    licSchet.UpdLicSchetPrivdox(_Period);
                }

                return true;
            }
            catch (System.Exception e)
            {
                MsgBox.Show(ResourceLS.ErrorSavePilgi + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Saves the insurance-category table through SetUnits and returns true on success or false
        /// after showing the error.
        /// </summary>
        private bool SaveCatZO()
        {
            try
            {
                // In pack-edit mode nothing is saved here and the method reports success.
                if (isEditPack)
                {
                    return true;
                }
                dtbindCatZO.EndEdit();
                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                envr.SetUnits(Client.Globals.CurrentFirm, LSEdit.ZrpTabCatZO);
                return true;
            }
            catch (System.Exception e)
            {
                MsgBox.Show(ResourceLS.ErrorSaveCatZO + ":\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        /// <summary>
        /// Opens handbook 430 so the user can pick a benefit not yet assigned, then appends it as a
        /// new row. A duplicate is refused with a message.
        /// </summary>
        private void tsbAddPilgi_Click(object sender, EventArgs e)
        {
            // The current row's benefit code, or 0 when there is none, is passed to the handbook
            // as the initial selection.
            var privId = 0;
            if (dtbindSrcPilgi.Current != null)
            {
                DataRowView selectedRow = dtbindSrcPilgi.Current as DataRowView;
                PayData.LicSchet.LICPILGIRow selectPilgiRow = selectedRow == null ? null : selectedRow.Row as PayData.LicSchet.LICPILGIRow;
                if (selectPilgiRow != null)
                {
                    privId = selectPilgiRow.CD_PRIV;
                }
            }

            // These extra handbook columns are requested along with the record.
            var columnList = new List<string>() { "RKOEF", "TAXDECR", "DT_BEG", "ISCANCELSOCPRIV", "ISCANCELSOCPRIVNAME" };

            var predLst = new Dictionary<string, Dictionary<string, FLT_LIT>>();
            // The date is passed as a quoted literal, and the filter limits the handbook to
            // entries starting on or after it.
            Dictionary<string, FLT_LIT> predVal = new Dictionary<string, FLT_LIT>
            {
                { "'01.01.2004'", FLT_LIT.MORE_EQUAL }
            };
            predLst.Add("DT_BEG", predVal);
            // The CODE filter is added only when the table has rows, so an empty predicate set is
            // never sent.
            if(LSEdit.ZrpTabPilgi.Rows.Count > 0)
            {
                // Builds one NOT_EQUAL predicate on the handbook's CODE for the benefit code of
                // each row not flagged deleted, so the handbook query skips the benefits already
                // assigned; rows sharing a benefit code give one predicate.
                Dictionary<string, FLT_LIT> exPrivs = LSEdit.ZrpTabPilgi.Rows.Cast<PayData.LicSchet.LICPILGIRow>().Where(
                    rowCd => rowCd.ISCHANGE < 3).Select(rowCd => rowCd.CD_PRIV.ToString()).Distinct()
                                                 .ToDictionary(cdPriv => cdPriv,
                                                               cdPriv => FLT_LIT.NOT_EQUAL);
                predLst.Add("CODE", exPrivs);
            }

            Dictionary<string, object> dictPrivCD = HandBookEdit.GetRecord(430, privId, columnList, predLst);

            // If the handbook result has no CODE entry, nothing is added and the change flag is
            // not set.
            if (!dictPrivCD.TryGetValue(LSEdit.ZrpTabPilgi.CODEColumn.ColumnName, out var Value)) return;
            privId = Convert.ToInt32(Value);
            var selectRowPriv = PayEnv.Utils.GetRec(this.LSEdit.ZrpTabPilgi, LSEdit.ZrpTabPilgi.CD_PRIVColumn.ColumnName, privId);
            // A row with the same benefit code blocks the add only while it is not marked deleted.
            // A code marked 3 can be added again as a new row.
            if (selectRowPriv != null && short.Parse(selectRowPriv[LSEdit.ZrpTabPilgi.ISCHANGEColumn.ColumnName].ToString()) < 3)
            {
                MsgBox.Show(ResourceLS.MsgPilgiExists, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!dictPrivCD.TryGetValue("NAME", out Value)) return;
            string name = Value.ToString();

            // An empty name adds no row, but SetChange below still runs.
            if (!string.IsNullOrEmpty(name))
            {
                // dtEnd stays at MinValue, so a new benefit never gets an end date here.
                DateTime dtEnd = DateTime.MinValue;
                // The start date is the account's DATEADD raised to at least Param.CalcPeriod. For
                // example, a DATEADD before the calculation period gives DT_BEG equal to the
                // period start, and a missing DATEADD (MinValue) also becomes the period start.
                DateTime dtBeg = rowLS[tabLS.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : rowLS.DATEADD;
                if (dtBeg < Param.CalcPeriod)
                {
                    dtBeg = Param.CalcPeriod;
                }
                PayData.LicSchet.LICPILGIRow pilgiRow = (dtbindSrcPilgi.AddNew() as DataRowView).Row as PayData.LicSchet.LICPILGIRow;
                // CODE comes from LicSchetEdit.GetMaxValue over the benefit table.
                pilgiRow.CODE = LicSchetEdit.GetMaxValue(LSEdit.ZrpTabPilgi, 1);
                pilgiRow.IDPERS = Person;
                pilgiRow.CD_PRIV = privId;
                pilgiRow.NAME = name;

                if (dtBeg != DateTime.MinValue)
                {
                    pilgiRow.DT_BEG = dtBeg;
                }
                if (dtEnd != DateTime.MinValue)
                {
                    pilgiRow.DT_END = dtEnd;
                }

                // 1 marks the row as created in this session, which tsbDelPilgi_Click uses to
                // remove it outright.
                pilgiRow.ISCHANGE = 1;
                // The row from AddNew is detached until added, so it is added to the table
                // explicitly.
                pilgiRow.Table.Rows.Add(pilgiRow);
                // AcceptChanges leaves the row Unchanged, so only ISCHANGE tells the save that it
                // is new.
                pilgiRow.Table.AcceptChanges();
            }

            SetChange(7, true);
        }

        /// <summary>
        /// Removes the current benefit after confirmation. An unsaved row (ISCHANGE 1) is deleted
        /// at once; any other row is marked 3 and so hidden by the grid filter.
        /// </summary>
        private void tsbDelPilgi_Click(object sender, EventArgs e)
        {
            PayData.LicSchet.LICPILGIRow PilgiRow = (dtbindSrcPilgi.Current as DataRowView).Row as PayData.LicSchet.LICPILGIRow;
            if (PilgiRow == null)
                return;
            if (MsgBox.Show(ResourceLS.AskDelPilgi, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (PilgiRow.ISCHANGE == 1)
                PilgiRow.Delete();
            else
                PilgiRow.ISCHANGE = 3;
            // After Delete, AcceptChanges takes the row out of the table; after marking it 3, it
            // only resets the row state.
            PilgiRow.Table.AcceptChanges();

            SetChange(7, true);
        }

        private void ugPilgi_CellChange(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// After a cell edit in the category grid, flags the current row as edited (2) unless it is
        /// new (1). It then commits the row state and raises the change flags.
        /// </summary>
        private void ugCatZO_AfterExitEditMode(object sender, EventArgs e)
        {
            if (dtbindCatZO.DataSource != null)
            {
                DataRowView row = dtbindCatZO.Current as DataRowView;
                if (row == null) return;
                PayData.LicSchet.LICCATZORow catzoRow = row.Row as PayData.LicSchet.LICCATZORow;
                if (catzoRow == null) return;
                if (catzoRow.ISCHANGE != 1)
                    catzoRow.ISCHANGE = 2;
                catzoRow.Table.AcceptChanges();
                SetChange(1, true);
                ChangeLS(2, 0);
            }
        }

        private void ugPilgi_AfterExitEditMode(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a category from handbook 448 limited to entries starting on or after
        /// the given date, and appends it as a new row. Dates and CODE are filled the same way as
        /// for a new benefit.
        /// </summary>
        private void tsbAddCatZO_Click(object sender, EventArgs e)
        {
            int stsTrax = 0;
            int maxStsTrax = 0;
            string name;
            var predLst = new Dictionary<string, Dictionary<string, FLT_LIT>>();
            Dictionary<string, FLT_LIT> predVal = new Dictionary<string, FLT_LIT>
            {
                { "'01.01.2018'", FLT_LIT.MORE_EQUAL }
            };

            predLst.Add("DT_BEG", predVal);
            // The initial selection is 0 and no extra columns are requested.
            var dictStsTrax = HandBookEdit.GetRecord(448, stsTrax, null, predLst, true);
            // NUM is read only when the result has more than one entry. Otherwise STSTRAX stays 0
            // and ChangeLS is not called.
            if (dictStsTrax.Count > 1)
            {
                maxStsTrax = int.Parse(dictStsTrax["NUM"].ToString());
                ChangeLS(2, 0);
            }

            if (!dictStsTrax.TryGetValue("NAME", out var Value)) return;
            name = Value.ToString();

            if (!string.IsNullOrEmpty(name))
            {
                DateTime dtEnd = DateTime.MinValue;
                DateTime dtBeg = rowLS[tabLS.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : rowLS.DATEADD;
                if (dtBeg < Param.CalcPeriod)
                {
                    dtBeg = Param.CalcPeriod;
                }
                PayData.LicSchet.LICCATZORow catZO = (dtbindCatZO.AddNew() as DataRowView).Row as PayData.LicSchet.LICCATZORow;
                catZO.CODE = LicSchetEdit.GetMaxValue(LSEdit.ZrpTabCatZO, 1);
                catZO.IDPERS = Person;
                // STSTRAX stores the handbook NUM, not its CODE.
                catZO.STSTRAX = maxStsTrax;
                catZO.NAME = name;

                if (dtBeg != DateTime.MinValue)
                {
                    catZO.DT_BEG = dtBeg;
                }
                if (dtEnd != DateTime.MinValue)
                {
                    catZO.DT_END = dtEnd;
                }

                catZO.ISCHANGE = 1;
                catZO.Table.Rows.Add(catZO);
                catZO.Table.AcceptChanges();
            }

            SetChange(1, true);
        }

        /// <summary>
        /// Lets the user replace the current row's category with another one from handbook 448,
        /// keeping the row but updating STSTRAX, NAME and the change flag.
        /// </summary>
        private void tsbEditCatZO_Click(object sender, EventArgs e)
        {
            if (dtbindCatZO.DataSource != null)
            {
                int stsTrax = 0;
                long stsTraxCode = 0;
                string stsTraxName = null;

                DataRowView rowStsTrax = dtbindCatZO.Current as DataRowView;
                if (rowStsTrax == null) return;
                PayData.LicSchet.LICCATZORow rowCatZO = rowStsTrax.Row as PayData.LicSchet.LICCATZORow;
                if (rowCatZO == null) return;
                stsTrax = rowCatZO.STSTRAX;
                stsTraxCode = stsTrax;
                // STSTRAX holds a NUM, while the handbook preselects by CODE. The number is
                // therefore mapped to its code for the current period. If the value is 0 or no
                // item is found, it is passed unchanged.
                if (stsTraxCode != 0)
                {
                    ChevItem chItem = LSEdit.GetChevByNum(_Period, (int)stsTraxCode);
                    if (chItem != null)
                    {
                        stsTraxCode = chItem.Code;
                    }
                }
                var predLstStsTrax = new Dictionary<string, Dictionary<string, FLT_LIT>>();
                Dictionary<string, FLT_LIT> predValStsTrax = new Dictionary<string, FLT_LIT>
                {
                { "'01.01.2018'", FLT_LIT.MORE_EQUAL }
                };

                predLstStsTrax.Add("DT_BEG", predValStsTrax);
                var dictStsTrax = HandBookEdit.GetRecord(448, stsTraxCode, null, predLstStsTrax, true);
                // A new NUM is taken only when the result has more than one entry; otherwise the
                // old STSTRAX is kept.
                if (dictStsTrax.Count > 1)
                {
                    stsTrax = int.Parse(dictStsTrax["NUM"].ToString());
                    ChangeLS(2, 1);
                }

                if (!dictStsTrax.TryGetValue("NAME", out var Value)) return;
                stsTraxName = Value.ToString();

                // The row is changed only when a non-empty name comes back. A new row keeps
                // ISCHANGE 1 so it is still inserted rather than updated.
                if (!string.IsNullOrEmpty(stsTraxName))
                {
                    rowCatZO.STSTRAX = stsTrax;
                    rowCatZO.NAME = stsTraxName;
                    if (rowCatZO.ISCHANGE != 1)
                        rowCatZO.ISCHANGE = 2;
                    rowCatZO.Table.AcceptChanges();
                }
                // The change flag is raised whenever a NAME entry was returned, even if it was
                // empty.
                SetChange(1, true);
            }
        }

        /// <summary>
        /// Removes the current category after confirmation, following the same ISCHANGE 1 versus 3
        /// rule as benefits, and raises change flag 1.
        /// </summary>
        private void tsbDelCatZO_Click(object sender, EventArgs e)
        {
            PayData.LicSchet.LICCATZORow CatZO = (dtbindCatZO.Current as DataRowView).Row as PayData.LicSchet.LICCATZORow;
            if (CatZO == null)
                return;
            if (MsgBox.Show(ResourceLS.AskDelCatZO, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (CatZO.ISCHANGE == 1)
                CatZO.Delete();
            else
                CatZO.ISCHANGE = 3;
            CatZO.Table.AcceptChanges();

            SetChange(1, true);
        }
        #endregion

        #region Страхов. стаж для добавки к пенсии
        /// <summary>
        /// Creates no row through a binding source. It only moves the grid's active cell up,
        /// commits the row, moves back down and enters edit mode, then raises the same change flag
        /// that the benefit handlers use.
        /// </summary>
        private void tsbAddExp_Click(object sender, EventArgs e)
        {
            this.ugExp.PerformAction(UltraGridAction.AboveCell);
            this.ugExp.PerformAction(UltraGridAction.CommitRow); //закончить редактирование НЕ удаляя строку
            this.ugExp.PerformAction(UltraGridAction.BelowCell);    //перевести активную ячейку вниз
            this.ugExp.PerformAction(UltraGridAction.EnterEditMode);
            SetChange(7, true);
        }
        #endregion
    }
}
