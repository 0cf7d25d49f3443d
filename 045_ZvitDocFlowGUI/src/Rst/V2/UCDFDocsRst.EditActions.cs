/*
 * Handles the actions a user starts on documents in the register grid: actions from the properties
 * panel, and the toolbar commands that create, edit, delete, restore, upgrade and copy documents.
 * Each command reads the selection through GetDocInfoList or its row-typed variant. It then checks
 * demo mode or module licensing, template read-only state and access settings, and hands the work
 * to PDRstUtils, NaklManager, RtfRstManager or DocManager. Slow steps run through
 * Utils.RunInThread, and their results come back in captured locals. New card codes go to the
 * shared _PrevOpenedCardCode and raise _DelayUpdating, and counters such as _RefreshTryingLock and
 * _LockRefresh are raised around an action and lowered after it.
 */
using System;
using System.Threading;
using MELVILIA;
using MELVILIA.Config;
using System.Windows.Forms;

using ZvitShared;
using ZvitCorpGUI;
using ZvitInterface.ExeCryptor;
using ZvitInterface;
using EvreTix;
using EvreTix.VALRERELDoc;
using ZvitInterface.Doc;
using ZvitClientInterface;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView;

using EvreTix.Doc;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using ZvitInterface.RTFDoc;
using ZvitData.V2;
using System.Collections.Generic;
using ZvitData;
using Infragistics.Win.UltraWinToolbars;
using Adm = ZvitInterface.Adm;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        #region Обработка событий окна просмотра свойств

        /// <summary>
        /// Обработчик событий окна просмотра свойств
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            // The card code and form code come from the document shown in the properties panel,
            // while the route, SDOCTYPE, read-only flag, CHARCODE and blocking code come from
            // CurRow.
            var docInfo = _CurPropsDoc;
            if (docInfo == null)
                return;

            var cardCode = docInfo.FCardCode;

            // CheckForBlocking receives this list by reference for the documents it reports as
            // blocked; when that check returns true the whole action is dropped before any counter
            // is touched.
            List<BlockedDocInfo> lockedDocs = new List<BlockedDocInfo>();

            // Проверяет все действия, связанные с перемещением документов по статусам, на блокировку документов
            // перед ипользованием событий контекстного меню, панели инструментов и т.п.
            //
            if (PDRstUtils.CheckForBlocking(CurRow.CODE, CurRow.IsDOCNUMNull() ? string.Empty : CurRow.DOCNUM, CurRow["DOCNAME"].ToString(), e.Name, ref lockedDocs, true))
                return;

            // Any non-zero READONLYTMPL counts as protected, and this flag is passed to every
            // invoice-rights check below so the rights lookup can treat protected rows on their
            // own terms.
            bool fProtected = CurRow.READONLYTMPL != 0;

            // Raised for the whole action and lowered in the outer finally, so an early return,
            // such as a denied right, still restores the counter.
            _RefreshTryingLock++;
            try
            {
                // The row's route, cast to RTFDocRoute, is passed when opening document views and
                // later chooses between the inner and outer rights for the Check action.
                var tplVariant = (RTFDocRoute)CurRow.ROUTE;

                // Resending a receipt is handled before any form-specific rights check and returns
                // at once, so none of the refresh and menu steps at the end run for it.
                if (e.Name == "sendKvtAgain")
                {
                    try
                    {
                        // Raised only around the resend and lowered in finally; UpdatePropsPanel
                        // is called explicitly once the counter is back down.
                        _LockUpdateProps++;
                        PDRstUtils.SendKvtAgain(new List<long>() { cardCode });
                    }
                    finally
                    {
                        _LockUpdateProps--;
                    }

                    UpdatePropsPanel();
                    return;
                }

                // Tri-state result of the rights checks: null means the action name matched no
                // case, false ends the method, and true lets the action continue.
                bool? permit = null;

                // Invoice forms get per-action rights from the invoice settings and are then
                // handed to NaklManager unless a case already performed the action; every other
                // form goes through RtfRstManager instead.
                if (NaklFunction.IsNaklForm(docInfo.FormCode))
                {
                    // Доступ к действиям свойств строки накладной в зависимости от
                    // прав отделения

                    switch (e.Name)
                    {
                        case "Open":
                            permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.Nakl_OpenDoc, AccessSettings, true,
                                fProtected);
                            if (permit != true)
                                break;

                            // Marking the event performed here keeps NaklManager below from
                            // handling Open a second time.
                            e.Perfomed = true;

                            OpenDocView(docInfo.FCardCode, true, false, CurRow["CHARCODE"].ToString(), tplVariant,
                                docInfo.FCardData.IDORG);
                            break;

                        case "Edit":
                        case "CreateNewVerNakl":
                            // Rows with SDOCTYPE 10100 are checked against
                            // Nakl_CreateNewDocInCreditNote and all others against Nakl_EditDoc;
                            // the edit itself is left to NaklManager because e.Perfomed stays
                            // false.
                            if (CurRow.SDOCTYPE == 10100) {
                                permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.Nakl_CreateNewDocInCreditNote,
                                    AccessSettings, true, fProtected);
                            } else {
                                permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.Nakl_EditDoc, AccessSettings,
                                    true, fProtected);
                            }
                            break;

                        case "Send":
                        case "SendPtn":
                            permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.Nakl_SendDoc, AccessSettings, true,
                                fProtected);
                            // Only an explicit denial stops the send here; an empty selection also
                            // breaks without marking the event performed, so the action then falls
                            // through to NaklManager.
                            if (permit == false)
                                break;

                            var infoDocList1 = GetDocInfoList();
                            if (infoDocList1.Count <= 0)
                                break;

                            // SendPartner gets two delegates that raise and lower _LockRefresh
                            // around its work and a completion delegate that refreshes the grid
                            // and the menu.
                            PDRstUtils.SendPartner(infoDocList1, AccessSettings,
                                delegate { ++_LockRefresh; },
                                delegate { --_LockRefresh; },
                                delegate
                                {
                                    RefreshView();
                                    UpdateMenu();
                                });

                            e.Perfomed = true;
                            break;

                        case "SendDPA":
                            var infoDocList2 = GetDocInfoList();

                            // In demo mode the license warning is shown and the action counts as
                            // performed, so neither the rights check nor NaklManager runs for it.
                            if (Client.Globals.DemoMode)
                            {
                                MsgBox.Show(
                                    LicenseMessage.GetWarnMessage(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                                e.Perfomed = true;
                                break;
                            }

                            permit = PDRstUtils.IsUserAccessible(
                                    Adm.SettingsType.Nakl_SendDpa, AccessSettings, true, fProtected);
                            if (permit == false)
                                break;

                            if (infoDocList2.Count <= 0)
                                break;

                            // Same delegate pattern as SendPartner, except that the completion
                            // delegate only refreshes the view and does not update the menu.
                            PDRstUtils.SendDPA(infoDocList2, AccessSettings,
                                delegate { ++_LockRefresh; },
                                delegate { --_LockRefresh; },
                                delegate
                                {
                                    RefreshView();
                                }, false, true, false, null);

                            e.Perfomed = true;
                            break;

                        // Only the right is checked here; the unarchive-and-send itself reaches
                        // NaklManager because e.Perfomed is left false.
                        case "UnarchiveSendDpa": // Виведення із архіву + Відправити до ДПА

                            permit = PDRstUtils.IsUserAccessible(
                                    Adm.SettingsType.Nakl_SendDpa, AccessSettings, true, fProtected);

                            break;


                        case "Copy":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_Copy, AccessSettings, true, fProtected);
                            break;

                        case "Print":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_Print, AccessSettings, true, fProtected);
                            break;

                        case "MoveToTrash":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_MoveToTrash, AccessSettings, true, fProtected);
                            // When trashing is allowed, the stored exchange document id for this
                            // card is replaced with an empty string before the action is passed
                            // on.
                            if (permit == true)
                                ZvitInterface.ObjHelper.GetReps.SaveExchangeDocId(string.Empty, docInfo.FCardCode);
                            break;
                    }

                    // A denied right returns before the blocking, the manager call and every
                    // refresh step below.
                    if (permit.HasValue && !permit.Value)
                        return;

                    if (!e.Perfomed)
                    {
                        try
                        {
                            // The row is marked blocked for this action while NaklManager runs and
                            // unblocked in finally, so an exception in the manager or in opening
                            // the view cannot leave it blocked.
                            PDRstUtils.SetDocBlocked(CurRow.CODE, e.Name, true);
                            NaklManager.OnActionNaklDoc(new List<long>() { CurRow.CODE }, e, SubSystems.DocFlowRst_Nakl);

                            // After SetNaklEditForReSend the document view opens at once, still
                            // inside the blocked section.
                            if (e.Name == "SetNaklEditForReSend")
                            {
                                OpenDocView(docInfo.FCardCode, true, false,
                                    CurRow["CHARCODE"].ToString(), tplVariant, CurRow.IDORG);
                            }
                        }
                        finally
                        {
                            PDRstUtils.SetDocBlocked(CurRow.CODE, e.Name, false);
                        }
                    }
                }
                else
                {
                    // Non-invoice forms reuse the invoice rights for send, copy, print and trash;
                    // Open and Edit use the RTF open right with the protected flag forced to
                    // false.
                    switch (e.Name)
                    {
                        case "Open":
                        case "Edit":
                            permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.RTF_OpenDoc, AccessSettings, true, false);
                            break;

                        case "Send":
                        case "SendAgain":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_SendDoc, AccessSettings, true, fProtected);
                            break;

                        case "Copy":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_Copy, AccessSettings, true, fProtected);
                            break;

                        case "Print":
                            permit = PDRstUtils.IsUserAccessible(
                                Adm.SettingsType.Nakl_Print, AccessSettings, true, fProtected);
                            break;

                        case "MoveToTrash":
                            permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.Nakl_MoveToTrash, AccessSettings,
                                    true, fProtected);
                            break;
                    }

                    if (permit.HasValue && !permit.Value)
                        return;

                    // When VALRERELDocHelper.IsWindows2000() is true, non-invoice actions stop
                    // after the rights check and never reach the RTF manager or the refresh steps.
                    if (VALRERELDocHelper.IsWindows2000())
                        return;

                    // A short-lived RtfRstManager for this card and the UserData part handles the
                    // action, and the using block disposes it as soon as the handler returns.
                    using (var mgr = new RtfRstManager(
                        cardCode, _PropsTabViewer, RTFDocPart.UserData, false, SubSystems.DocFlowRst))
                    {
                        mgr._PropsTabViewer_Action(sender, e);
                    }
                }

                // Check runs after either branch; the route picks the inner or outer check right,
                // and the info_in_check_proto toolbar toggle, when present and checked, supplies
                // the last argument to check_doc_Execute.
                if (e.Name == "Check")
                {
                    if (tplVariant == RTFDocRoute.Inner)
                        permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.CheckInnerDoc, AccessSettings, true, fProtected);
                    else
                        permit = PDRstUtils.IsUserAccessible(Adm.SettingsType.CheckOuterDoc, AccessSettings, true, fProtected);

                    // permit always has a value here, because both branches just above assign it.
                    if (permit.Value)
                    {
                        var infoInCheckProto = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                        PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(),
                            infoInCheckProto != null && infoInCheckProto.Checked);

                        e.Perfomed = true;
                    }

                    // Check returns before the general refresh, so the grid is not reloaded for
                    // it.
                    return;
                }

                // Both DPA confirmation actions reload the document list through ShowDocs; every
                // other action that reaches this point only refreshes the view and the menu.
                if (e.Name == DocActions.DpaNotSendConfirm.ToString() ||
                        e.Name == DocActions.DpaNotReceiveConfirm.ToString())
                {
                    ShowDocs();
                }
                else
                {
                    RefreshView();
                    UpdateMenu();
                }

                if (e.Name == DocActions.HandOverNaklSigned.ToString())
                {
                    // After a signed invoice is handed over, the user is asked whether to look for
                    // a linked risk answer in the DPA for this card.
                    if (MsgBox.Show(DocEditAction.AskQryGnauRiskAnswerLinkedDoc,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        DocManager.CheckRiskAnswInDPA(new List<long>() { cardCode }, true, GetSubSystem());
                }

                // Action names made of OpenGnauRiskAnswerLinkedDoc plus a number carry the linked
                // card code; for example, OpenGnauRiskAnswerLinkedDoc12345 yields 12345, and a
                // non-numeric suffix fails TryParse so nothing opens.
                if (e.Name.StartsWith("OpenGnauRiskAnswerLinkedDoc")
                    && long.TryParse(e.Name.Substring("OpenGnauRiskAnswerLinkedDoc".Length), out var linkedDocCode))
                {
                    // The form code of the linked card decides the viewer: invoice forms open
                    // through PDRstUtils.OpenDocView, and all others through DocManager with the
                    // document loaded via IReps.
                    var reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                    var linkedFormCode = reps.GetFormCodeByCardCode(linkedDocCode);
                    if (NaklFunction.IsNaklForm(linkedFormCode))
                        PDRstUtils.OpenDocView(linkedDocCode, true, false, Client.Globals.CurrentFirm, false, true,
                            SubSystems.DocFlowRst);
                    else
                        DocManager.OpenDocView(reps.OpenDocument(linkedDocCode, false), GetSubSystem());
                }

                // import1DF is passed to UpdateMenuStatusVisible with false after every action
                // that gets this far.
                RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            }
            finally
            {
                // Balances the increment made before the try.
                _RefreshTryingLock--;
            }
        }
        #endregion

        #region Общие события управляющих элементов функционального окна
        #region addproutconsolednakl_Execute
        /// <summary>
        /// Adds a supplementary document to the selected invoices; an empty selection does nothing,
        /// a read-only structured template for the firm type shows an access error, and otherwise
        /// the invoice-append right must pass.
        /// </summary>
        public void addprdodonnakl_Execute(ToolBase tool)
        {
            #region Виділені документи: форма Накладна
            var docsInfo = GetDocInfoList();

            if (docsInfo == null || docsInfo.Count == 0)
                return;
            #endregion

            #region Перевірка виділеного шаблону і прав доступу користувача у відділенні на додавання шаблону

            // The flags are combined with OR: TemplateWithStruct plus DocTypeJur when
            // IsCurrFirmJur is true, and DocTypeFiz otherwise.
            NaklOpt n_opt = NaklOpt.TemplateWithStruct;
            if (Client.Globals.IsCurrFirmJur) n_opt |= NaklOpt.DocTypeJur;
            else n_opt |= NaklOpt.DocTypeFiz;
            
            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, n_opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                var resInsert = IsUserAccessible(Adm.SettingsType.Nakl_InsertNakAppend);
                if (!resInsert) return;
            }
            #endregion

            // A positive card code means a document was created; it is remembered as the last
            // opened card and a delayed update is requested, while zero or less leaves the view
            // state alone.
            var cardCode = PDRstUtils.adddodonnakl_Execute(docsInfo);
            if (cardCode > 0)
            {
                _DelayUpdating = true;
                _PrevOpenedCardCode = cardCode;
            }
        }

        /// <summary>
        /// Builds a new outer document from the selected rows. Only inner, non-archived rows with
        /// SDocType 10100 qualify. Before that it checks module licensing, template read-only state
        /// and the append right, and the result opens as J1201008.
        /// </summary>
        public void addproutnakloninnakl_Execute(ToolBase tool)
        {
            #region Запуск из-под Протект
            // Demo mode, or CanRunModule returning false for this firm and DocFlowRst_BorgNakl,
            // stops the command with the license warning.
            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            if (Client.Globals.DemoMode || !protect.CanRunModule(Client.Globals.CurrentFirm,
                SubSystems.DocFlowRst_BorgNakl))
            {
                MsgBox.Show(
                    LicenseMessage.GetWarnMessage(),
                    Client.Globals.PrgName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            #endregion

            #region Проверка шаблона и прав доступа пользователя в филиале на добавление шаблона
            NaklOpt n_opt = NaklOpt.Template;
            if (Client.Globals.IsCurrFirmJur) n_opt |= NaklOpt.DocTypeJur;
            else n_opt |= NaklOpt.DocTypeFiz;

            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, n_opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                var resInsert = IsUserAccessible(Adm.SettingsType.Nakl_InsertNakAppend);
                if (!resInsert) return;
            }
            #endregion

            #region Відфільтруємо документи, щоб була накладна в реестрах
            var docsInfo = GetDocInfoList();
            // The loop walks backwards so that RemoveAt never shifts an entry not yet visited; for
            // example, with three rows where only index 1 qualifies, indexes 2 and then 0 are
            // removed and one row remains.
            for (int i = docsInfo.Count - 1; i > -1; i--)
            {
                var info = docsInfo[i];
                if (info.Route != (int)RTFDocRoute.Inner
                    || info.SDocType != 10100
                    || info.IsArchivedDoc)
                    docsInfo.RemoveAt(i);
            }
            if (docsInfo.Count == 0)
                return;
            #endregion

            // The delegate assigns the created card code, and the test below reads whatever value
            // it holds once RunInThread returns; zero means nothing was created.
            long newCardCode = 0;
            ZvitClientInterface.Utils.RunInThread(
                (ThreadStart)delegate
                {
                    PDRstUtils.addproutnakloninnakl_Execute(docsInfo, out newCardCode);
                }
            );

            if (newCardCode != 0)
            {
                // The new document always opens with CharCode J1201008 and the outer route under
                // the resolved current firm, whatever the source rows were.
                OpenDocView(newCardCode, true, true, "J1201008", RTFDocRoute.Outer, Client.Globals.CurrentFirmResolved);
            }
            // The delayed update is requested even when no document was created.
            _DelayUpdating = true;
        }

        /// <summary>
        /// Follows the same licensing, template, rights and filtering steps as
        /// addproutnakloninnakl_Execute; only the PDRstUtils call that builds the new document
        /// differs.
        /// </summary>
        public void addproutconsolednakl_Execute(ToolBase tool)
        {
            #region Запуск из-под Протект
            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            if (Client.Globals.DemoMode || !protect.CanRunModule(Client.Globals.CurrentFirm,
                SubSystems.DocFlowRst_BorgNakl))
            {
                MsgBox.Show(
                    LicenseMessage.GetWarnMessage(),
                    Client.Globals.PrgName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            #endregion

            #region Проверка шаблона и прав доступа пользователя в филиале на добавление шаблона
            NaklOpt n_opt = NaklOpt.Template;
            if (Client.Globals.IsCurrFirmJur) n_opt |= NaklOpt.DocTypeJur;
            else n_opt |= NaklOpt.DocTypeFiz;

            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, n_opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                var resInsert = IsUserAccessible(Adm.SettingsType.Nakl_InsertNakAppend);
                if (!resInsert) return;
            }
            #endregion

            #region Відфільтруємо документи, щоб була накладна в реестрах
            var docsInfo = GetDocInfoList();
            for (int i = docsInfo.Count - 1; i > -1; i--)
            {
                var info = docsInfo[i];
                if (info.Route != (int)RTFDocRoute.Inner
                    || info.SDocType != 10100
                    || info.IsArchivedDoc)
                    docsInfo.RemoveAt(i);
            }
            if (docsInfo.Count == 0)
                return;
            #endregion
            // As in the previous command, the card code is assigned inside the delegate and read
            // only after RunInThread returns.
            long newCardCode = 0;
            ZvitClientInterface.Utils.RunInThread(
                (ThreadStart)delegate
                {
                    PDRstUtils.addproutconsolednakl_Execute(docsInfo, out newCardCode);
                }
            );

            if (newCardCode != 0)
            {
                OpenDocView(newCardCode, true, true, "J1201008", RTFDocRoute.Outer, Client.Globals.CurrentFirmResolved);
            }
            _DelayUpdating = true;
        }



        /// <summary>
        /// Creates a UserData document through add_ExecuteEx with a null optional int; a positive
        /// card code is remembered and a delayed update requested.
        /// </summary>
        private void addpr_Execute(ToolBase t)
        {
            long cardCode = 0;
            PDRstUtils.add_ExecuteEx(out cardCode, RTFDocPart.UserData, AccessSettings,
                default(System.Nullable<int>), SubSystems.DocFlowRst);
            if (cardCode > 0)
            {
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }
        }

        private void addeverydoc_Execute(ToolBase t)
        {
            // Creation parameters for a MULTIDOC document for the current user and firm, with a
            // fixed GlobalEdrpou and a generated GUID.
            var cp = new RTFDocCrtParam()
            {
                CharCode = "MULTIDOC",
                GlobalEdrpou = "311131113",
                CrtUserId = ZvitClientInterface.Client.Globals.UserID,
                GenGUID = true,
                OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm
            };
            var cardCode = ZvitInterface.ObjHelper.GetRtfDoc.CreateRTFDocument(cp, true);
            // A card code below 1 means creation failed; the user sees a connection error and
            // nothing opens.
            if (cardCode < 1)
            {
                MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The document opens under DocFlowAllRegs, and _PrevOpenedCardCode and _DelayUpdating
            // are left unchanged.
            PDRstUtils.OpenDocView(cardCode, false, true, cp.CharCode, Client.Globals.CurrentFirmResolved, false, true,
                SubSystems.DocFlowAllRegs);
        }

        /// <summary>
        /// The four addpr…nakl… commands differ only in which PDRstUtils creator they call; each
        /// passes PeriodChkType.Year with the filter date and access settings, and keeps a positive
        /// result for the delayed update.
        /// </summary>
        public void addprnakl_Execute(ToolBase t)
        {
            var cardCode = PDRstUtils.addnakl_Execute(RTFDocPart.UserData, PeriodChkType.Year,
                GetFilterPerDate(), AccessSettings);
            if (cardCode > 0)
            {
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }
        }

        public void addprdodnakl_Execute(ToolBase t)
        {
            var cardCode = PDRstUtils.adddodnakl_Execute(RTFDocPart.UserData, PeriodChkType.Year,
                GetFilterPerDate(), AccessSettings);
            if (cardCode > 0)
            {
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }
        }

        public void addprnakl22_Execute(ToolBase t)
        {
            var cardCode = PDRstUtils.addnakl22_Execute(RTFDocPart.UserData, PeriodChkType.Year,
                GetFilterPerDate(), AccessSettings);
            if (cardCode > 0)
            {
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }
        }

        public void addprdodnakl22_Execute(ToolBase t)
        {
            var cardCode = PDRstUtils.adddodnakl22_Execute(RTFDocPart.UserData, PeriodChkType.Year,
                GetFilterPerDate(), AccessSettings);
            if (cardCode > 0)
            {
                _PrevOpenedCardCode = cardCode;
                _DelayUpdating = true;
            }
        }

        private void addNewVerPN_Execute(ToolBase tool)
        {
            #region Застосовується  PDRstUtils.UpgradeNaklDocForm
            // Keeps only rows with SDocType 10100 before upgrading their form; the loop walks
            // backwards so removals keep the indexes valid, and an empty list still reaches
            // UpgradeNaklDocForm.
            var info = GetDocInfoList();
            for (int i = info.Count - 1; i >= 0; i--)
            {
                if (info[i].SDocType != 10100)
                    info.RemoveAt(i);
            }
            PDRstUtils.UpgradeNaklDocForm(info);
            #endregion

            _DelayUpdating = true;
        }

        private void addNewVerAdd2_Execute(ToolBase tool)
        {
            #region Застосовується  PDRstUtils.UpgradeNaklDocForm
            // Same as addNewVerPN_Execute except that rows with SDocType 10101 are kept.
            var info = GetDocInfoList();
            for (int i = info.Count - 1; i >= 0; i--)
            {
                if (info[i].SDocType != 10101)
                    info.RemoveAt(i);
            }
            PDRstUtils.UpgradeNaklDocForm(info);
            #endregion

            _DelayUpdating = true;
        }

        /// <summary>
        /// Runs the same selection, template and rights checks as addprdodonnakl_Execute, but with
        /// NoTemplate flags, and builds the new document through addsmkormsg_Execute.
        /// </summary>
        public void addsmkormsg_Execute(ToolBase tool)
        {
            #region Виділені документи
            var docsInfo = GetDocInfoList();

            if (docsInfo == null || docsInfo.Count == 0)
                return;
            #endregion

            #region Перевірка виділеного шаблону і прав доступу користувача у відділенні на додавання шаблону
            NaklOpt n_opt = NaklOpt.NoTemplate;
            if (Client.Globals.IsCurrFirmJur) n_opt |= NaklOpt.DocTypeJur;
            else n_opt |= NaklOpt.DocTypeFiz;

            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, n_opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                var resInsert = IsUserAccessible(Adm.SettingsType.Nakl_InsertNakAppend);
                if (!resInsert) return;
            }
            #endregion

            var cardCode = PDRstUtils.addsmkormsg_Execute(docsInfo);
            if (cardCode > 0)
            {
                _DelayUpdating = true;
                _PrevOpenedCardCode = cardCode;
            }
        }

        public void edit_Execute(ToolBase t)
        {
            // The selection is read as typed grid rows because the archive flag, ISCARD and ROUTE
            // are needed per row.
            var docsInfo = GetDocInfoListRst<DFDocsDS.GALSARIXRow>();

            if (docsInfo == null || docsInfo.Count == 0)
                return;

            // When the selection exceeds SIMULTANEOUSLY_OPENING_DOCS_MAX, the warning shows both
            // counts and no document opens at all.
            if (docsInfo.Count > SIMULTANEOUSLY_OPENING_DOCS_MAX)
            {
                MsgBox.Show(
                    string.Format(DFResource.ManyDocsOpen, docsInfo.Count, SIMULTANEOUSLY_OPENING_DOCS_MAX),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // A 1-based counter; i == docsInfo.Count marks the last row, so with three rows only
            // the third call gets true.
            var i = 1;

            foreach (DFDocsDS.GALSARIXRow info in docsInfo)
            {
                // A missing or DBNull ISARCHIVE value counts as not archived; archived rows open
                // through OpenDocViewFromArchive with a non-zero ISCARD turned into true.
                var isDocFromArch = info[ISARCHIVE] != null && info[ISARCHIVE] != DBNull.Value
                    ? Convert.ToBoolean(info[ISARCHIVE])
                    : false;
                if (isDocFromArch)
                {
                    OpenDocViewFromArchive(info.CODE, info.ISCARD != 0, info["CHARCODE"].ToString(),
                        (RTFDocRoute)info.ROUTE, i == docsInfo.Count);
                }
                else
                {
                    PDRstUtils.edit_Execute(info.CODE, info["SDOCTYPE"], RTFDocPart.UserData, AccessSettings,
                        info["CHARCODE"].ToString(), i == docsInfo.Count);
                }

                i++;
            }
        }

        public void del_Execute(ToolBase t)
        {
            // Assigned inside the worker delegate; when it stays false the grid is left untouched,
            // and when it is true the documents are reloaded and InitializeRow is fired again for
            // the rows.
            var res = false;

            ZvitClientInterface.Utils.RunInThread(
                (ThreadStart)delegate
                {
                    res = PDRstUtils.del_Execute(GetDocInfoList(), AccessSettings);
                }
            );

            if (!res)
                return;

            ShowDocs();
            ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
        }

        public void restore_from_trash_Execute(ToolBase tool)
        {
            // Passes false for restore; OnTrashActionExecute hands this flag to PDRstUtils as the
            // inTrash argument.
            OnTrashActionExecute(false);
        }

        private void OnTrashActionExecute(bool inTrash)
        {
            // The selection is read before the worker runs, so the delegate works on a list
            // already built on the calling thread.
            var docsInfo = GetDocInfoList();

            var res = false;

            ZvitClientInterface.Utils.RunInThread(
                (ThreadStart)delegate
                {
                    res = PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true);
                }
            );

            // On success the grid reloads the same way as after a delete; on failure only
            // RefreshView runs.
            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
            }
            else
            {
                RefreshView();
            }
        }

        public void copyoutgoingtoincoming_Execute(ToolBase tool)
        {
            // A positive card code is remembered and the grid is reloaded at once through
            // ShowDocs, without raising _DelayUpdating.
            var newCardCode = PDRstUtils.CopyOutgoingToIncoming(GetDocInfoList());
            if (newCardCode > 0)
            {
                _PrevOpenedCardCode = newCardCode;
                ShowDocs();
            }
        }
        #endregion
        #endregion
    }
}
