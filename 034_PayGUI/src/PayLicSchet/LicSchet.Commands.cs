/*
 * Supports the personal-account editing control: it switches the editing panels and toolbars on or
 * off, gives the detail grids one shared context menu, and routes the save and close toolbar
 * commands. SetPeriodAvans rewrites or adds vacation-type deductions for an advance of a given
 * number of days, then refreshes the deduction view. GetTabLSPack folds many account rows into one
 * row that keeps only the values all rows share, using the column list that
 * GetListExcludeFieldPack fills. The rest keeps the phone mask caret after the typed digits, lays
 * out the part and document panels on resize and disposes designer components.
 */
using ICSharpCode.SharpZipLib.Zip.Compression;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using static PayData.LicSchet;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PayGUI.PayTools;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ICSharpCode.SharpZipLib.Zip;
using System.IO.Compression;
using PayGUI.PayTools.Params;
using System.Text.RegularExpressions;
using MELVILIA.Config;


namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, EvreTix.ITabUserControl2
    {
        /// <summary>
        /// The parameterless overload always disables the group.
        /// </summary>
        private void SetViewReg()
        {
            SetViewReg(false);
        }

        /// <summary>
        /// One flag drives every listed panel and toolbar together, so a control added to this
        /// group must be added here or it will stay editable in read-only mode.
        /// </summary>
        private void SetViewReg(bool status)
        {
            upLS1.Enabled = status;
            upLS2.Enabled = status;
            toolStripSen.Enabled = status;
            toolStripCharge.Enabled = status;
            toolStripDeducate.Enabled = status;
            toolStripFund.Enabled = status;
            toolStripPilgi.Enabled = status;
            upPilgi.Enabled = status;
            toolStripIndex.Enabled = status;
            upIndex1.Enabled = status;
            upPass.Enabled = status;
            upAdress.Enabled = status;
            toolStripFoto.Enabled = status;
        }

        /// <summary>
        /// All six grids get the same contexMenu instance, so an item enabled or disabled through
        /// one grid changes for all of them.
        /// </summary>
        private void SetContextMenu()
        {
            ugSeniority.ContextMenuStrip = contexMenu;
            ugPilgi.ContextMenuStrip = contexMenu;
            ugIndex.ContextMenuStrip = contexMenu;
            ugCharge.ContextMenuStrip = contexMenu;
            ugDeducate.ContextMenuStrip = contexMenu;
            ugFund.ContextMenuStrip = contexMenu;
        }

        /// <summary>
        /// The index is 1-based: values below 1 or above the item count are ignored, and index 2
        /// maps to Items[1].
        /// </summary>
        private void SetContextMenuItem(UltraGrid grid, int index, bool state)
        {
            if (index < 1)
                return;

            if (grid.ContextMenuStrip != null && grid.ContextMenuStrip.Items.Count >= index)
            {
                grid.ContextMenuStrip.Items[index - 1].Enabled = state;
            }
        }

        private void tsbSaveLS_Click(object sender, EventArgs e)
        {
            SaveChange();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveChange();
        }

        /// <summary>
        /// The toolbar command reuses the button handler with null arguments, which SaveChange does
        /// not read.
        /// </summary>
        public void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbSaveLS_Click(null, null);
        }
        public void zrp_close_tab_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            _MainWindow.CloseControl(this);
        }

        /// <summary>
        /// Acts only when the shown period is the calculation period and a deduction table is
        /// bound; otherwise nothing changes and no refresh happens.
        /// </summary>
        public void SetPeriodAvans(short day, bool addall)
        {
            if (_Period != Params.Param.CalcPeriod)
                return;

            if (dtbindSrcDeducate.DataSource != null)
            {
                bool ok = false;
                Int32 daysvar;
                Double hoursvar;
                Int32 v_CD;
                IPayEnvr iEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

                // volist holds the deduction codes of the vacation method for the current firm;
                // only rows with these codes are rewritten.
                List<Int32> volist = iEnv.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByMethod(VO_NUM.VO_NUM_BY_VAC, iEnv.GetEnvr(Globals.CurrentFirm)._Methods.GetVOMethods(VO_NUM.VO_NUM_BY_VAC));
                LICDEDUCATEDataTable tabDeducate = dtbindSrcDeducate.DataSource as LICDEDUCATEDataTable;
                foreach (LICDEDUCATERow rowDeducate in tabDeducate.Rows)
                {
                    // DBNull is read as 0 before the typed accessor is used, because typed DataRow
                    // accessors throw on DBNull.
                    v_CD = rowDeducate[tabDeducate.CDVOColumn.ColumnName] == DBNull.Value ? 0 : rowDeducate.CDVO;
                    if (volist.Contains(v_CD))
                    {
                        daysvar = rowDeducate[tabDeducate.DAYSColumn.ColumnName] == DBNull.Value ? 0 : rowDeducate.DAYS;
                        hoursvar = rowDeducate[tabDeducate.HOURSColumn.ColumnName] == DBNull.Value ? 0 : rowDeducate.HOURS;
                        // Day-based rows get the new day count and zero hours; hour-based rows
                        // (days 0, hours non-zero) get day*24 hours, so day 5 gives 120. Percent
                        // and sum are cleared in both cases, and a row with both values zero is
                        // counted as matched but left as it is.
                        if (daysvar == 0)
                        {
                            if (hoursvar != 0)
                            {
                                rowDeducate[tabDeducate.DAYSColumn.ColumnName] = 0;
                                rowDeducate[tabDeducate.HOURSColumn.ColumnName] = day * 24;
                                rowDeducate[tabDeducate.RPERCENTColumn.ColumnName] = 0;
                                rowDeducate[tabDeducate.RSUMColumn.ColumnName] = 0;
                            }
                        }
                        else
                        {
                            rowDeducate[tabDeducate.DAYSColumn.ColumnName] = day;
                            rowDeducate[tabDeducate.HOURSColumn.ColumnName] = 0;
                            rowDeducate[tabDeducate.RPERCENTColumn.ColumnName] = 0;
                            rowDeducate[tabDeducate.RSUMColumn.ColumnName] = 0;
                        }
                        ok = true;
                    }
                }

                // A new deduction is added only when no vacation row matched, addall is set and
                // the list is not empty, using the first code in the list.
                if (!ok & addall && volist.Count > 0)
                {
                    VoItem vo = iEnv.GetEnvr(Globals.CurrentFirm)._Vo.GetVo(volist[0]);
                    if (vo != null)
                    {
                        daysvar = day;
                        hoursvar = 0;
                        // If the account's own code maps to one of the four listed methods, the
                        // new record is hour-based: day 3 gives 0 days and 72 hours.
                        if (rowLS[tabLS.CDVOColumn.ColumnName] != DBNull.Value)
                        {
                            VO_NUM vomethod = iEnv.GetSysPay(Globals.CurrentFirm, rowLS.CDVO);
                            if (vomethod == VO_NUM.VO_NUM_BY_DPP || vomethod == VO_NUM.VO_NUM_BY_BOLN_CH_OLD || vomethod == VO_NUM.VO_NUM_BY_BOLN_OLD || vomethod == VO_NUM.VO_NUM_BY_BOLN_ANTIDOT)
                            {
                                daysvar = 0;
                                hoursvar = day * 24;
                            }
                        }
                        long dedId = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits).GetDeducateCD(Person, vo.Code);
                        LSEdit.AddDeducateRec(dtbindSrcDeducate, (int)dedId, false, vo.Code, vo.Charcode, vo.Name, Person, DateTime.MinValue, DateTime.MinValue, vo.Useclass8, (short)daysvar, hoursvar, 0, 0, string.Empty, 0, string.Empty, string.Empty, true, 0, false);
                        // Node colours are reapplied so the added row is shaded like the existing
                        // ones.
                        SetColorNode(ugDeducate, LSEdit.ZrpTabDeducate.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabDeducate.ISCALCALLColumn.Ordinal);
                    }
                }

                // Called with nulls to refresh whatever depends on the current deduction row after
                // the edits.
                dtbindSrcDeducate_PositionChanged(null, null);
            }
        }

        #region LICSCHET

        /// <summary>
        /// The first row is copied column by column, skipping nulls; each later row sets to DBNull
        /// any non-excluded column whose value is null or differs as a string. For example, two
        /// rows with "A" and "A" keep "A", while "A" and "B" give DBNull. Any exception returns an
        /// empty table.
        /// </summary>
        LICSCHETDataTable GetTabLSPack(LICSCHETDataTable tab, List<string> ExcludeCol)
        {
            try
            {
                bool ok = true;
                LICSCHETDataTable tabNew = new LICSCHETDataTable();
                LICSCHETRow rowNew = tabNew.NewRow() as LICSCHETRow;

                foreach (LICSCHETRow row in tab.Rows)
                {
                    if (ok)
                    {
                        foreach (DataColumn col in tabNew.Columns)
                            if (row[col.ColumnName] != DBNull.Value)
                                rowNew[col.ColumnName] = row[col.ColumnName];
                        ok = false;
                    }
                    else
                        foreach (DataColumn col in tabNew.Columns)
                            if (!ExcludeCol.Contains(col.ColumnName) && rowNew[col.ColumnName] != DBNull.Value)                            
                                if (row[col.ColumnName] == DBNull.Value || row[col.ColumnName].ToString() != rowNew[col.ColumnName].ToString())                                
                                    rowNew[col.ColumnName] = DBNull.Value;                                
                }

                // Excluded columns are always blanked, even those copied from the first row; CODE
                // gets 0 instead of DBNull.
                foreach (string column in ExcludeCol)
                    if (column != "CODE")
                        rowNew[column] = DBNull.Value;
                    else
                        rowNew[column] = 0;
                // The merged row is added and accepted, so it starts in the Unchanged state and
                // later edits show up as changes.
                rowNew.Table.Rows.Add(rowNew);
                rowNew.Table.AcceptChanges();

                return tabNew;
            }
            catch
            {
                return new LICSCHETDataTable();
            }
        }

        /// <summary>
        /// Names are appended without clearing ExcludeCol, so each call adds the same names again;
        /// Contains is unaffected, but the blanking loop then repeats its assignments.
        /// </summary>
        void GetListExcludeFieldPack()
        {
            ExcludeCol.Add("TN");
            ExcludeCol.Add("NUM");
            ExcludeCol.Add("LASTNAME");
            ExcludeCol.Add("FIRSTNAME");
            ExcludeCol.Add("MIDDLENAME");
            ExcludeCol.Add("CODE");
            ExcludeCol.Add("BIRTHDATE");
            ExcludeCol.Add("CHECK");
            ExcludeCol.Add("ADDR");
            ExcludeCol.Add("DRFO");
            ExcludeCol.Add("DT_EDIT");
            ExcludeCol.Add("IDORG");//Компания
            ExcludeCol.Add("PAYNPP");
            ExcludeCol.Add("NAMER");
            ExcludeCol.Add("NAMED");
            ExcludeCol.Add("RNSTRAX");
            ExcludeCol.Add("NUMTEL");
            ExcludeCol.Add("MOBTEL");
            ExcludeCol.Add("EMAIL");
            ExcludeCol.Add("DT_PENS");
        }

        #endregion

        #region Редактирование телефона
        private void umePhone_MouseCaptureChanged(object sender, EventArgs e)
        {
            UltraMaskedEdit ume = sender as UltraMaskedEdit;
            // \D strips every non-digit, so i is the digit count plus one; it is then pushed past
            // the mask separators, e.g. 4 digits give 5 and then 7, and 6 digits give 7 and then
            // 10.
            int i = Regex.Replace(ume.Text, @"\D", String.Empty).Length + 1; //Получаем тексте разделителей и цифр "(000)000-00-00" - 13 символов
            if (i > 3 && i < 7) { i= i+2; } else 
            if (i >= 7) { i = i + 3; }
            // The caret is only pulled back to the end of the entered digits, never moved forward.
            if( i < ume.SelectionStart) { ume.SelectionStart = i; }
        }
        #endregion

        #region compoite
        /// <summary>
        /// Docking is cleared so the fixed bounds hold: the part panel is 270 wide on the left, the
        /// document panel fills the remaining width, and both start 5 pixels down and fill the
        /// height below that.
        /// </summary>
        private void LicSchet_ClientSizeChanged(object sender, System.EventArgs e)
        {
            this.BackColor = Globals.MainWindow.GetSubSysColor(SubSystems.SYS_PAY_LIC);
            pPart.Dock = DockStyle.None;
            pPart.Location = new Point(0, 5);
            pPart.Width = 270;
            pPart.Height = this.ClientSize.Height - 5;

            pDoc.Dock = DockStyle.None;
            pDoc.Location = new Point(270, 5);
            pDoc.Width = this.ClientSize.Width - 270;
            pDoc.Height = this.ClientSize.Height - 5;

            pBackGround.BackColor = Color.FromArgb(227, 232, 239);

            ulvMenu.BorderStyle = UIElementBorderStyle.Solid;

        }
        #endregion

        /// <summary>
        /// The designer components container is disposed only on an explicit dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
