/*
 * Handles actions in the document register grid: commands from the properties panel, toolbar
 * commands (create, open, delete, trash, copy, paper print requests, group receipts), and grid
 * mouse and keyboard events. Commands work on the selected rows through GetDocInfoList, mostly
 * pass the work to the PDRstUtils helpers, and then reload the grid with ShowDocs or RefreshView.
 * The counters _LockRebuildProps, _LockUpdateProps and _RefreshTryingLock are raised around nested
 * work and lowered in finally blocks. Selection handlers keep the selected rows in selRowsLst so
 * that the mouse-move handler can tell when the cursor is over a row whose own tooltip already
 * shows the column sums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json.Linq;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData.V2;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using EvreTix.VALRERELDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using RTFView = EvreTix.RTFDoc.RTFView;

namespace ZvitDocFlowGUI.Rst.V2
{
    #region Rst

    //V2
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        #region PropsTabViewer_EndContentBuild
        /// <summary>
        /// Runs after the properties panel builds its content. It may reload the previous row and
        /// the grid, and for a document loaded from the archive it names the protocol file.
        /// </summary>
        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // Guards against re-entry: refreshing rows and the grid below can trigger another
            // content build while this one is still running.
            if (_LockRebuildProps > 0)
                return;
            try
            {
                _LockRebuildProps++;
                // Once every panel item has been read, the previous row is re-read from the server
                // and the grid reloads its data. The flag is then cleared so this happens once per
                // read cycle.
                if (_PropsTabViewer.AllItemsHaveRead)
                {
                    if (_PrevRow != null)
                        RefreshRecord(_PrevRow);
                    _PropsTabViewer.AllItemsHaveRead = false;
                    ugDocs.Rows.Refresh(RefreshRow.ReloadData);
                }
                if (_CurPropsDoc != null && _CurPropsDoc.FormCode == 0)  //запис завантажено с архіва
                {
                    // The first protocol record with status Approve or 186 is the one that decides
                    // the result; the loop never goes past it.
                    foreach (ProtoItemData rec in e.ProtoData)
                    {
                      if (rec.Status == DocSendStt.Approve || (int)rec.Status == 186)  //Подписан
                      {
                        ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = _CurPropsDoc.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;

                        // With no template dataset there is no OUTID to use, so the loop stops and
                        // no file name is set.
                        if (tmpl == null || (object)tmpl.TmplDS == null)
                        {
                          break;
                        }

                        if (tmpl.TmplDS.RDCARD.Count == 0)
                        {
                          return;
                        }

                        // The file name comes from OUTID of the first RDCARD row, so OUTID 123
                        // gives 123.XML.
                        string docId = tmpl.TmplDS.RDCARD[0]["OUTID"].ToString();

                        if (string.IsNullOrEmpty(docId))
                        {
                          break;
                        }
                        rec.FileName = docId + ".XML";
                        return;
                      }
                    }
                }
            }
            finally
            {
                _LockRebuildProps--;
            }
        }
        #endregion

        #region RefreshRecord
        /// <summary>
        /// Re-reads one register row by CODE and IDORG with the current filter conditions; an empty
        /// result means the document no longer matches, so that row is deleted.
        /// </summary>
        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                // Fetches the document again using the grid's current filter conditions. That is
                // how a row that no longer passes the filter comes back with zero rows.
                DataTable tbl = MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(Convert.ToInt64(row["CODE"]),
                  Convert.ToInt64(row["IDORG"]), Globals.UserID, GalsaRixTypes.Rst, new ConditionsCollection(ParamsControl.Conditions)).DS.Tables["GALSARIX"];
                if (tbl.Rows.Count == 0)
                    row.Delete();
                else
                {   // не повинно бути одночасного оновлення з подібним запитом
                    DataRow pr = tbl.Rows[0];
                    // Copies values by column position and skips read-only columns, so the fetched
                    // table must have the same column order as the grid table. Any exception is
                    // swallowed and the row keeps its old values.
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                        if (!row.Table.Columns[i].ReadOnly)
                            row[row.Table.Columns[i]] = pr[pr.Table.Columns[i]];
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region PropsTabViewer_Action
        /// <summary>
        /// Runs a command from the properties panel on the current document. The order is: lock
        /// check, rights check, OS check, standard data-source action, the extra Check handling,
        /// then a grid refresh.
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
          ZDocumentImplData fDoc = _CurPropsDoc;
          if (fDoc == null)
          {
            return;
          }
          long iCard = fDoc.FCardCode;

          #region Проверить блокировки, ЕСЛИ она есть - отменить действие
          List<BlockedDocInfo> bl = new List<BlockedDocInfo>();
          // If the document is locked for this action, nothing happens. CurRow supplies code,
          // number and name for the lock message, and an empty string stands in for a null DOCNUM.
          if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(CurRow.CODE, CurRow.IsDOCNUMNull() ? string.Empty : CurRow.DOCNUM, CurRow["DOCNAME"].ToString(), e.Name, ref bl, true))
              return;
          #endregion

          // A read-only template is passed to most rights checks. The Open and Edit checks pass
          // false instead.
          bool readonlyTmpl = CurRow.READONLYTMPL != 0;
          // Raised for the whole action and lowered in finally, so early returns also release it.
          _RefreshTryingLock++;
          try
          {
              RTFDocRoute route = (RTFDocRoute)CurRow.ROUTE;

            #region sendKvtAgain
            // Resending the receipt skips the rights checks. _LockUpdateProps stays raised during
            // the send, and the panel is redrawn once after it is lowered.
            if (e.Name == "sendKvtAgain")
            {
              try
              {
                _LockUpdateProps++;
                EvreTix.RTFDoc.PDRstUtils.SendKvtAgain(new List<long>() { iCard });
              }
              finally
              {
                _LockUpdateProps--;
              }
              UpdatePropsPanel();
              return;
            }
            #endregion

            #region check rights

            // Stays null for action names not listed below, so those actions are not blocked here.
            // For example, Print on a read-only template checks the Print setting with
            // readonlyTmpl true.
            bool? isAccessible = null;

            switch (e.Name)
            {
              case "Open":
              case "Edit":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.IDDocList, AccessSettings, true, false);
                break;
              case "SendDocForTheFirstSignHref":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.SendToAuthHrefFromDocList, AccessSettings, true, readonlyTmpl);
                break;
              case "Send":
              case "SendAgain":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.Send, AccessSettings, true, readonlyTmpl);
                break;
              case "Copy":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.Copy, AccessSettings, true, readonlyTmpl);
                break;
              case "Print":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.Print, AccessSettings, true, readonlyTmpl);
                break;
              case "MoveToTrash":
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.MoveToTrash, AccessSettings, true, readonlyTmpl);
                // For MoveToTrash the stored exchange document id is cleared as soon as the right
                // is granted, before the standard action below runs.
                if (isAccessible.GetValueOrDefault())
                {
                  ObjHelper.GetReps.SaveExchangeDocId(string.Empty, fDoc.FCardCode);
                }
                break;
            }
            if (isAccessible.HasValue && !isAccessible.Value)
              return;
            #endregion

            #region Проверить совместимость по версиям UPS.MelviliaExtV2.dll
            if (VALRERELDocHelper.IsWindows2000())
              return;
            #endregion

            #region Пробуем выполнить стандартные действия датасорса
            // The manager performs the standard data-source action for this card. It is disposed
            // right after, before the grid is refreshed.
            using (RtfRstManager mgr = new RtfRstManager(iCard, _PropsTabViewer, RTFDocPart.Rst, false, ZvitInterface.SubSystems.PD_Rst))
            {
              mgr._PropsTabViewer_Action(sender, e);
            }
            #endregion

            #region Проверка
            // Check is handled after the standard action. Outgoing documents use the Check right
            // and all other routes use CheckInDoc; the info_in_check_proto toolbar state decides
            // whether extra info goes into the protocol.
            if (e.Name == "Check")
            {
              if (route == RTFDocRoute.OutDocs)
              {
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.Check, AccessSettings, true, readonlyTmpl);
              }
              else
              {
                isAccessible = PDRstUtils.IsUserAccessible(SettingsType.CheckInDoc, AccessSettings, true, readonlyTmpl);
              }

              if (isAccessible.Value)
              {
                Infragistics.Win.UltraWinToolbars.StateButtonTool info = Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                EvreTix.RTFDoc.PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), info != null && info.Checked);

                e.Perfomed = true;
              }
              return;
            }
            #endregion

            SDoc dt = ObjHelper.GetRtfDoc.GetSDocType(iCard);
            // Creating a waybill, checking, or acting on a SignForDoc type reloads the whole list.
            // Any other action only refreshes the view and the menu.
            if (e.Name == ((DocActions)DocActions.UCDFDocsRst_CreateNakl).ToString() || e.Name == ((DocActions)DocActions.UCDFDocsRst_Check).ToString() || dt == SDoc.SignForDoc) //Виставити накладну або електронну довіреність
              ShowDocs();
            else
            {
              RefreshView();
              UpdateMenu();
            }

            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
          }
          finally
          {
            _RefreshTryingLock--;
          }
        }
        #endregion

        #region Navigation
        #region addprnew_Execute
        /// <summary>
        /// Creates a new register document. When a card code above 0 comes back, the code is
        /// remembered and _DelayUpdating is set.
        /// </summary>
        private void addprnew_Execute(ToolBase t)
        {
            long lCardCode = 0;
            PDRstUtils.add_ExecuteEx(out lCardCode, RTFDocPart.Rst, AccessSettings, null, ZvitInterface.SubSystems.PD_Rst);
            if (lCardCode > 0)
            {
                _PrevOpenedCardCode = lCardCode;
                _DelayUpdating = true;
            }
        }
        #endregion

        #region addeverydoc_Execute
        private void addeverydoc_Execute(ToolBase t)
        {
            // Sets up a MULTIDOC document for the current firm and user, with a generated GUID.
            RTFDocCrtParam par = new RTFDocCrtParam
            {
                CharCode = "MULTIDOC",
                GlobalEdrpou = "311131113",
                CrtUserId = Globals.UserID,
                GenGUID = true,
                OrgEDRPOU = Globals.CurrentFirmEDRPOU,
                IDOrg = Globals.CurrentFirm,
            };
            long id = ObjHelper.GetRtfDoc.CreateRTFDocument(par, true);
            // An id below 1 means the template could not be created, so no appendix is added and
            // nothing opens.
            if (id < 1)
            {
                MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string tt;
            ZvitShared.Helpers.PDAppendixHelper.AddAppendix(id, Globals.CurrentFirm, out tt, true, -1);
            PDRstUtils.OpenDocView(id, false, true, par.CharCode, Globals.CurrentFirmResolved, false, true, SubSystems.PD_Rst);
        }
        #endregion
        #endregion


        #region Actions

        #region edit_Execute
        /// <summary>
        /// Opens the selected documents for editing, one window each, up to
        /// SIMULTANEOUSLY_OPENING_DOCS_MAX at a time. Above that limit a warning is shown and
        /// nothing opens.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
          List<ZvitData.V2.DFDocsDS.GALSARIXRow> list = GetDocInfoListRst<ZvitData.V2.DFDocsDS.GALSARIXRow>();

          if (list == null || list.Count == 0)
            return;

          if (list.Count > SIMULTANEOUSLY_OPENING_DOCS_MAX)
          {
            MsgBox.Show(string.Format(DFResource.ManyDocsOpen, list.Count, SIMULTANEOUSLY_OPENING_DOCS_MAX), 
              MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }

          // n counts from 1, so only the last document gets true as the final flag. With three
          // documents the flags are false, false, true.
          int n = 1;
            foreach (var rec in list)
            {
                // A null or DBNull ISARCHIVE counts as not archived, so the row opens in the
                // normal editor.
                if (rec[ISARCHIVE] != null && rec[ISARCHIVE] != DBNull.Value ? Convert.ToBoolean(rec[ISARCHIVE]) : false)
                    OpenDocViewFromArchive(rec.CODE, rec.ISCARD != 0, rec["CHARCODE"].ToString(), (RTFDocRoute)rec.ROUTE, n == list.Count);
                else
                   PDRstUtils.edit_Execute(rec.CODE, rec["SDOCTYPE"], RTFDocPart.Rst, AccessSettings, rec["CHARCODE"].ToString(), n==list.Count);
                n++;
            }
        }
        #endregion

        #region del_Execute
        /// <summary>
        /// Deletes the selected documents. Before deleting, it cuts parent links so that linked
        /// documents are not left pointing at them, and puts those links back if the delete fails.
        /// </summary>
        public void del_Execute(ToolBase t)
        {
            bool res = false;
            List<Action> restoreLinks = new List<Action>();

            foreach (PDRstUtils.DocInfo rec in GetDocInfoList())
            {
                // A top-level document (its parent is 0) detaches every linked child. A document
                // that has a parent is detached from that parent instead.
                if (ObjHelper.GetReps.GetIDParentByCardCode(rec.CardCode) == 0)
                {
                    List<long> codes = new List<long>();
                    codes.Add(rec.CardCode);
                    foreach (ZvitData.RTFDocDS.RDLINKSRSTRow r in ObjHelper.GetRTFs.GetLinkedDocsRst(codes, Globals.MainAndChildOrgCodes, 15000, 0, true))
                    {
                        // The code and the old parent are copied into locals so each restore
                        // lambda holds its own values, not the loop variable.
                        var childCode = r.CODE;
                        var oldChildParent = ObjHelper.GetReps.GetIDParentByCardCode(childCode);
                        // A child without a parent (0) gets its NULL back, not 0.
                        restoreLinks.Add(() => ObjHelper.GetReps.SetIdParentByCardCode(childCode, oldChildParent == 0 ? (long?)null : oldChildParent));
                        ObjHelper.GetReps.SetIdParentByCardCode(r.CODE, null);
                    }
                }
                else
                {
                    var cardCode = rec.CardCode;
                    var oldParent = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                    // The old parent is restored as read, including 0.
                    restoreLinks.Add(() => ObjHelper.GetReps.SetIdParentByCardCode(cardCode, oldParent));
                    ObjHelper.GetReps.SetIdParentByCardCode(rec.CardCode, null);
                }
            }

            // res starts false, so anything that leaves it unset is treated as a failed delete and
            // the links are restored.
            Utils.RunInThread(new ThreadStart(() => { res = PDRstUtils.del_Execute(GetDocInfoList(), AccessSettings); }));
            if (!res)
            {
                // The links cut above are put back when the documents stay.
                foreach (Action restore in restoreLinks)
                    restore();
                return;
            }

            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.ReloadData, true);
        }
        #endregion

        #region restore_from_trash_Execute
        public void restore_from_trash_Execute(ToolBase tool)
        {
            OnTrashActionExecute(false);
        }

        /// <summary>
        /// Runs a trash action on the selected documents; false means restore from trash. On
        /// success the whole list is reloaded, otherwise only the view is refreshed.
        /// </summary>
        private void OnTrashActionExecute(bool inTrash)
        {
            PDRstUtils.DocInfoList docsInfo=GetDocInfoList();
            bool res = false;
            Utils.RunInThread(new ThreadStart(() => { res = PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true); }));
            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.ReloadData, true);
            }
            else
                RefreshView();
        }
        #endregion

        #region copy_Execute
        /// <summary>
        /// Copies the selected documents and opens the result. cardCode starts at -1 and is only
        /// above 0 when the copy returned a card to open in the RTF view.
        /// </summary>
        public void copy_Execute(ToolBase t)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            if (docsInfo.Count == 0)
                return;
            long cardCode = -1;
            List<ZDocumentImplData> lstDocs = null;
            Utils.RunInThread(new ThreadStart(() => { lstDocs = PDRstUtils.copy_Execute(RTFDocPart.Rst, docsInfo, AccessSettings, true, out cardCode); }));
            // In the RTF-view case the copied documents that came back are closed after the view
            // starts. Otherwise each copy opens in the 1C-specific or the general editor,
            // depending on Is1C.
            if (cardCode > 0 && !VALRERELDocHelper.IsWindows2000())
            {
                RTFView.UCDoc.Run(new RTFView.UCDocRunParams { CardCode = cardCode, RtfPartMode = RTFDocPart.Rst });
                _DelayUpdating = true;
                if (lstDocs != null)
                    foreach (var rec in lstDocs)
                        ObjHelper.GetReps.CloseDocument(rec.FCardCode);
            }
            else if (lstDocs != null)
            {
              foreach (var rec in lstDocs)
              {
                if (Is1C)
                  UCDocMain.OpenDocView(rec, new OutNaklEditParams(), ZvitInterface.SubSystems.PD);
                else
                  UCDocMain2.OpenDocView(rec, new OutNaklEditParams(), ZvitInterface.SubSystems.PD);
              }
              _DelayUpdating = true;
            }
        }
        #endregion

        #region query_paper_Execute
        /// <summary>
        /// Sends a request for paper copies of the selected documents. FBO outgoing and incoming
        /// types go in the XML code list and all other types in the plain list.
        /// </summary>
        void query_paper_Execute(ToolBase tool)
        {
            PDRstUtils.DocInfoList docsInfo=GetDocInfoList();
            if (docsInfo == null || docsInfo.Count == 0)
                return;

            List<long> codes = new List<long>();
            List<long> xml_codes = new List<long>();
            foreach (PDRstUtils.DocInfo di in docsInfo)
            {
                if (di.SDocType == (int)SDoc.FBOOutDoc || di.SDocType == (int)SDoc.FBOInDoc)
                    xml_codes.Add(di.CardCode);
                else
                    codes.Add(di.CardCode);
            }
            if (codes.Count > 0 || xml_codes.Count > 0)
                new ZvitShared.Helpers.PrintQuerySender(Globals.Ctx, codes, xml_codes).SendQuery(false);
        }
        #endregion

        #region sendkvtgrp_Execute
        /// <summary>
        /// Sends receipts for a group of selected documents. If signer checking is on and more than
        /// one document is selected, all of them must share one responsible person.
        /// </summary>
        void sendkvtgrp_Execute(ToolBase tool)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            if (docsInfo != null && docsInfo.Count > 0)
            {
                if (Globals.RTFCheckSigner && docsInfo.Count > 1)
                {
                    bool isFirst = true;
                    string pidp = string.Empty;
                    // Documents with an empty SIDE_OTV_FIO are skipped, and the first non-empty
                    // value is the one the rest are compared with. For values X, empty, Y the
                    // warning is shown and nothing is sent.
                    foreach (var di in docsInfo)
                    {
                        using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(di.CardCode, false))
                        {
                            VisualDocument vdoc = doc.GetDocumentInstance();
                            if (string.IsNullOrEmpty(vdoc.GetField("SIDE_OTV_FIO", false)))
                                continue;
                            if (isFirst)
                            {
                                pidp = vdoc.GetValue("SIDE_OTV_FIO").ToString();
                                isFirst = false;
                            }
                            else if (vdoc.GetValue("SIDE_OTV_FIO").ToString() != pidp)
                            {
                                MsgBox.Show("Необхідно обрати документи з однаковою відповідальною особою.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
                // The list reloads only when SendRplGrp reports success.
                if (PDRstUtils.SendRplGrp(docsInfo, true))
                    ShowDocs();
            }
        }
        #endregion
        #region sendkvtgrp_reject_Execute
        /// <summary>
        /// Sends rejection receipts for the selection, then reloads the list whatever the result.
        /// </summary>
        void sendkvtgrp_reject_Execute(ToolBase tool)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            if (docsInfo != null && docsInfo.Count > 0)
            {
                PDRstUtils.SendRplGrp(docsInfo, false);
                ShowDocs();
            }
        }
        #endregion

        #endregion

        #region Control
        private void bntShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }
        #endregion

        #region UGDocs_DoubleClickCell
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double click on the filter row is for filtering and does not open a document.
            if (e.Cell.IsFilterRowCell)
                return;
            bool isCard;
            long code;
            string charcode;
            RTFDocRoute route;
            bool isArchive;
            MailAddrType progArchType;
            long partnerEDRPOUType;

            // Archived documents open through the archive viewer with the final flag set. All
            // others open through OpenDocView.
            if (GetCurDocRecInfo(out isCard, out code, out charcode, out route, out isArchive, out progArchType, out partnerEDRPOUType))
            {
                if (!isArchive)
                    OpenDocView(code, isCard, false, charcode, route, partnerEDRPOUType);
                else
                    OpenDocViewFromArchive(code, isCard, charcode, route, true);
            }
        }
        #endregion

        #region Overriden Events

        /// <summary>
        /// Hit-tests the grid at a client point and returns the row that owns the element found
        /// there. Returns null when there is no element at the point; if an exception is thrown, it
        /// returns whatever was found before the exception.
        /// </summary>
        public static  UltraGridRow GetRowAtPoint(Point aPoint,UltraGrid grid)
        {
            UIElement desiredElement = null;
            UltraGridRow gridRow=null;
            
            try
            {
                desiredElement = grid.DisplayLayout.UIElement.ElementFromPoint(aPoint);
                if (desiredElement == null)
                    return null;

                gridRow = (UltraGridRow)desiredElement.GetContext(typeof(UltraGridRow));

            }
            catch (Exception e) { }

            return gridRow;
        }


        /// <summary>
        /// When selection sums are turned on, adds the numeric columns over the selected rows and
        /// shows the totals as a tooltip. Old row tooltips are cleared first so that rows no longer
        /// selected do not keep stale sums.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (_ShowRVSDocsSelSums && m_UGDocsToolTip != null)
            {
                m_UGDocsToolTip.Hide();
                m_UGDocsToolTip.ToolTipText = null;
                Selected selRows = UGDocs.Selected;
                SelectedCellsCollection selCells = selRows.Cells != null && selRows.Cells.Count > 1 ? selRows.Cells : null;
                SelectedRowsCollection selCRows = selRows.Rows != null && selRows.Rows.Count > 1 ? selRows.Rows : null;
                
                foreach (UltraGridRow row in selRowsLst)
                {
                    row.ToolTipText = null;
                }
                selRowsLst.Clear();

                // One selected row or one selected cell gives no sum.
                if (selCells == null && selCRows == null)
                    return;

                if (selCRows != null)
                {
                    foreach (UltraGridRow row in selRows.Rows)
                    {
                        selRowsLst.Add(row);
                    }
                }
                // When only cells are selected, the distinct rows that own them are used. Two
                // cells in the same row give one row, so there is no sum.
                if (selRowsLst.Count == 0 && selCells != null)
                {
                    foreach (UltraGridCell cell in selCells)
                    {
                        if (!selRowsLst.Contains(cell.Row))
                        {
                            selRowsLst.Add(cell.Row);
                        }
                    }
                }

              int clmnIndex = -1;
              Dictionary<string, decimal> sumsDict = new Dictionary<string, decimal>();
              long cRows = 0; //количество строк в SelectedRowsCollection
              if (selRowsLst != null && selRowsLst.Count > 1)
              {
                try
                {
                  foreach (UltraGridRow row in selRowsLst)
                  {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                      // Only decimal and double values are added, keyed by column caption. Two
                      // rows with 100.50 and 20 in the same column give that caption = 120.50.
                      if (cell.Value is decimal || cell.Value is double)
                      {
                        clmnIndex = UGDocs.DisplayLayout.Bands[0].Columns.IndexOf(cell.Column.ToString());
                        if (clmnIndex >= 0)
                        {
                          string key = UGDocs.DisplayLayout.Bands[0].Columns[clmnIndex].Header.Caption;
                          if (key != null)
                            sumsDict[key] = (sumsDict.ContainsKey(key) ? sumsDict[key] : 0) + Convert.ToDecimal(cell.Value);
                        }
                      }
                    }
                    cRows++;
                  }
                }
                catch (Exception ex) { }
              }

              if (sumsDict.Count > 0)
                {
                    StringBuilder sbToolTip = new StringBuilder();
                    sbToolTip.Append("Суми по виділеним рядкам:");
                    foreach (KeyValuePair<string, decimal> pair in sumsDict) 
                    {
                        sbToolTip.Append(string.Format("\n{0} = {1}", pair.Key, pair.Value)); 
                    }
                    // Each selected row carries the sums as its own tooltip. The floating tooltip
                    // is shown only when the mouse is not already over one of those rows.
                    UltraGridRow rowOfMouse=GetRowAtPoint(UGDocs.PointToClient(Control.MousePosition), UGDocs);
                    bool mouseOnRow = false;
                    foreach (UltraGridRow row in selRowsLst)
                    {
                        row.ToolTipText = sbToolTip.ToString();
                        if(rowOfMouse!=null && row==rowOfMouse)
                            mouseOnRow=true;
                    }

                    if (!mouseOnRow)
                    {
                        m_UGDocsToolTip.ToolTipText = sbToolTip.ToString();
                        m_UGDocsToolTip.Show();
                    }

                    {//для того, чтобы сработало MouseMove
                        Point currpos = new Point(Control.MousePosition.X + 1, Control.MousePosition.Y - 1);
                        Point tmpmousepos = Cursor.Position;
                        Cursor.Position = currpos;
                        Cursor.Position = tmpmousepos;
                    }
             }
            }
        }

        /// <summary>
        /// Hides the floating sums tooltip once the mouse moves onto a selected row, where that
        /// row's own tooltip shows the same text.
        /// </summary>
        protected override void UGDocs_MouseMove(object sender, MouseEventArgs e)
        {
            if (_ShowRVSDocsSelSums && m_UGDocsToolTip != null)
            {
                UltraGridRow rowOfMouse = GetRowAtPoint(UGDocs.PointToClient(Control.MousePosition), UGDocs);
                foreach (UltraGridRow row2 in selRowsLst)
                {
                    if (rowOfMouse != null && row2 == rowOfMouse)
                    {
                        m_UGDocsToolTip.ToolTipText = null;
                        m_UGDocsToolTip.Hide();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the first row of the given table with default filter values. The table must
        /// already have a row; AcceptChanges leaves that row unmodified.
        /// </summary>
        public void FillFilter(DataTable emptyTbl)
        {
            DataRow r = emptyTbl.Rows[0];
            r["DOCTYPE"] = (int)-15;
            r["PERFROM"] = r["PERTO"] = DateTime.MinValue.ToString("dd.MM.yyyy");
            r["PARTNEREDRPOU"] = string.Empty;
            r["PARTNERDEPT"] = string.Empty;
            r["ROUTE"] = (int)-15;
            r["SUBROUTE"] = (int)-15;
            emptyTbl.AcceptChanges();
        }

        /// <summary>
        /// Always throws, so callers cannot apply a filter dictionary to this tab.
        /// </summary>
        public void ApplyFilter(Dictionary<string, string> filtdict)
        {
            throw new InvalidOperationException("Operation excluded");
        }

        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // While the filter row is visible, keys go to the filter and are not handled here.
            if (!((UltraGridRow)ugDocs.Rows.FilterRow).Hidden)
                return;

            // Enter is marked handled and opens the current document the same way a double click
            // does.
            if (e.KeyCode == Keys.Return) //открывается по 'Enter' так как DXDocsDataSource
            {
                e.Handled = true;
                bool isCard;
                long code;
                string charcode;
                RTFDocRoute route;
                bool isArchive;
                MailAddrType progArchType;
                long partnerEDRPOUType;

                if (GetCurDocRecInfo(out isCard, out code, out charcode, out route, out isArchive, out progArchType, out partnerEDRPOUType))
                {
                    if (!isArchive)
                        OpenDocView(code, isCard, false, charcode, route, partnerEDRPOUType);
                    else
                        OpenDocViewFromArchive(code, isCard, charcode, route, true);
                }
                return;
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                // Turning Enabled off and then on restarts the delay timer after Ctrl+A selects
                // all rows.
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }

            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reports this tab as part of the PD_Rst subsystem, the same value the commands above pass
        /// to the helpers.
        /// </summary>
        public override SubSystems GetSubSystem()
        {
            return ZvitInterface.SubSystems.PD_Rst;
        }

        /// <summary>
        /// Always true for this tab.
        /// </summary>
        public bool UsedFRTmpl()
        {
            return true;
        }

        /// <summary>
        /// Hides the waybill switch info panel.
        /// </summary>
        private void ubCloseNaklInfo_Click(object sender, EventArgs e)
        {
            upNaklSwitchInfo.Visible = false;
        }
        #endregion
    }
    #endregion
}
