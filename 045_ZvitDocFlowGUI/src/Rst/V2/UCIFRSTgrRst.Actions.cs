/*
 * Runs the document actions for the package grid. PropsTabViewer_Action takes an action name from
 * the properties panel, applies the blocking and access checks and passes it to ProcessAction.
 * ProcessAction either hands the action to another handler or changes the sign state of the
 * package. To do that it opens the package hidden, then releases and closes it and copies its send
 * status to the child documents. copy_Execute copies the selected rows on a worker thread, checks
 * the copy against its parent, saves it and opens it. The three send handlers take the package
 * row, fill in the recipient code and call PDRstUtils.SendPartner. They share _LockRefresh,
 * _PrevOpenedCardCode and _DelayUpdating with the rest of the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.Ifrs;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared;
using ZvitShared.Client;
using TreeNode = Infragistics.Win.UltraWinTree.UltraTreeNode;
using static MELVILIA.Config.MELVILIAEnvironment;
using Array = System.Array;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// The user control interface rst grid for consumption
    /// </summary>
    /// <remarks>
    /// UCIFRSTgrRst будет использоваться для разных Типов "Моих документов" - "Мої відправлені документи", "Повідомлення від МДПС", "Пакети фінансової звітності"
    /// Для разных типов "Моих документов" нужны разные наборы кнопок в тулбаре (соответсвенно и разные обработчики этих кнопок) и другая логика,
    /// но основные элементы (грид с документами), обработчики общих кнопок (Открыть, Удалить и тд) должны остаться.
    /// </remarks>
    /// 
    public partial class UCIFRSTgrRst : UCRstBase
    {
        /// <summary>
        /// "Open" is handled before anything else, so it needs no READONLYTMPL value, blocking
        /// check or lock. Any other name must parse as a DocActions member. If it does not,
        /// Enum.Parse throws inside the try block, so the finally still lowers the lock counter.
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            if (e.Name == "Open")
            {
                e.Perfomed = true;
                edit_Execute(null);
                return;
            }

            // CurRow must be set and hold a numeric READONLYTMPL value, and any nonzero value
            // counts as a read-only template. The flag is passed to every access check below
            // except Edit, which always passes false.
            bool readonlyTmpl = Convert.ToInt16(CurRow["READONLYTMPL"]) != 0;

            // The counter stays raised for the whole action. The finally lowers it again on every
            // exit path, including the early returns and exceptions.
            _RefreshTryingLock++;
            try
            {
                DocActions docAction = (DocActions)Enum.Parse(typeof(DocActions), e.Name);

                List<BlockedDocInfo> blockedDocsInfo = new List<BlockedDocInfo>();
                string docName = CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString() : null;
                // CancelSign skips the blocking check. For every other action, a true result from
                // CheckForBlocking means the document is blocked, and the handler stops before any
                // access check.
                if (docAction != DocActions.CancelSign && PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, docName, e.Name, ref blockedDocsInfo, true))
                    return;

                // An action that is not listed in the switch leaves access null, which means no
                // check. Only an explicit false from IsUserAccessible cancels the action.
                bool? access = null;
                switch (e.Name)
                {
                    case "Open":
                    case "Edit":
                        access = PDRstUtils.IsUserAccessible(SettingsType.EditDoc, AccessSettings, true, false);
                        break;
                    case "Send":
                    case "SendAgain":
                        access = PDRstUtils.IsUserAccessible(SettingsType.SendDoc, AccessSettings, true, readonlyTmpl);
                        break;
                    case "Copy":
                        access = PDRstUtils.IsUserAccessible(SettingsType.CreateCopy, AccessSettings, true, readonlyTmpl);
                        break;
                    case "Print":
                        access = PDRstUtils.IsUserAccessible(SettingsType.PrintForm, AccessSettings, true, readonlyTmpl);
                        break;
                    case "MoveToTrash":
                        access = PDRstUtils.IsUserAccessible(SettingsType.DelProject, AccessSettings, true, readonlyTmpl);
                        break;
                }

                if (access != null && !access.Value)
                    return;

                ProcessAction(docAction);

                // Moving a document to open documents or to the trash changes which list it
                // belongs to. The whole list is therefore reloaded with ShowDocs instead of only
                // refreshing the current view and menu.
                if (e.Name == DocActions.MoveToOpenDocs.ToString() ||
                    e.Name == DocActions.MoveToTrash.ToString()) 
                {
                    ShowDocs();
                    return;
                }

                RefreshView();
                UpdateMenu();
            }
            finally
            {
                _RefreshTryingLock--;
            }
        }

        /// <summary>
        /// Short form used by the panel. It forces no state, and queryDeleteFromDocSign is passed
        /// as false instead of the default true.
        /// </summary>
        private void ProcessAction(DocActions action)
        {
            ProcessAction(action, DocState.None, false);
        }

        /// <summary>
        /// When setNewStForSign is not None, it overrides the state that would be chosen from the
        /// action. Only Sign, SignAP, CancelSign or a forced state reach the code that opens the
        /// document. Every other action either calls its own handler or returns without doing
        /// anything.
        /// </summary>
        private void ProcessAction(DocActions action, DocState setNewStForSign, bool queryDeleteFromDocSign = true, bool forseSetNoSignState = false)
        {
            if (_CurPropsDoc == null)
                return;

            GetObject<IReps>();

            DocState NewState;

            // Work is always done on the package. For example, a child card 105 whose parent is
            // 100 is handled as card 100, and a result of zero or less keeps the card's own code.
            long cardCode = _CurPropsDoc.FCardCode;
            long parentCode = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
            if (parentCode > 0)
                cardCode = parentCode;

            if (setNewStForSign != DocState.None)
                NewState = setNewStForSign;
            else
            {
                switch (action)
                {
                    case DocActions.Sign:
                    case DocActions.SignAP:
                        NewState = DocState.Signed;
                        break;
                    case DocActions.CancelSign:
                        // CancelSign first asks about removing existing XBRL. If that is declined,
                        // the method returns and nothing is changed.
                        if (!IsXBRLExistPromtToDel(false))
                            return;

                        // A consolidated package has its send status reset to 0 on the package, on
                        // its children and on the cached properties object before it goes back to
                        // Prepared.
                        if (_CurPropsDoc.FDocSendStt == DocSendStt.Consolidated)
                        {
                            ObjHelper.GetReps.SaveDocSTT(cardCode, 0);
                            ObjHelper.GetReps.SavePackChildDocSTT(cardCode, 0);
                            _CurPropsDoc.FDocSendStt = 0;
                        }
                        NewState = DocState.Prepared;
                        break;

                    case DocActions.SendByEdoc:
                    case DocActions.SendAgainByEdoc:
                        send_reestr_Execute(null);
                        return;
                    case DocActions.Check:
                        check_doc_Execute(null);
                        return;
                    case DocActions.GetEdoc:
                        ZvitClientInterface.Utils.GetMailer().Receive(false);
                        return;
                    case DocActions.Send:
                    case DocActions.Edit:
                    case DocActions.Delete:
                        return;
                    // Copy makes a new copy of the selected packages and opens it.
                    case DocActions.Copy:
                        copy_Execute(null);
                        return;
                    case DocActions.Print:
                    case DocActions.SendAgain:
                        return;
                    default:
                        return;
                }
            }

            // The package is opened with the true flag, and a null result means it could not be
            // opened. The using block disposes the data after the finally has released and closed
            // it.
            using (ZDocumentImplData doc_data = ObjHelper.GetReps.OpenDocument(cardCode, true))
            {
                if (doc_data == null)
                    return;

                try
                {

                    // The document control is created in hidden mode only so that its state-change
                    // methods can run. It is disposed as soon as the switch ends.
                    using (UCDocMain2 uc_doc = new UCDocMain2(doc_data, GetSubSystem(), DocOpenMode.Hidden))
                    {
                        switch (NewState)
                        {
                            case DocState.Prepared:
                                // If the document has signatures, the user must confirm that they
                                // will be removed. Answering No leaves the state unchanged, but
                                // the finally below still releases and closes the document.
                                if (uc_doc.CurDoc.Doc.FDocSignData != null && MsgBox.Show("Для редагування документа необхідно зняти підписи." + Environment.NewLine + "Продовжити?", System.Windows.Forms.MessageBoxButtons.YesNo) !=
                                    System.Windows.Forms.DialogResult.Yes)
                                    return;
                                uc_doc.CurDoc.SetDocPreparedEx(queryDeleteFromDocSign, forseSetNoSignState);
                                break;
                            case DocState.Signed:
                                uc_doc.CurDoc.SetDocSigned();
                                break;
                            case DocState.SentToReceiver:
                                uc_doc.CurDoc.SetDocSentCorp();
                                break;
                        }
                    }

                }
                finally
                {
                	// The cleanup always runs. In network mode the document's resource is released
                	// if it still exists, and then the document is closed. Last, the package's
                	// current send status is written to its child documents so that they match the
                	// new state.
                	if (doc_data != null &&
                	    ResourceLifeTimeManager.IsNetRealization &&
                		ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(
                		doc_data.DocResourceID))
                		ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc_data.DocResourceID);

                    ObjHelper.GetReps.CloseDocument(doc_data.FCardCode);
                    int rstSttAdd = ObjHelper.GetReps.GetDocSendStt(cardCode);
                    ObjHelper.GetReps.SavePackChildDocSTT(cardCode, (DocSendStt)rstSttAdd);
                }

                // The view is refreshed only after the document is closed and the statuses are
                // saved, so the grid reads the updated values.
                RefreshView();
            }
        }

        /// <summary>
        /// Makes one copy from all selected rows, then validates, saves and opens it. ErPrGr stays
        /// -1 and is saved as the copy's control sum.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            int ErPrGr = -1;

            IProtect protect = GetObject<IProtect>();
            // A firm with only the limited auditor module, and not the full one, cannot copy. The
            // full auditor licence also adds a partner check for each row and sets the route on
            // the copy.
            bool isAuditorFull = protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRSPkgAuditorFull);
            if (protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRSPkgAuditor) && !isAuditorFull)
            {
                MsgBox.Show("Дана функція доступна лише для ліцензії" + Environment.NewLine + "Фінансова звітність за МСФЗ (у форматі iXBRL) - Аудитор (повна)", MessageBoxIcon.Exclamation);
                return;
            }

            List<long> card_code_list = new List<long>();
            // Rows without cells are skipped, and rows whose CODE is null or DBNull add no code.
            // With the full auditor licence, each row's EDRPOU_F value is checked by
            // CheckPthAudiorCreate, and one failure cancels the whole copy.
            foreach (UltraGridRow row in (object[])ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false))
            {
                if (row.Cells == null)
                    continue;

                object objCode = row.Cells["CODE"].Value;
                if (objCode != null && objCode != DBNull.Value)
                    card_code_list.Add(Convert.ToInt64(objCode));

                if (isAuditorFull)
                {
                    objCode = row.Cells["EDRPOU_F"].Value;
                    if (objCode != null && objCode != DBNull.Value)
                    {
                        PartnerIfrsInfo partner = new PartnerIfrsInfo { PtnCode = -1, OrgType = 1, PtnEdrpou = objCode.ToString() };
                        if (!CheckPthAudiorCreate(partner))
                            return;
                    }
                }
            }

            if (card_code_list.Count < 1)
                return;

            ZDocumentImplData doc_data_res = null;
            // The copy runs through RunInThread, and the captured result is read right after the
            // call. A null result means nothing was copied and the method does nothing more.
            ZvitClientInterface.Utils.RunInThread(new ThreadStart(() => { doc_data_res = CopySelectedDocuments(card_code_list); }));

            if (doc_data_res != null)
            {
                long cardCode = doc_data_res.FCardCode;
                long parentCode = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                string errMsg;
                // If the copy belongs to a package and CheckCrtIFRS rejects its template code and
                // period type for that parent, the copy is undone. The warning is shown, the data
                // is disposed, and the card is closed and deleted.
                if (parentCode > 0 && !ObjHelper.GetReps.CheckCrtIFRS(doc_data_res.FTmpl.FTmplData.CHARCODE, parentCode, (EPeriodType)doc_data_res.FCardData.PERTYPE, out errMsg))
                {
                    MsgBox.Show(errMsg, "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    doc_data_res.Dispose();
                    ObjHelper.GetReps.CloseDocument(cardCode);
                    ObjHelper.GetReps.DeleteDocument(cardCode);
                    return;
                }

                // The document's script is enabled and its open routine is run before the route
                // and status are set.
                VisualDocument doc = doc_data_res.GetDocumentInstance();
                doc.Script.isScriptAllow = true;
                doc.Script.OpenDocument();

                // With the full auditor licence the route is set to 3. If the copy has a ROUTE
                // property, that property and the copy's card both get 3. If not, the parent card
                // gets the route.
                if (protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRSPkgAuditorFull))
                {
                    PropertyInfo routeProp = doc.GetPropertyInfoByName("ROUTE");
                    if (routeProp != null)
                    {
                        doc.SetValue(routeProp, 3);
                        ObjHelper.GetReps.SetRouteXBRL(cardCode, 3);
                    }
                    else
                    {
                        long routeParentCode = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                        ObjHelper.GetReps.SetRouteXBRL(routeParentCode, 3);
                    }
                }

                // The copy is marked Checked with the control sum, saved and disposed before it is
                // opened again below.
                doc_data_res.FStatus = DocStatus.Checked;
                doc_data_res.FCtrlSum = ErPrGr;
                doc_data_res.SaveDocument(ObjHelper.GetReps);
                doc_data_res.Dispose();
                doc_data_res = null;

                // The saved copy is opened again with the false flag and shown in the IFRS editor.
                UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), new IfrsDocEditParams(), SubSystems.IFRSPkg);

                // обновим текущую строку
                UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
                // The new card code is stored with the delayed-update flag, so that a later
                // refresh can return to the copied document.
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }

            return;
        }

        /// <summary>
        /// Fires when menu button "send to main organization" click
        /// </summary>
        /// <param name="tool"> UBar tool </param>
        public void sendtomain_Execute(ToolBase tool)
        {
            // Demo mode only shows the licence warning and sends nothing.
            if (Client.Globals.DemoMode)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (ugDocs.ActiveRow == null || !ugDocs.ActiveRow.IsDataRow)
                return;

            // When a child document is active, its parent package row is used, so the whole
            // package is sent.
            UltraGridRow row = ugDocs.ActiveRow.HasParent() ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
            var dis = GetDocInfoList(new object[] { row }, false);
            // The filter keeps every item and only copies the result into a list, so the first
            // entry can be changed below.
            var dia = dis?.Where(di => true).ToList();
            if (dia == null || dia.Count == 0)
                return;

            long cardCode = Convert.ToInt64(row.Cells["CODE"].Value);

            bool read = false;
            // Only the scalable module sends anything. Just the first corporate licence key is
            // used, because the loop breaks after one pass, and with no keys read stays false and
            // nothing is sent.
            if (MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRSPkgScalable))
            {
                foreach (var key in Client.Globals.MainWindow.LicenseInfo.CorpKeys)
                {
                    ObjHelper.GetReps.SetRecXBRL(cardCode, key.EDRPOU);
                    dia[0].PartnerEDRPOU = key.EDRPOU;
                    dia[0].SendMain = 1;
                    read = true;
                    break;
                }
            }
            if (!read)
                return;

            // The first two callbacks raise and lower _LockRefresh around the send. The third
            // saves the package's send status from the server value, reloads the list and
            // remembers the card for the delayed update.
            PDRstUtils.SendPartner(new PDRstUtils.DocInfoList(dia), AccessSettings, () => { _LockRefresh++; }, () => { _LockRefresh--; }, () =>
            {
                ObjHelper.GetReps.SavePackDocSTT(cardCode, (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardCode));            //обновим основной документ при передаче на сервер
                ShowDocs();
                UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            });
        }

        /// <summary>
        /// Fires when menu button "Відправити звіт" click
        /// </summary>
        /// <param name="tool"> UBar tool </param>
        public void send_reestr_Execute(ToolBase tool)
        {
            // Sends the package to a partner. First it offers to check any unchecked documents,
            // then it drops excluded entries and, for some templates, asks which partner to send
            // to.
            if (!IsUserAccessible(SettingsType.SendDoc))
                return;

            if (ugDocs.ActiveRow == null || !ugDocs.ActiveRow.IsDataRow)
                return;

            UltraGridRow row = ugDocs.ActiveRow.HasParent() ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;

            // The child rows are scanned for the first document with a CODE and CHARCODE whose
            // status is neither 2 nor 3. A missing status counts as 0 and so triggers the prompt.
            // Yes runs the check and stops the send, and No stops the scan and goes on sending.
            if (row.HasChild())
            {
                for (UltraGridRow crow = row.GetChild(ChildRow.First); crow != null; crow = crow.GetSibling(SiblingRow.Next))
                {
                    if (crow.IsDataRow && crow.Cells != null && crow.Cells["CODE"].Value != DBNull.Value && crow.Cells["CHARCODE"].Value != DBNull.Value)
                    {
                        var ssObj = crow.Cells[STATUS].Value;
                        int ss = ssObj == null || ssObj == DBNull.Value ? 0 : Convert.ToInt32(ssObj);
                        if (ss != 2 && ss != 3)
                        {
                            if (
                                MsgBox.Show(
                                    "Ви передаєте на підпис пакет, що містить неперевірені документи." +
                                     '\n' + "Здійснити перевірку?", Client.Globals.PrgName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                check_doc_Execute(null);
                                return;
                            }
                            break;
                        }
                    }
                }
            }

            // Items for forms I00001000 and R00001000 that are in the Prepared_Ap send state are
            // removed from the send list. All other items are kept.
            var dis = GetDocInfoList(new object[] { row }, false)?.Where(di => {
                                                                         if (di.FormCode == (long)FormCode.I00001000 || di.FormCode == (long)FormCode.R00001000)
                                                                         {
                                                                             if (di.SendStt == (int)DocSendStt.Prepared_Ap)
                                                                                 return false;
                                                                         }
                                                                         return true;
                                                                     }).ToList();

            if (dis == null || dis.Count == 0)
                return;

            long cardCode = Convert.ToInt64(row.Cells["CODE"].Value);

            if (dis[0].Route == (int)Route.APcabinet || GetCelValue(row.Cells, "FIRM_EDRPOU")?.ToString().Trim() == Client.Globals.CurrentFirmEDRPOU)     //чтобы не предлагало выбирать аудитора, на случай если в карточке не было ЕДРПОУ аудиторов
            {
                string charcode = GetCelValue(row.Cells, "CHARCODE")?.ToString();
                string ptnEdrpou_A = GetCelValue(row.Cells, "EDRPOU_A")?.ToString().Trim();
                string ptnEdrpou_AK = GetCelValue(row.Cells, "EDRPOU_AK")?.ToString().Trim();
                string ptnEdrpou_KUA = GetCelValue(row.Cells, "EDRPOU_KUA")?.ToString().Trim();
                string docName = GetCelValue(row.Cells, "DOCNAME")?.ToString().Trim();
                // For templates starting with I00010 or X00010 under the audit module, OK in the
                // dialog sends to the KUA code and Yes sends to the auditor code. Any other result
                // cancels, and so does an empty code for the chosen partner.
                if (MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRSPkgAudit))
                {
                    if (charcode.StartsWith("I00010") || charcode.StartsWith("X00010"))
                    {
                        // SetKUA is called only in this branch, before the dialog is shown.
                        using (var ds = new FormIFRSSend())
                        {
                            ds.SetKUA();
                            var res = ds.ShowDialog(Client.Globals.MainForm);
                            if (res == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(ptnEdrpou_KUA))
                                {
                                    ObjHelper.GetReps.SetRecXBRL(cardCode, ptnEdrpou_KUA);
                                    // Only the first entry of the send list gets the chosen
                                    // partner code, and the same code is saved on the package
                                    // card.
                                    dis[0].PartnerEDRPOU = ptnEdrpou_KUA;
                                }
                                else
                                {
                                    MsgBox.Show($"Для документа {docName} не вказано КУА, здійснити відправку неможливо", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else if (res == DialogResult.Yes)
                            {
                                if (!string.IsNullOrEmpty(ptnEdrpou_A))
                                {
                                    ObjHelper.GetReps.SetRecXBRL(cardCode, ptnEdrpou_A);
                                    dis[0].PartnerEDRPOU = ptnEdrpou_A;
                                }
                                else
                                {
                                    MsgBox.Show($"Для документа {docName} не вказано аудитора, здійснити відправку неможливо", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                                return;
                        }
                    }
                }

                // This check does not depend on the audit module. For templates starting with
                // R00010 or Y00010, OK sends to the actuary code and Yes sends to the auditor
                // code, and any other result or an empty code cancels the send.
                if (charcode.StartsWith("R00010") || charcode.StartsWith("Y00010"))
                {
                    using (var ds = new FormIFRSSend())
                    {
                        var res = ds.ShowDialog(Client.Globals.MainForm);
                        if (res == DialogResult.OK)
                        {
                            if (!string.IsNullOrEmpty(ptnEdrpou_AK))
                            {
                                ObjHelper.GetReps.SetRecXBRL(cardCode, ptnEdrpou_AK);
                                dis[0].PartnerEDRPOU = ptnEdrpou_AK;
                            }
                            else
                            {
                                MsgBox.Show($"Для документа {docName} не вказано актуарія, здійснити відправку неможливо", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else if (res == DialogResult.Yes)
                        {
                            if (!string.IsNullOrEmpty(ptnEdrpou_A))
                            {
                                ObjHelper.GetReps.SetRecXBRL(cardCode, ptnEdrpou_A);
                                dis[0].PartnerEDRPOU = ptnEdrpou_A;
                            }
                            else
                            {
                                MsgBox.Show($"Для документа {docName} не вказано аудитора, здійснити відправку неможливо", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                            return;
                    }
                }
            }

            // Templates not matched above are sent with the partner codes they already carry. The
            // callbacks work the same way as in sendtomain_Execute.
            PDRstUtils.SendPartner(new PDRstUtils.DocInfoList(dis), AccessSettings, () => { _LockRefresh++; }, () => { _LockRefresh--; }, () =>
            {                
                ObjHelper.GetReps.SavePackDocSTT(cardCode, (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardCode));            //обновим основной документ при передаче на сервер
                ShowDocs();           
                UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            });
        }

        /// <summary>
        /// Fires when menu button "Надіслати фінзвітність Консультанту" click
        /// </summary>
        /// <param name="tool"> UBar tool </param>
        public void sendIFRStoKO_Execute(ToolBase tool)
        {
            // Sends the package to the consultant whose code is in the EDRPOU_KO column. An empty
            // or missing code cancels the send with a warning.
            if (!IsUserAccessible(SettingsType.SendDoc))
                return;

            if (ugDocs.ActiveRow == null || !ugDocs.ActiveRow.IsDataRow)
                return;

            // Unlike the other send handlers, the parent row is used only when it is a data row.
            // Otherwise the active row itself is sent.
            UltraGridRow row = ugDocs.ActiveRow.HasParent() && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
            var dis = GetDocInfoList(new object[] { row }, false);
            if (dis == null || dis.Count == 0)
                return;

            long cardCode = Convert.ToInt64(row.Cells["CODE"].Value);
            string koEdrpou = GetCelValue(row.Cells, "EDRPOU_KO")?.ToString().Trim();
            if (!string.IsNullOrEmpty(koEdrpou))
            {
                // The consultant code is saved on the package card and set as the partner of the
                // first send-list entry before sending.
                ObjHelper.GetReps.SetRecXBRL(cardCode, koEdrpou);
                dis[0].PartnerEDRPOU = koEdrpou;
            }
            else
            {
                string docName = GetCelValue(row.Cells, "DOCNAME")?.ToString().Trim();
                MsgBox.Show($"Для документа {docName} не вказано консультанта, здійснити відправку неможливо", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The callbacks hold _LockRefresh during the send. Afterwards they save the package's
            // send status, reload the grid and mark the card for the delayed update.
            PDRstUtils.SendPartner(new PDRstUtils.DocInfoList(dis), AccessSettings, () => { _LockRefresh++; }, () => { _LockRefresh--; }, () =>
            {
                ObjHelper.GetReps.SavePackDocSTT(cardCode, (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardCode));            //обновим основной документ при передаче на сервер 
                ShowDocs();
                UGDocsRowsRefresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            });
        }
    }
}
