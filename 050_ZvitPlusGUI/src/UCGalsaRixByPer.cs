/*
 * Part of a user control that lists report documents for a chosen period in an Infragistics grid
 * and runs toolbar commands on them. Grid events color rows by STATUS, keep UREAD as the first
 * sort key, and track which document cards and group rows the user collapsed. SaveConfig and
 * LoadConfig persist both collapse lists as semicolon-joined strings under the control's type
 * name, and refreshCollapsed and RestoreGrpCollapsedRows reapply them to the grid. The commands
 * restore trashed documents, move documents into a packet of another period, and build documents
 * from PDFs, then refresh the grid. UpdateAccessButtonTool sets main-window tool visibility and
 * enablement from subsystem rights, the trash filter and the active row's READONLYBLNK flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Config;
using ZvitInterface;
using ZvitData;
using EvreTix;
using EvreTix.Doc;
using Infragistics.Win.UltraWinGrid;
using ZvitPlusGUI.Doc;
using ZvitInterface.Adm;
using DevExpress.XtraEditors;
using EvreTix.Blnk;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer : ZvitPlusGUI.Doc.GalsaRixPlus, EvreTix.ITabUserControl2
    {
        /// <summary>
        /// Sets the row's text color as each row is initialized: STATUS 3 gets RecError, 4 gets
        /// RecImport and 5 gets RecCopy. A DBNull status or any other value leaves the default
        /// appearance. A status that Convert.ToInt32 cannot read throws here.
        /// </summary>
        private void ugCLS_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            object objStat = e.Row.GetCellValue(e.Row.Band.Columns["STATUS"]);
            if (objStat != DBNull.Value)
            {
                int intStat = Convert.ToInt32(objStat);
                switch (intStat)
                {
                    case 3:
                        e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError;
                        break;
                    case 4:
                        e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecImport;
                        break;
                    case 5:
                        e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecCopy;
                        break;
                }
            }
        }

        /// <summary>
        /// Gives column headers a three-state sort: ascending, descending, then back to the default
        /// CODE order. curSortedColumn and curSortIndicator remember the previous state between
        /// events. Example: clicking NAME three times records NAME ascending, then NAME descending;
        /// on the third click the grid reports ascending while the stored state is descending, so
        /// the sort is reset.
        /// </summary>
        private void ultraGrid1_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null)
                {
                    // Group-by columns are excluded, so regrouping never triggers the reset to
                    // CODE.
                    if (curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending && !e.Band.SortedColumns[0].IsGroupByColumn)
                    {
                        e.Band.SortedColumns.Clear();
                        // false is the descending flag, so the fallback order is CODE ascending.
                        e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                        curSortedColumn = null;
                        curSortIndicator = SortIndicator.None;
                        // Returns before the tracking update below, so the next click on any
                        // column starts a fresh cycle.
                        return;
                    }
                }
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        /// <summary>
        /// With PerType None the label shows the whole year of PerDate; otherwise it shows the
        /// period name that PeriodInfo builds from PerDate and PerType.
        /// </summary>
        private void RefreshLblPeriod()
        {
            if (PerCombos.PerType == EPeriodType.None)
            {
                ultraLabel2.Text = " Всі, " + PerCombos.PerDate.Year;
            }
            else
            {
                ultraLabel2.Text = " " + PeriodInfo.GetPeriodAnsiName(PerCombos.PerDate, PerCombos.PerType, true);
            }
        }

        /// <summary>
        /// Takes each selected row out of the trash. For a main form of a DPA packet, it first
        /// reattaches the document to a packet for its own period. The trash status call below runs
        /// for every row that has a CODE, whether or not a packet was linked.
        /// </summary>
        public void restore_from_trash_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            List<UltraGridRow> lstSelRows = GetSelectedRows(ultraGrid1);
            // A null selection list means there is nothing to act on, so the grid is not
            // refreshed.
            if (lstSelRows == null)
            {
                return;
            }
       

            DataRow CurRow;
            object objData;
            Int64 blnkCode;
            Int64 blnkForm;
            DateTime oPerDate;
            EPeriodType oPerType;
            Int64 CodePacket;
            Int64 CodeDPA;

            if (lstSelRows.Count > 0)
            {
                foreach (UltraGridRow row in lstSelRows)
                {

                    CurRow = (row.ListObject as DataRowView).Row;

                    objData = CurRow["CODE"];
                    if (objData != DBNull.Value)
                    {
                        blnkCode = Convert.ToInt64(objData);
                        blnkForm = 0;
                        objData = CurRow["FORM"];
                        // A missing or null FORM stays 0. Such a row then fails the blnkForm > 0
                        // check and only gets its trash status changed.
                        if (objData != null && objData != DBNull.Value)
                            blnkForm = Convert.ToInt64(objData);

                        if (RepManagerObject.CheckIsDPAPacketForm(blnkForm, PacketFormType.Main))
                        {
                            oPerDate = new DateTime();
                            objData = CurRow["PERDATE"];
                            if (objData != null && objData != DBNull.Value)
                                oPerDate = Convert.ToDateTime(objData);

                            oPerType = EPeriodType.None;
                            objData = CurRow["PERTYPE"];
                            if (objData != null && objData != DBNull.Value)
                                oPerType = (EPeriodType)Enum.Parse(typeof(EPeriodType), objData.ToString());

                            // Packet linkage happens only when GetDocSendStt returns 0 and the
                            // form code is positive.
                            if (RepManagerObject.GetDocSendStt(blnkCode) == 0 && blnkForm > 0)
                            {
                                if (oPerDate > DateTime.MinValue && oPerType != EPeriodType.None)
                                {
                                    // With UnpackDoc the dialog returns either an existing packet
                                    // document in CodePacket or, when CodePacket is not positive,
                                    // a DPA packet code in CodeDPA from which a new packet is
                                    // built.
                                    if (ZvitClientInterface.FormPacketsList.CallFormPacketsList(blnkForm, blnkCode, ZvitClientInterface.Client.Globals.CurrentFirm, oPerDate, oPerType, out CodePacket, out CodeDPA, DocMoveType.Manual, ZvitClientInterface.DocPacketOperType.UnpackDoc))
                                    {
                                        if (CodePacket > 0)
                                        {
                                            RepManagerObject.SaveDocParent(blnkCode, CodePacket);
                                        }
                                        else
                                        {
                                            // No packet document exists yet. The packet's main
                                            // form for this period becomes a new document, which
                                            // is opened, saved, closed and then made the parent of
                                            // the restored document.
                                            ZvitInterface.DpaPacketInfo pInfo = RepManagerObject.GetPacketDPAFormList(CodeDPA, oPerDate, 0, false, false);
                                            if (pInfo != null)
                                            {
                                                DocCrtParam CrtDocPar = new DocCrtParam();
                                                CrtDocPar.FormCode = pInfo.MainForm;
                                                CrtDocPar.PerDate = oPerDate;
                                                CrtDocPar.PerType = oPerType;
                                                CrtDocPar.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                                                CrtDocPar.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                                CrtDocPar.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                                Int64 DocNewID = RepManagerObject.CreateDocument(CrtDocPar);
                                                using (ZDocumentImplData dImpl = RepManagerObject.OpenDocument(DocNewID, false))
                                                {
                                                    dImpl.SaveDocument(RepManagerObject);
                                                    RepManagerObject.CloseDocument(DocNewID);
                                                }
                                                if (DocNewID > 0)
                                                {
                                                    RepManagerObject.SaveDocParent(blnkCode, DocNewID);
                                                }

                                            
                                            }
                                        }
                                    
                                    }
                                }
                            }
                        }
                        RepManagerObject.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, blnkCode, true, false);
                    }
                }
                // Refreshes once after all rows, and only when the selection was non-empty.
                UpdateGrid();
            }
        }

        /// <summary>
        /// Asks the IGalsaRix service, resolved from the environment, for document counts for the
        /// current firm, user, period, part code and the global report-visibility settings. The
        /// counts arrive in tblCNT.
        /// </summary>
        private void GetRepRstDocCount()
        {
            ZvitData.RepDS.REPRSTDOCCNTDataTable tblCNT;

            MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IGalsaRix>().GetRepRstDocCountForRst(ZvitClientInterface.Client.Globals.CurrentFirm,
                ZvitClientInterface.Client.Globals.UserID, PerCombos.PerType, PerCombos.PerDate, CurPartCode,
                    false, ZvitClientInterface.Client.Globals.ShowNewRepsInRst, ZvitClientInterface.Client.Globals.EditForm, false, out _,  true, ZFormPartSubSys.All, DocMoveType.Manual, out tblCNT);

            // Counts reach the navigation panel only when the owner is a UCGalsaRixMain. Otherwise
            // they are fetched and dropped.
            if (_Owner is EvreTix.UCGalsaRixMain)
            {
                (_Owner as EvreTix.UCGalsaRixMain).RefreshNavCnt(tblCNT);
            }
        }

        private void ultraGrid1_AfterGroupPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventArgs e)
        {
            // Pending window messages are handled first, so SetBandWidth works on the layout that
            // the group change produced.
            Application.DoEvents();
            SetBandWidth();
        }

        /// <summary>
        /// Same as the add command, called with no tool.
        /// </summary>
        private void addNewDoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            add_Execute(null);
        }

        /// <summary>
        /// Has two paths. If the active row is a data row nested under another data row, that
        /// single child is moved with MoveChild into this control's PerDate and PerType. Otherwise
        /// every selected document is copied into a packet for a period the user picks in a dialog.
        /// </summary>
        private void move_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            List<UltraGridRow> rows;
            if (ultraGrid1 != null && ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow &&
                    ultraGrid1.ActiveRow.ParentRow != null && ultraGrid1.ActiveRow.ParentRow.IsDataRow)
            {
                object obj = ultraGrid1.ActiveRow.Cells["CODE"].Value;
                if (obj != DBNull.Value)
                {
                    EvreTix.FormSelPerPackedList.MoveChild(Convert.ToInt64(obj), PerDate, PerType, DocMoveType.Manual, ZvitClientInterface.Client.Globals.CurrentFirm);
                    UpdateGrid();
                    RefreshView();
                }
            }
            else
            {
                // Cells are collected first and rows second. The Contains checks keep one entry
                // per row, in order of first appearance.
                rows = new List<UltraGridRow>();
                foreach (UltraGridCell cell in ultraGrid1.Selected.Cells)
                {
                    if (!rows.Contains(cell.Row))
                    {
                        rows.Add(cell.Row);
                    }
                }
                foreach (UltraGridRow row in ultraGrid1.Selected.Rows)
                {
                    if (!rows.Contains(row))
                    {
                        rows.Add(row);
                    }
                }
                if (rows == null || rows.Count == 0)
                {
                    // With nothing selected, the active row alone is used.
                    if (ultraGrid1.ActiveRow != null)
                    {
                        rows = new List<UltraGridRow>() { ultraGrid1.ActiveRow };
                    }
                }

                List<Int64> lstCodes = new List<long>();
                Int64 code;
                object obj;
                foreach (UltraGridRow row in rows)
                {
                    // -1 marks a DBNull CODE, so such rows fail the code > 0 test below and are
                    // dropped.
                    code = -1;
                    obj = row.Cells["CODE"].Value;
                    if (obj != DBNull.Value)
                    {
                        code = Convert.ToInt64(obj);
                    }

                    if (code > 0)
                    {
                        obj = row.Cells["CHARCODE"].Value;
                        // A row is kept when its CHARCODE is DBNull or IsRNNForm rejects it. RNN
                        // forms are left out of the move.
                        if (obj == DBNull.Value || !ZvitInterface.ZTemplateImplData.IsRNNForm(obj.ToString()))
                        {
                            lstCodes.Add(code);
                        }
                    }
                }
                if (lstCodes.Count < 1)
                    return;

                // The dialog starts on day 1 of the current month with a Month period. Cancelling
                // returns without refreshing the grid.
                using (EvreTix.Doc.FormSelectCopyPeriod frm = new EvreTix.Doc.FormSelectCopyPeriod(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), ZvitInterface.EPeriodType.Month, "Переміщення звіту"))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;

                    Int64 lnCodeDocument;
                    Int64 lnCodeDPA;
                    for (int i = 0; i < lstCodes.Count; i++)
                    {
                        ZvitData.TmplDS.FormPropertyDataTable tbl = RepManagerObject.GetFormPropertyByCardCode(lstCodes[i]);
                        // A card without form properties is skipped, as is any form that is not a
                        // main DPA packet form.
                        if (tbl.Count == 0)
                            continue;

                        ZvitData.TmplDS.FormPropertyRow ftRow = tbl[0];

                        if (!RepManagerObject.CheckIsDPAPacketForm(ftRow.FORM, PacketFormType.Main))
                            continue;

                        // NewFromExist asks for a packet in the chosen period. If the dialog
                        // returns false, the document is skipped.
                        if (!ZvitClientInterface.FormPacketsList.CallFormPacketsList(ftRow.FORM, lstCodes[i], ZvitClientInterface.Client.Globals.CurrentFirm, frm.PerDate, frm.PerType, out lnCodeDocument, out lnCodeDPA, DocMoveType.Manual, ZvitClientInterface.DocPacketOperType.NewFromExist))
                            continue;
                        if (lnCodeDocument > 0)
                        {
                            RepManagerObject.SaveDocParent(lstCodes[i], lnCodeDocument);
                        }
                        else
                        {
                            // Without an existing packet, a new packet main document is created
                            // for the chosen period and linked as parent. Here it is not opened
                            // and saved as the restore command does.
                            ZvitInterface.DpaPacketInfo pInfo = RepManagerObject.GetPacketDPAFormList(lnCodeDPA, frm.PerDate, 0, false, false);
                            if (pInfo != null)
                            {
                                DocCrtParam CrtDocPar = new DocCrtParam();
                                CrtDocPar.FormCode = pInfo.MainForm;
                                CrtDocPar.PerDate = frm.PerDate;
                                CrtDocPar.PerType = frm.PerType;
                                CrtDocPar.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                                CrtDocPar.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                CrtDocPar.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                Int64 DocNewID = RepManagerObject.CreateDocument(CrtDocPar);
                                if (DocNewID > 0)
                                {
                                    RepManagerObject.SaveDocParent(lstCodes[i], DocNewID);
                                }
                            }
                        }
                    }
                    // Refreshes once after the loop, inside the dialog scope.
                    UpdateGrid();
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Builds a document from PDF files. The user needs the MakePackFromPdf right, then picks a
        /// form and period in a dialog that is seeded with the control's period.
        /// FormCreateFromPDFs.Run then does the work.
        /// </summary>
        public void create_from_PDFs_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Reports, SettingsType.MakePackFromPdf, true))
                return;

            DateTime oPerDate = PerCombos.PerDate;
            EPeriodType oPerType = PerCombos.PerType;
            Int64 CodeForm = 0;
            using (EvreTix.Blnk.FormSelectReportEx frm = new FormSelectReportEx(true))
            {
                frm.PerDate = oPerDate;
                frm.PerType = oPerType;
                // The offered forms depend on the IsCurrFirmJur flag and the period. Each is added
                // to the dialog as CODE, CHARCODE and NAME.
                DataTable tbl = ObjHelper.GetReps.GetMakePackFromPdfForms(ZvitClientInterface.Client.Globals.IsCurrFirmJur, oPerDate);
                foreach (DataRow row in tbl.Rows)
                {
                    frm.AddTableRow(Convert.ToInt64(row["CODE"]), row["CHARCODE"].ToString(), row["NAME"].ToString());
                }
                if (frm.ShowDialog(ZvitClientInterface.Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                {
                    return;
                }

                CodeForm = frm.FormCode;
                oPerDate = frm.PerDate;
                oPerType = frm.PerType;
            }
            // A form code below 1 means nothing was selected, so the grid is not refreshed.
            if (CodeForm < 1)
                return;

            EvreTix.Doc.FormCreateFromPDFs.Run(this, CodeForm, oPerType, oPerDate);
            UpdateGrid();
            RefreshView();
        }

        /// <summary>
        /// Reapplies the saved card collapse state: each data row is collapsed if its CODE text is
        /// in collapseCards and expanded otherwise. An empty list returns early and leaves the rows
        /// as they are.
        /// </summary>
        private void refreshCollapsed()
        {
            if (collapseCards.Count < 1)
                return;

            foreach (UltraGridRow row in ultraGrid1.Rows.GetAllNonGroupByRows())
            {
                if (row.IsDataRow)
                {
                    // CODE is compared as text because the collapse handlers store codes with
                    // ToString.
                    if (collapseCards.IndexOf(row.Cells["CODE"].Value.ToString()) >= 0)
                    {
                        row.Expanded = false;
                    }
                    else
                    {
                        row.Expanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Joins collapseCards with ';' and no trailing separator, so ["12","34"] gives "12;34" and
        /// an empty list gives "".
        /// </summary>
        private string CollapseRows
        {
            get
            {
                StringBuilder strRes = new StringBuilder();
                foreach (string strCode in collapseCards)
                {
                    strRes.Append((strRes.Length > 0 ? ";" : string.Empty) + strCode);
                }
                return strRes.ToString();
            }
        }

        /// <summary>
        /// Writes both collapse lists into the config dictionary for this control's type name,
        /// overwriting earlier values, and saves it.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<string, string> dicConfig = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            if (!dicConfig.ContainsKey(SET_COLLAPSE))
            {
                dicConfig.Add(SET_COLLAPSE, CollapseRows);
            }
            else
            {
                dicConfig[SET_COLLAPSE] = CollapseRows;
            }

            if (!dicConfig.ContainsKey(SET_COLLAPSEGROUPS))
            {
                dicConfig.Add(SET_COLLAPSEGROUPS, CollapseGroupsRows);
            }
            else
            {
                dicConfig[SET_COLLAPSEGROUPS] = CollapseGroupsRows;
            }
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, dicConfig);
        }

        /// <summary>
        /// Reverses SaveConfig: "12;34" splits back into "12" and "34". A list is replaced only
        /// when its stored string is non-empty, so an empty saved value leaves the current list
        /// unchanged.
        /// </summary>
        private void LoadConfig()
        {
            Dictionary<string, string> dicConfig = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            string strRivne;
            if (dicConfig.ContainsKey(SET_COLLAPSE))
            {
                strRivne = dicConfig[SET_COLLAPSE];

                if (!string.IsNullOrEmpty(strRivne))
                {
                    collapseCards.Clear();

                    string[] strCodes = strRivne.Split(new char[] { ';' });
                    for (int i = 0; i < strCodes.Length; i++)
                    {
                        collapseCards.Add(strCodes[i]);
                    }
                }
            }

            if (dicConfig.ContainsKey(SET_COLLAPSEGROUPS))
            {
                strRivne = dicConfig[SET_COLLAPSEGROUPS];

                if (!string.IsNullOrEmpty(strRivne))
                {
                    _GroupRowsCollapsed.Clear();

                    string[] strRows = strRivne.Split(new char[] { ';' });
                    for (int i = 0; i < strRows.Length; i++)
                    {
                        _GroupRowsCollapsed.Add(strRows[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Records a collapsed data row's CODE once, with no duplicates. Group rows are ignored
        /// here; their keys go into _GroupRowsCollapsed in BeforeSortChange.
        /// </summary>
        private void ultraGrid1_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            if (e.Row.IsGroupByRow)
            {
                return;
            }

            if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) < 0)
            {
                collapseCards.Add(e.Row.Cells["CODE"].Value.ToString());
            }
        }

        private void ultraGrid1_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // While RefreshGrd is set, expansions made by the refresh itself must not erase the
            // saved collapse state.
            if (RefreshGrd)
                return;

            if (e.Row.IsGroupByRow)
            {
                // For a group row, the key is root value, "::" and its own value, matching what
                // the restore code looks up.
                string strCode = GetCollapseCode(e.Row);
                if (_GroupRowsCollapsed.Contains(strCode))
                {
                    _GroupRowsCollapsed.Remove(strCode);
                }
                return;
            }

            if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) >= 0)
                collapseCards.Remove(e.Row.Cells["CODE"].Value.ToString());
        }

        /// <summary>
        /// Sets toolbar tools in the main window from the user's rights and the current row. Tools
        /// that GetButtonToolByName does not find are skipped.
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            Infragistics.Win.UltraWinToolbars.ToolBase tool = null;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit");
            // Only an edit tool that is already enabled is changed, and it ends up both visible
            // and enabled only with the CanEditBlanks right.
            if (tool != null && tool.SharedProps.Enabled)
                tool.SharedProps.Visible = tool.SharedProps.Enabled = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.CanEditBlanks, false);

            // Without the MakePackFromPdf right, each listed document-changing tool that is found
            // is hidden and disabled.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.MakePackFromPdf, false))
            {
                List<string> lstNames = new List<string>() { "add", "addNewDoc", "addPachkaDoc", "copy", "add_rec", "edit_rec", "del_rec",
                "check_doc", "ChangeCLSDoc", "importXMLPCKZVBZDI", "importNBU2GNAU", "importFDMU", "import1DF",
                    "addrowsFromDBFMonthPers", "importUni", "import_kvt","consolidate_mnthPers","edit","move" };
                foreach (string strTool in lstNames)
                {
                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(strTool);
                    if (tool != null)
                        tool.SharedProps.Visible = tool.SharedProps.Enabled = false;
                }
            }
            // Without the EditTemplatesAndOthers right, each listed signing, sending and export
            // tool that is found is hidden and disabled.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.EditTemplatesAndOthers, false))
            {
                foreach (string strTool in new List<string>() { "sign_reestr", "send_reestr", "export", "save_crypt_doc", "exportEmit", "exportKoshtDKU",
                "exportExcel", "exportDKU", "exportDKUQuart","exportKVT_GROUP"})
                {
                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(strTool);
                    if (tool != null)
                        tool.SharedProps.Visible = tool.SharedProps.Enabled = false;
                }
            }


            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("restore_from_trash");
            if (tool != null)
            {
                tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.Reports_BlanksWorkshopEdit, false);
                // Restore is shown by right but enabled only while the grid filter is InTrash.
                tool.SharedProps.Enabled = (CurSttFltr == DocSttFilterVal.InTrash);
            }

            // The workshop-open right sets print visibility only, but sets both visibility and
            // enablement for exportPDF.
            bool bAccPrint = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.Reports_BlanksWorkshopOpen, false);
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("print");
            if (tool != null)
            {
                tool.SharedProps.Visible = bAccPrint;
            }

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("exportPDF");
            if (tool != null)
            {
                tool.SharedProps.Visible = tool.SharedProps.Enabled = bAccPrint;
            }

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del");
            if (tool != null)
            {
                // In the trash view, delete needs the trash-delete right; otherwise it needs the
                // normal delete right.
                if (CurSttFltr == DocSttFilterVal.InTrash)
                {
                    tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.Reports_BlanksWorkshopDeleteTrash, false);
                }
                else
                {
                    tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.Reports_BlanksWorkshopDel, false);
                }
            }

            bool CanReadBlank = false;
            // The READONLYBLNK column may be absent. The flag counts only when the column exists,
            // the value is neither null nor DBNull, and it is greater than 0.
            if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
                CanReadBlank = ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK") && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null &&
                    ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0;
            // A read-only blank disables the listed tools. This block sets nothing back to
            // enabled.
            if (CanReadBlank)
            {
                List<string> lstTools = new List<string>();
                lstTools.Add("del");
                lstTools.Add("print");
                lstTools.Add("copy");
                lstTools.Add("move");
                lstTools.Add("exportAll");
                lstTools.Add("send_reestr");
                foreach (string toolName in lstTools)
                {
                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(toolName);
                    if (tool != null)
                    {
                        tool.SharedProps.Enabled = false;
                    }
                }
            }
        }

        private void ultraGrid1_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // A nonzero _PathSortLock skips all handling, including PatchSort.
            if (_PathSortLock != 0)
                return;

            PatchSort(e);

            if (!RefreshGrd)
            {
                // Outside a refresh, the list is rebuilt with the key of each top-level group-by
                // row, from GetCollapseCode.
                _GroupRowsCollapsed.Clear();
                foreach (UltraGridRow row in ultraGrid1.Rows)
                {
                    if (row.IsGroupByRow)
                    {
                        _GroupRowsCollapsed.Add(GetCollapseCode(row));
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the requested sort with UREAD first; the true argument is the descending flag.
        /// The other columns follow with their own direction and group-by flag. Example: a request
        /// for PERTYPE grouped ascending and NAME descending becomes UREAD descending, then PERTYPE
        /// grouped ascending, then NAME descending.
        /// </summary>
        private void PatchSort(BeforeSortChangeEventArgs e)
        {
            if (_PathSortLock != 0)
                return;

            List<string> lstCodes = new List<string>();
            List<string> lstDesc = new List<string>();
            List<string> lstGroup = new List<string>();
            // UREAD is skipped here, so it is not added twice after being put first.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.SortedColumns)
            {
                if (col.Key != "UREAD")
                {
                    lstCodes.Add(col.Key);
                    if (e.SortedColumns[col.Key].SortIndicator == SortIndicator.Descending)
                        lstDesc.Add(col.Key);
                    if (col.IsGroupByColumn)
                        lstGroup.Add(col.Key);
                }
            }

            e.SortedColumns.Clear();
            e.SortedColumns.Add("UREAD", true);
            foreach (string key in lstCodes)
            {
                e.SortedColumns.Add(key, lstDesc.Contains(key), lstGroup.Contains(key));
            }
        }

        /// <summary>
        /// Joins _GroupRowsCollapsed with ';' like CollapseRows, giving "" for an empty list.
        /// </summary>
        private string CollapseGroupsRows
        {
            get
            {
                StringBuilder strRes = new StringBuilder();
                foreach (string strCode in _GroupRowsCollapsed)
                {
                    strRes.Append((strRes.Length > 0 ? ";" : string.Empty) + strCode);
                }
                return strRes.ToString();
            }
        }

        /// <summary>
        /// Climbs through group-by parents to the topmost group row. A group row with no group
        /// parent returns itself, a data row under groups returns the top group, and a row with no
        /// group parent that is not a group row returns null.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridRow R_GetRootGrpRow(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            if (row.ParentRow != null && row.ParentRow.IsGroupByRow)
            {
                return R_GetRootGrpRow(row.ParentRow);
            }
            else if (row.IsGroupByRow)
            {
                return row;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Builds a group row key as the top group's value, "::", then the row's own value.
        /// Example: group Y under top group X gives "X::Y", and a top group X gives "X::X". Passing
        /// a row that is not a group-by row makes the cast throw.
        /// </summary>
        private string GetCollapseCode(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            string lstCode = ((Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)(row)).Value.ToString();

            return ((Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)(R_GetRootGrpRow(row))).Value.ToString()
                + "::" + lstCode;
        }

        private void RestoreGrpCollapsedRows()
        {
            // Grids with more than 500 rows skip the restore and keep their current expansion.
            if (Grid.Rows.Count <= 500)
            {
                // On the first run, every group row is expanded before saved collapses are
                // applied.
                if (_FirstRun)
                {
                    if (ultraGrid1.Rows.IsGroupByRows)
                    {
                        ultraGrid1.Rows.ExpandAll(true);
                    }
                }
                // Walks only the top-level rows through GetSibling.
                for (UltraGridRow row = ultraGrid1.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First); row != null; row = row.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
                {
                    if (row.IsGroupByRow)
                    {
                        string gCode = GetCollapseCode(row);
                        if (_GroupRowsCollapsed.Contains(gCode))
                        {
                            row.Expanded = false;
                        }
                        else
                        {
                            row.Expanded = true;
                            foreach (string key in _GroupRowsCollapsed)
                            {
                                // Takes the root part of each saved key, before "::". If this
                                // row's key starts with it, the nested group rows are restored;
                                // for example, saved "X::Y" matches top row key "X::X".
                                if (gCode.StartsWith(key.Substring(0, key.IndexOf("::"))))
                                {
                                    R_RestoreChildGrpRows(row.ChildBands[0].Rows);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks child rows depth first. Nested group rows are expanded unless their key is in
        /// _GroupRowsCollapsed, and data rows are always expanded.
        /// </summary>
        private void R_RestoreChildGrpRows(RowsCollection childColl)
        {
            foreach (UltraGridRow child in childColl)
            {
                if (child.HasChild() && child.ChildBands.FirstRow.IsGroupByRow)
                {
                    R_RestoreChildGrpRows(child.ChildBands[0].Rows);
                }

                if (child.IsGroupByRow)
                {
                    child.Expanded = !_GroupRowsCollapsed.Contains(GetCollapseCode(child));
                }
                else
                {
                    child.Expanded = true;
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
