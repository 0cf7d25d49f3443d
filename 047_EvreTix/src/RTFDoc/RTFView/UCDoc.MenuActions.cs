/*
 * Menu and toolbar handlers of the document view: accepting an incoming document, archiving,
 * switching between document versions and view modes, adding new documents, copying a document,
 * and opening help. State changes follow one pattern: change the stored send status through the
 * repository, then rebuild the possible actions with RefreshDocSendStt, rebuild the context menu
 * and set read-only mode. Version switching goes from ActivateItem, which picks the navigation
 * object and mode from the active version row and tree node, to ActiveVisible, which enables it
 * and disables every other version. Copying takes one of two paths depending on _isarchived, which
 * MoveToArchiveAction sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView
{
    public partial class UCDoc
    {
        /// <summary>
        /// Прийняття вхідного документа
        /// </summary>
        /// <param name="stopAfterApprove">останній узгоджувач</param>
        private void AcceptIncomingDoc(bool stopAfterApprove = false)
        {
            // The status from before any change is kept so that a cancelled send can restore it
            // further down.
            ZvitInterface.DocSendStt prevState = ZvitInterface.ObjHelper.GetReps.GetDocSTT(ParentNavControl.CardCode);
            // This value works as a marker: it only changes when the send is cancelled, and the
            // final status write runs only when the marker has changed.
            ZvitInterface.DocSendStt nextState = ZvitInterface.DocSendStt.RCPTMORESGNMCSNREQ;
            // The license check runs only in host interop mode; in other modes processing goes
            // straight to the status logic.
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.HostInterop)
            {
                ZvitInterface.ExeCryptor.KeyChkResult chkResult = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization);
                if (chkResult != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
                {
                    // A broken compliance file gets its own message; any other non-Ok result shows
                    // the general license warning. Both return before any status is touched.
                    ZvitClientInterface.MsgBox.Show(chkResult == ZvitInterface.ExeCryptor.KeyChkResult.CmpFileInvalid ? EvreTix.Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // визначимо, чи можна обробляти вхідний документ (КОРР, ЗНПРО і ОБР)
            if (ParentNavControl.NavDocData.FDocSendStt == ZvitInterface.DocSendStt.RCPTMORESGNMCSN
                || ParentNavControl.NavDocData.FDocSendStt == ZvitInterface.DocSendStt.NEEDCHG
                || ParentNavControl.NavDocData.FDocSendStt == ZvitInterface.DocSendStt.NEEDREDO)
            {
                // When signing data exists, the document is marked approved both in memory and in
                // storage before the send, so the send sees it as approved.
                if (ParentNavControl.NavDocData.FDocSignData != null)
                {
                    ParentNavControl.NavDocData.FDocSignData.STATE = (int)ZvitInterface.DocSendStt.APPRD;
                    ZvitInterface.ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)ZvitInterface.DocSendStt.APPRD);
                }
                // передати його далі
                if (!Send(ParentNavControl, ZvitInterface.DocSendStt.RCPTMORESGNMCSNREQ, false, stopAfterApprove))
                {
                    // було скасовано відправлення - повернемо попередній стан документа
                    nextState = (prevState == ZvitInterface.DocSendStt.NEEDCHG || prevState == ZvitInterface.DocSendStt.NEEDREDO ? prevState : ZvitInterface.DocSendStt.RCPTMORESGNMCSN);
                    // Example of a cancelled send: a previous status of NEEDCHG or NEEDREDO is
                    // restored as it was, and any other previous status becomes RCPTMORESGNMCSN.
                    // Only the in-memory signing state is reset here; the stored status is
                    // rewritten further down.
                    if (ParentNavControl.NavDocData.FDocSignData != null)
                        ParentNavControl.NavDocData.FDocSignData.STATE = (int)nextState;
                }
                else
                {
                    // After a successful send, the card is flagged for automatic PDF export and
                    // the event is written to the log.
                    ZvitInterface.ObjHelper.GetReps.SetPrmAutoExportPDFFlag(ParentNavControl.CardCode, ZvitInterface.PdfExportState.ResolutionSetExportReq);
                    RtfRstManager.LogEvent(ParentNavControl.CardCode, ZvitInterface.LogEnum.LE_REJECT);
                }
            }
            else
            {
                // тут вже просто змінимо статус
                this.saveToolStripMenuItem_Click(null, null);
            }

            // The rollback write is skipped when the send is not cancelled, and also when the
            // stored status has meanwhile become SENT, so a document that went out is never set
            // back.
            if (nextState != ZvitInterface.DocSendStt.RCPTMORESGNMCSNREQ
                && ZvitInterface.ObjHelper.GetReps.GetDocSTT(ParentNavControl.CardCode) != ZvitInterface.DocSendStt.SENT)
            {
                ZvitInterface.ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)nextState);
            }

            // The possible actions and the context menu depend on the new status, so they are
            // rebuilt only after all status writes are done.
            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();

            this.ParentNavControl.SetReadOnly();
            _PropsTabViewer.UpdateCardJournal();
            _PropsTabViewer.UpdateAppendixData();
            UpdateImages();

            // The operation event is created last, once the view reflects the final status.
            this.CreateOpEventByAction(ParentNavControl);
        }

        /// <summary>
        /// Перенесення документу до архіву
        /// </summary>
        public void MoveToArchiveAction()
        {
            // Archives the parent document after the user confirms.
            ZvitInterface.IReps reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            // The confirmation text depends on whether automatic archiving is on for the current
            // firm; only OK continues.
            if (ZvitClientInterface.MsgBox.Show(MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>().CheckAutoArchiveIsOn(ZvitClientInterface.Client.Globals.CurrentFirm) ? ZvitInterface.Doc.DocEditAction.QMoveToArchiveReal : ZvitInterface.Doc.DocEditAction.QMoveToArchive, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Removes the card from the in-process list before the in-memory data is marked as
                // archived.
                reps.DFDelFromInProc(ParentNavControl.CardCode, true);
                ZvitClientInterface.MsgBox.Show(ZvitInterface.Doc.DocEdit.MovedToArchiveOne, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // переносимо його до архіву
                ParentNavControl.NavDocData.IsArchivedDoc = true;
                ParentNavControl.NavDocData.FDocSendStt = ZvitInterface.DocSendStt.ARCH;
                // This flag makes copy_Execute take the archive-loading path for this view.
                _isarchived = true;
                // Saving persists the ARCH status and the archived flag that were just set on the
                // navigation data.
                save_Execute(null);
            }
        }

        /// <summary>
        /// Переміщення в архів.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current content is saved first; the stored ARCH status is then written on top of
            // whatever status the save left.
            this.saveToolStripMenuItem_Click(null, null);
            ZvitInterface.ObjHelper.GetReps.SaveDocSTT(ParentNavControl.CardCode, (int)ZvitInterface.DocSendStt.ARCH);
            // The same refresh sequence as after accepting: rebuild the actions and menu, then
            // lock editing and record the operation event.
            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();
            ParentNavControl.SetReadOnly();
            CreateOpEventByAction(ParentNavControl);
        }

        /// <summary>
        /// Відкрий видимість для меню дій для даного типу документа
        /// </summary>
        /// <param name="docNav"></param>
        /// <param name="dogNavEnum"></param>
        private void ActiveVisible(RTFDocNav docNav, RTFDocNavEnum dogNavEnum)
        {
            // Makes one version's navigation object active in the given mode and brings the shared
            // controls in line with it.
            docNav.Enable(dogNavEnum);

            // A version with a parent shows the parent's linked documents, so all versions of one
            // document share one list of links.
            ZvitData.RTFTmplDS.RDCARDLINKSDataTable linkDs = (docNav.ParentDocNav != null ? docNav.ParentDocNav.LinkedDocs : docNav.LinkedDocs);
            // The grid is rebound only when the source really changes, so switching modes within
            // one document does not rebind it.
            if (uGLinkedDocs.DataSource != linkDs)
            {
                uGLinkedDocs.EndUpdate();
                this.uGLinkedDocs.DataSource = linkDs;
                uGLinkedDocs.DataBind();
            }

            // Each version row carries its navigation object in the row tag; every version other
            // than the chosen one is disabled, so only one is active at a time.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow i in ugVersions.Rows)
            {
                RTFDocNav archiveDocNav = (i.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow).Tag as RTFDocNav;
                if (archiveDocNav != docNav)
                {
                    archiveDocNav.Disable();
                }
            }
            CurrNavControl = docNav;
            // The filter of the active tree node is applied only when that node lists the
            // requested mode among its modes.
            if (trContent.ActiveNode != null && trContent.ActiveNode.DataKey != null && trContent.ActiveNode.DataKey is DogTreeNodeData)
            {
                DogTreeNodeData dogTreeNodeData = (trContent.ActiveNode.DataKey as DogTreeNodeData);
                if (dogTreeNodeData.NavEnumList.Contains(dogNavEnum))
                {
                    docNav.SetFilter(dogNavEnum, dogTreeNodeData._NavFilter);
                }
            }

            // The actions are computed from the parent navigation control, not from the chosen
            // version.
            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();
        }

        /// <summary>
        /// Re-activates the current item in the view mode that is remembered for it.
        /// </summary>
        void ItemActivated()
        {
            this.ActivateItem(this._CurrDocViewMode);
        }

        /// <summary>
        /// Chooses which version and mode to activate and passes them to ActiveVisible.
        /// </summary>
        private void ActivateItem(RTFDocNavEnum docNavEnum)
        {
            // Nothing happens without an active version row whose tag holds a navigation object.
            if (VersionActiveRow == null || (VersionActiveRow.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow).Tag == null)
                return;

            RTFDocNav archiveDocNav = (RTFDocNav)(VersionActiveRow.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow).Tag;

            // When the content tree has an active node, that node's navigation object replaces the
            // one from the version row, and a node without data or tag stops the activation.
            if (trContent.Nodes.Count > 0 && trContent.ActiveNode != null)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = trContent.ActiveNode;
                var data = node.DataKey as DogTreeNodeData;

                archiveDocNav = node.Tag as RTFDocNav;

                if (data == null || archiveDocNav == null)
                    return;

                // Nodes for planning, history, correspondence or organizer always open in their
                // first listed mode. For example, a node listing Correspondence opens in
                // Correspondence even if Data was requested.
                if (data.NavEnumList.Contains(RTFDocNavEnum.OpPlanning) ||
                    data.NavEnumList.Contains(RTFDocNavEnum.History) ||
                    data.NavEnumList.Contains(RTFDocNavEnum.Correspondence) ||
                    data.NavEnumList.Contains(RTFDocNavEnum.Organizer)
                    )
                    docNavEnum = data.NavEnumList[0];

                // A requested mode that the node does not support also falls back to the node's
                // first mode.
                if (!data.NavEnumList.Contains(docNavEnum))
                    docNavEnum = data.NavEnumList[0];

            }
            this.ActiveVisible(archiveDocNav, docNavEnum);
        }

        /// <summary>
        /// Access settings of the current user for the RTF documents subsystem in the current firm.
        /// </summary>
        public SubSystemSettingsCollection AccessSettingsRTFDocs
        {
            get
            {
                // Loaded on first read and cached for the life of this control; later changes of
                // user or firm are not picked up unless the private setter resets the value.
                if (this._AccessSettingsRTFDocs == null)
                    _AccessSettingsRTFDocs = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (int)ZvitInterface.SubSystems.RTFDocs);

                return _AccessSettingsRTFDocs;
            }
            private set
            {
                this._AccessSettingsRTFDocs = value;
            }
        }
        #region Дії меню та кнопок "Додати" (додавання нових RTF документів )       

        /// <summary>
        /// подія "Додати" проізвольний РД
        /// </summary>
        /// <param name="t"></param>
        public void addprnew_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // Adds a document of any type; the null argument means no template group limit, unlike
            // addttrtf_Execute.
            PDRstUtils.add_Execute(RTFDocPart.Data, AccessSettingsRTFDocs, null, ZvitInterface.SubSystems.RTFDocs);
        }

        /// <summary>
        /// Додавання документа, що містить усі стандартні поля.
        /// </summary>
        /// <param name="t"></param>
        private void addeverydoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // Creates a MULTIDOC card from its template for the current user and firm, with a new
            // GUID.
            ZvitInterface.RTFDoc.RTFDocCrtParam o = new RTFDocCrtParam();
            o.CharCode = "MULTIDOC";
            o.GlobalEdrpou = "311131113";
            o.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            o.GenGUID = true;
            o.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            o.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;

            long cardCode = ObjHelper.GetRtfDoc.CreateRTFDocument(o, true);
            // A card code below 1 means the template could not be created, so the handler shows an
            // error and opens nothing.
            if (cardCode < 1)
            {
                ZvitClientInterface.MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A MULTIDOC card gets an appendix right away, before it is opened; the out message is
            // ignored.
            ZvitShared.Helpers.PDAppendixHelper.AddAppendix(cardCode, ZvitClientInterface.Client.Globals.CurrentFirm, out string _, true, -1L);

            PDRstUtils.OpenDocView(cardCode, false, true, o.CharCode, ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, ZvitInterface.SubSystems.RTFDocs);
        }

        /// <summary>
        /// подія "Додати" накладної
        /// </summary>
        /// <param name="t"></param>
        public void addprnakl_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // The new document's period is the first day of the month of the current document's
            // period date, so a period date on the 17th of a month becomes the 1st of that month.
            DateTime createDateDoc = new DateTime(this._CurrNav.NavDocData.FCardData.PERDATE.Year, this._CurrNav.NavDocData.FCardData.PERDATE.Month, 1);
            PDRstUtils.addnakl_Execute(RTFDocPart.Data, PeriodChkType.Static, createDateDoc, AccessSettingsRTFDocs);
        }

        /// <summary>
        /// подія "Додати" доданого до накладної документа
        /// </summary>
        /// <param name="t"></param>
        public void addprdodnakl_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            DateTime createDateDoc = new DateTime(this._CurrNav.NavDocData.FCardData.PERDATE.Year, this._CurrNav.NavDocData.FCardData.PERDATE.Month, 1);
            // Same period date as for a waybill, but with the Plus1 period check type instead of
            // Static.
            PDRstUtils.adddodnakl_Execute(RTFDocPart.Data, PeriodChkType.Plus1, createDateDoc, AccessSettingsRTFDocs);
        }

        /// <summary>
        /// Додати документ "ТТН/СП"
        /// </summary>
        /// <param name="t"></param>
        public void addttnsp_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // The template code depends only on whether the current firm is a legal entity.
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur) // для юридчичної особи 
            {
                PDRstUtils.AddWayBillDoc("J12041");
            }
            else // для фізичної особи (Фізична особа, ФОП та приватний нотаріус)
            {
                PDRstUtils.AddWayBillDoc("F12041");
            }
        }

        /// <summary>
        /// Додати документ "ТТН/СП" для Юр або Фіз.
        /// </summary>
        /// <param name="t"></param>
        public void addttnal_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur) // для юридчичної особи 
            {
                PDRstUtils.AddWayBillDoc("J12042");
            }
            else // для фізичної особи (Фізична особа, ФОП та приватний нотаріус)
            {
                PDRstUtils.AddWayBillDoc("F12042");
            }
        }

        /// <summary>
        /// подія "Додати" 1ТТнсп-1ТТнал РТФ
        /// </summary>
        /// <param name="tool"></param>
        public void addttrtf_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Limits the add dialog to the waybill RTF template group.
            PDRstUtils.add_Execute(RTFDocPart.Data, AccessSettingsRTFDocs, PDRstUtils.GetWayBillRTFGroup(), ZvitInterface.SubSystems.RTFDocs);
        }

        /// <summary>
        /// Додавання СЕВОВВ документа.
        /// </summary>
        /// <param name="t"></param>
        private void addsevovv_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // The same creation sequence as for MULTIDOC, but with the SEVOVV template and no
            // appendix added.
            ZvitInterface.RTFDoc.RTFDocCrtParam o = new RTFDocCrtParam();
            o.CharCode = "SEVOVV";
            o.GlobalEdrpou = "311131113";
            o.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            o.GenGUID = true;
            o.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            o.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;

            long cardCode = ObjHelper.GetRtfDoc.CreateRTFDocument(o, true);
            if (cardCode < 1)
            {
                ZvitClientInterface.MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PDRstUtils.OpenDocView(cardCode, false, true, o.CharCode, ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, ZvitInterface.SubSystems.RTFDocs);
        }


        #endregion

        #region  Копіювати
        /// <summary>
        /// Дія по кнопці "Скопіювати". Копіювання документу
        /// </summary>
        /// <param name="tool"></param>
        void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Перевірка прав
            if (IsUserAccessible(SettingsType.NewRTFDocCopy, true) == false)
                return;

            // Copies the parent document into a new card and opens the copy in this control.
            var navDocData = ParentNavControl.NavDocData;
            var periodType = default(EPeriodType);
            // Default period: the first day of the current month; both copy paths replace or reuse
            // it.
            DateTime createDateDoc = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // SEVOVV documents keep their date in CRTDATE, all others in DOCDATE; that value seeds
            // the date in the copy dialog, or today's date when it is missing.
            var tmplDateField = string.Compare(ParentNavControl.CharCode, "SEVOVV") == 0 ? "CRTDATE" : "DOCDATE";
            var curDate = navDocData.GetDocumentInstance().GetValue(tmplDateField);

            Nakl.FormSelectNaklCopyPeriod frm = new Nakl.FormSelectNaklCopyPeriod(curDate != null ? Convert.ToDateTime(curDate) : DateTime.Today, false, false, false);
            // Cancelling the dialog stops the copy before anything is created.
            if (frm.ShowDialog() != DialogResult.OK) return;

            long newCardCode;
            // An archived document is copied by loading it back from the archive; a current one is
            // copied through the repository.
            if (_isarchived)
            {
                // якщо документ-копія️ повинен знаходитись в списку поточних документів І обрано варіант із зміною
                // дати головної таблиці - в обробнику події після збереження документа потрібно ці дату і період накласти 


                // створимо копію документу
                var newCardCodes = DocManager.LoadDocumentsFromArchive(new List<long>() { _MainCardCode }, periodType, createDateDoc,
                    frm.SetMainTableDate ? new DocPropsActionEventArgs(
                                "Copy",
                                frm.SelectedDate)
                            : new DocPropsActionEventArgs("Copy"));
                // The result is 0 when the loader returns no codes or a first code that is not
                // positive; a code of 0 skips the date update and opening the copy.
                newCardCode = (newCardCodes.Count > 0 && newCardCodes[0] > 0 ? newCardCodes[0] : 0);

                // The loader only receives the date through the event arguments, so the copy is
                // reopened here and DOCDATE is set explicitly when the template has that field.
                if (frm.SetMainTableDate && newCardCode > 0)
                {
                    using (ZvitInterface.ZDocumentImplData data = ZvitInterface.ObjHelper.GetReps.OpenDocument(newCardCode, false))
                    {
                        VisualDocument doc = data.GetDocumentInstance();

                        if (frm.SetMainTableDate && doc.GetPropertyInfoByName("DOCDATE") != null)
                            doc.SetValue("DOCDATE", frm.SelectedDate);

                        // Saving inside the using block writes the date change before the document
                        // data is disposed.
                        data.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                    }
                }

            }
            else
            {
                // якщо вибрано варіант зі зміною даних в основній таблиці, то
                // період встановимо згідно з датою вибраною користувачем, інакше
                // - поточний період з головної таблиці
                if (frm.SetMainTableDate)
                    createDateDoc = new DateTime(frm.SelectedDate.Year, frm.SelectedDate.Month, 1);
                else
                    createDateDoc = navDocData.FCardData.PERDATE;

                // створимо копію документу
                ZvitInterface.ZDocumentImplData docImpl =
                    ZvitInterface.ObjHelper.GetReps.CopyDocument(
                        new ZvitInterface.ZDocumentImplData()
                        {
                            FCardCode = navDocData.FCardCode,
                        },
                        null,
                        createDateDoc,
                        periodType,
                        (int)ZvitClientInterface.Client.Globals.UserID);
                // The copy is edited in memory and saved once; the finally block disposes it even
                // when an edit throws.
                try
                {
                    VisualDocument viData = docImpl.GetDocumentInstance();

                    // A copy starts again at version 1 and drops the OUTID of its source.
                    viData.SetValue("VERSION", 1);

                    // Так як це копія - прибираємо значення OUTID з головної таблиці
                    viData.SetValue("OUTID", null);

                    // For SEVOVV, what is cleared depends on the source card's route. Route 1
                    // resets nearly all fields, both tables and every appendix, and fills in the
                    // current firm as sender. Route 2 only resets receipt, registration and
                    // execution fields.
                    if (((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImpl.FTmpl).CharCode == "SEVOVV")
                    {
                        switch (((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImpl.FTmpl).TmplDS.RDCARD[0].ROUTE)
                        {
                            // Each field is reset only when the template defines it, because not
                            // every SEVOVV template has every field.
                            case 1:
                                if (viData.GetPropertyInfoByName("NAMERCV") != null)
                                    viData.SetValue("NAMERCV", null);
                                if (viData.GetPropertyInfoByName("RCVDATE") != null)
                                    viData.SetValue("RCVDATE", null);
                                if (viData.GetPropertyInfoByName("REGDATE") != null)
                                    viData.SetValue("REGDATE", null);
                                if (viData.GetPropertyInfoByName("REGNUMRCV") != null)
                                    viData.SetValue("REGNUMRCV", null);
                                if (viData.GetPropertyInfoByName("NAMEDOC") != null)
                                    viData.SetValue("NAMEDOC", null);
                                if (viData.GetPropertyInfoByName("PURPTYPE") != null)
                                    viData.SetValue("PURPTYPE", null);
                                if (viData.GetPropertyInfoByName("URGENT") != null)
                                    viData.SetValue("URGENT", false);
                                if (viData.GetPropertyInfoByName("SUMMARY") != null)
                                    viData.SetValue("SUMMARY", null);
                                if (viData.GetPropertyInfoByName("REGNUMSND") != null)
                                    viData.SetValue("REGNUMSND", null);
                                if (viData.GetPropertyInfoByName("REGDATESND") != null)
                                    viData.SetValue("REGDATESND", DateTime.Today);
                                if (viData.GetPropertyInfoByName("DUEDATE") != null)
                                    viData.SetValue("DUEDATE", null);
                                if (viData.GetPropertyInfoByName("EXECUTANT") != null)
                                    viData.SetValue("EXECUTANT", null);
                                if (viData.GetPropertyInfoByName("REPREGNUMSND") != null)
                                    viData.SetValue("REPREGNUMSND", null);
                                if (viData.GetPropertyInfoByName("REPCRTDATE") != null)
                                    viData.SetValue("REPCRTDATE", null);
                                if (viData.GetPropertyInfoByName("RESULT") != null)
                                    viData.SetValue("RESULT", null);
                                if (viData.GetPropertyInfoByName("COMM") != null)
                                    viData.SetValue("COMM", null);
                                // Both tables are cleared without a check, so route 1 expects them
                                // to exist in the template.
                                viData.GetTable("TAB1").Clear();
                                viData.GetTable("TAB2").Clear();
                                if (viData.GetPropertyInfoByName("NAMESND") != null)
                                    viData.SetValue("NAMESND", ZvitClientInterface.Client.Globals.CurrentFirmName);
                                // Appendices are deleted through the new card's code, so the
                                // source document keeps its own.
                                MELVILIAEnvironment.GetObject<ZvitInterface.IAppendixRD>().DeleteAllApendixes(docImpl.FCardCode, true);
                                break;
                            // Route 2 keeps document name, purpose, urgency, summary, tables and
                            // appendices, and resets the rest as in route 1.
                            case 2:
                                if (viData.GetPropertyInfoByName("RCVDATE") != null)
                                    viData.SetValue("RCVDATE", null);
                                if (viData.GetPropertyInfoByName("REGDATE") != null)
                                    viData.SetValue("REGDATE", null);
                                if (viData.GetPropertyInfoByName("REGNUMRCV") != null)
                                    viData.SetValue("REGNUMRCV", null);
                                if (viData.GetPropertyInfoByName("REGNUMSND") != null)
                                    viData.SetValue("REGNUMSND", null);
                                if (viData.GetPropertyInfoByName("REGDATESND") != null)
                                    viData.SetValue("REGDATESND", DateTime.Today);
                                if (viData.GetPropertyInfoByName("DUEDATE") != null)
                                    viData.SetValue("DUEDATE", null);
                                if (viData.GetPropertyInfoByName("EXECUTANT") != null)
                                    viData.SetValue("EXECUTANT", null);
                                if (viData.GetPropertyInfoByName("REPREGNUMSND") != null)
                                    viData.SetValue("REPREGNUMSND", null);
                                if (viData.GetPropertyInfoByName("REPCRTDATE") != null)
                                    viData.SetValue("REPCRTDATE", null);
                                if (viData.GetPropertyInfoByName("RESULT") != null)
                                    viData.SetValue("RESULT", null);
                                if (viData.GetPropertyInfoByName("COMM") != null)
                                    viData.SetValue("COMM", null);
                                break;
                        }

                        // The SEVOVV creation date becomes the date chosen in the dialog, whatever
                        // the route.
                        if (viData.GetPropertyInfoByName("CRTDATE") != null)
                            viData.SetValue("CRTDATE", frm.SelectedDate);
                    }

                    // DOCNUM first gets the chosen date; the renumbering step below replaces it
                    // when a next number is returned.
                    if (viData.GetPropertyInfoByName("DOCNUM") is PropertyInfo docNumProps)
                        viData.SetValue(docNumProps, frm.SelectedDate);

                    // The route is set to 2 both in the document and in the template card, so the
                    // two stay in sync when saved.
                    viData.SetValue("ROUTE", 2);//при копіюванні документу, що НЕ знаходиться в обробці, ставити ознаку "2-нач"
                    ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImpl.FTmpl).TmplDS.RDCARD[0].ROUTE = 2;

                    var charCode = ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImpl.FTmpl).CharCode;

                    // COMMENT is cleared except for the four listed template codes, which keep the
                    // source comment.
                    if (viData.GetPropertyInfoByName("COMMENT") != null &&
                        charCode != "MULTIDOC" && charCode != "NDT_MLT1" &&
                        charCode != "NP_CRM2" && charCode != "2SIDEDOC")
                    {
                        viData.SetField("COMMENT", (string)null);
                    }

                    // When the user chose to change the main table date, DOCDATE takes the chosen
                    // date.
                    if (frm.SetMainTableDate && viData.GetPropertyInfoByName("DOCDATE") != null)
                        viData.SetValue("DOCDATE", frm.SelectedDate);

                    // Мінюємо номер документа, якщо є поле в таблиці
                    bool reNumDocNum = viData.GetPropertyInfoByName("DOCNUM") != null;
                    // DOCNUM takes priority: NUM is checked only when there is no DOCNUM field, so
                    // at most one of the two gets a new number.
                    bool reNumNum = false;
                    if (!reNumDocNum)
                        reNumNum = viData.GetPropertyInfoByName("NUM") != null;

                    if (reNumDocNum || reNumNum)
                    {
                        string nextDocNum =
                             ObjHelper.GetRTFs.GetNextDocNum(navDocData.FCardCode, ZvitClientInterface.Client.Globals.CurrentFirm);
                        // A null next number leaves the field as it is.
                        if (nextDocNum != null)
                        {
                            if (reNumDocNum)
                                viData.SetValue("DOCNUM", nextDocNum);
                            else
                                viData.SetValue("NUM", nextDocNum);
                        }
                        // The checksum is computed again whenever either number field exists,
                        // because the document content changed.
                        docImpl.FCtrlSum = CRC32VD.ComputeDocumentCheckSum(viData);
                    }

                    // The executor name on the card becomes the current user's FIO, if the user
                    // record is found.
                    var currUser = ObjHelper.GetUser.GetUserData((int)ZvitClientInterface.Client.Globals.UserID);
                    if (currUser.Count > 0)
                        ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImpl.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = currUser[0]["FIO"].ToString();

                    // The new card code is taken from the copy before saving and is used
                    // afterwards to set its route and open it.
                    newCardCode = docImpl.FCardCode;
                    //створимо копію документу
                    docImpl.SaveDocument(ObjHelper.GetReps);

                    //встановимо маршрут для картки
                    ZvitInterface.ObjHelper.GetRTFs.SetDocRoute(newCardCode);

                }
                finally
                {
                    // Disposal goes through IDisposable, because the copy is not in a using block.
                    if (docImpl != null)
                        ((IDisposable)docImpl).Dispose();
                }
            }

            // Only a positive card code refreshes the main window and reloads this control with
            // the copy, keeping the current mode, filter, action handler and subsystem.
            if (newCardCode > 0)
            {
                ZvitClientInterface.Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.Common);
                Run(new UCDocRunParams
                {
                    CardCode = newCardCode,
                    RtfPartMode = _RtfPartMode,
                    OpFilter = _DocOperFilter,
                    ActionHandler = _ActionHandler,
                    SubSystem = _SubSystem
                });
            }
        }


        #endregion

        #region Інше
        void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        /// <summary>
        /// Перегялнути файл довідки
        /// </summary>
        /// <param name="tool"></param>
        void run_help_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Help files are looked up in the help folder under the application base directory.
            var sHelpFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help");

            // конкретний файл обмежений позначкою символу коду функції в стилі рядка
            var sHelpFile = System.IO.Path.Combine(sHelpFolder, CharCode + ".chm");
            // A help file named after the template's char code wins; without one, the general
            // help.chm is used.
            if (!System.IO.File.Exists(sHelpFile))
                // шукаємо загальний файл його
                sHelpFile = System.IO.Path.Combine(sHelpFolder, "help.chm");

            Help.ShowHelp(this, sHelpFile);
        }

        #region управляння випадками с додовання документів

        /// <summary>
        /// These handlers pass a single ExecAction to RunAction together with the tool that was
        /// clicked.
        /// </summary>
        private void add_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RunAction(ControlAdapter.ExecAction.AddRec, tool);
        }

        private void link_primary_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RunAction(ControlAdapter.ExecAction.CrtPrimaryDoc, tool);
        }

        private void set_pctop_ex_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RunAction(ControlAdapter.ExecAction.SetOpExecuted, tool);
        }

        /// <summary>
        /// Додать приложения (пошвидкому)
        /// </summary>
        /// <param name="tool"></param>
        private void add_docappendix_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // After adding, the appendix data is reloaded and the appendix tab is shown, so the
            // new appendix is visible; then the menu is updated through the ITabUserControl2
            // interface.
            RunAction(ControlAdapter.ExecAction.AddAppendix, tool);
            _PropsTabViewer.UpdateAppendixData();
            _PropsTabViewer.ShowAppendixTab();

            ((ITabUserControl2)this).UpdateMenu();
        }


        /// <summary>
        /// Opens the appendix form and then updates the menu through the ITabUserControl2
        /// interface.
        /// </summary>
        private void view_docappendix_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            _PropsTabViewer.ShowAppendixForm();
            ((ITabUserControl2)this).UpdateMenu();
        }

        #endregion управляння випадками с додовання документів

        #endregion
    }
}
