/*
 * Hosts a tabbed document view that opens, checks and closes documents. Run goes through
 * SeekCreateControl, which reuses an open UCDoc tab for the same card code or builds a new one,
 * and then applies the run parameters. The constructor loads the main navigator, fills the route
 * table, builds the properties tab in one of two layouts and decides whether an automatic edition
 * is needed. Check runs the document's CHECK script, the signer check and, for bank documents,
 * checks on their appendices, then refreshes the error highlighting. On close, an incoming
 * delivered document may first ask the user to accept it, and then each navigator in _DocNavList
 * must agree before the view is cleared.
 */
namespace EvreTix.RTFDoc.RTFView
{
    using DevExpress.Pdf;
    using DevExpress.XtraBars;
    using DevExpress.XtraRichEdit;
    using Google.Apis.Auth.OAuth2;
    using Google.Apis.Gmail.v1;
    using Google.Apis.Gmail.v1.Data;
    using Google.Apis.Services;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using Microsoft.Identity.Client;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Security.Authentication;
    using System.Windows.Forms;
    using TXTextControl;
    using MELVILIA.Config;
    using MELVILIA.Document;
    using MELVILIA.Document.Data;
    using EvreTix;
    using EvreTix.Doc;
    using EvreTix.Doc.DocProps;
    using ZvitInterface.ExeCryptor;
    using System.Xml.Serialization;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitInterface.RTFDoc;
    using ZvitClientInterface;
    using ZvitShared.Client;
    using ZvitShared.Helpers;
    using ZvitShared.Resource;
    using Infragistics.Win.Printing;
    using DevExpress.XtraPdfViewer;


    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {
        private string _PossibleActions = string.Empty;

        private bool _FirstTimeRaise = true;

        #region  ITabUserClose Members

        /// <summary>
        /// Returns Yes at once when there is no main navigator. Otherwise it may first offer the
        /// accept dialog, then asks each navigator in turn. The first result that is not Yes is
        /// returned before ClearBeforeClose runs, so a refused close leaves the view intact.
        /// </summary>
        public CloseControlResult TryCloseControl(ref object userData)
        {
            if (MainNav == null) return CloseControlResult.Yes;
            UpdateNotation();

            if (_CurrNav != null && !_CurrNav.NavDocData.IsBlocked)
            {
                // A document counts as in the trash only when its card data exists, INTRASH is not
                // null and INTRASH is greater than zero. Missing card data counts as not in the
                // trash.
                bool intrash = _CurrNav.NavDocData.FCardData != null && !_CurrNav.NavDocData.FCardData.IsINTRASHNull() ? _CurrNav.NavDocData.FCardData.INTRASH > 0 : false;
                ZRTFTemplateImplData tmpl = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
                // The accept prompt is offered only when every condition holds: the document is
                // not in the trash, it uses an RTF template, it is delivered and incoming, it is
                // not a BuhCourier document, the user has document-operation access, the template
                // is not read-only and this card is the last version.
                if (!intrash && tmpl != null && _CurrNav.NavDocData.FDocSendStt == DocSendStt.WasDelivered &&
                    _CurrNav.Route == RTFDocRoute.Incoming && SDocType != SDoc.BuhCourier &&
                    SubSystemAccess.IsAccess(_SubSystem, SettingsType.DocAccessToDocOper, false) &&
                    !_CurrNav.ReadOnlyTmpl &&
                    ObjHelper.GetRTFs.CheckLastVer(_CurrNav.CardCode))
                {
                    // The safe-navigation operator makes this compare a null char code, which
                    // differs from SEVOVV, so the prompt is still shown in that case.
                    if (string.Compare(_CurrNav?.CharCode, "SEVOVV") != 0)
                    {
                        using (FormAcceptPrimaryDoc l = new FormAcceptPrimaryDoc())
                        {
                            // Cancelling the dialog runs neither operation and the close
                            // continues. OK runs operation 5 when the dialog reports Imported and
                            // operation 7 otherwise.
                            if (l.ShowDialog() == DialogResult.OK)
                            {
                                if (l.Imported)
                                {
                                    RtfOp_5_Execute(null);
                                }
                                else
                                {
                                    RtfOp_7_Execute(null);
                                }
                            }
                        }
                    }
                }
            }


            foreach (var item in _DocNavList)
            {
                if (item != null)
                {
                    CloseControlResult rzlt = item.TryCloseControl(ref userData);
                    if (rzlt != CloseControlResult.Yes) return rzlt;
                }
            }
            ClearBeforeClose();
            return CloseControlResult.Yes;


        }

        /// <summary>
        /// Works like TryCloseControl, but with a yes/no answer from each navigator. The first
        /// false is returned and skips ClearBeforeClose.
        /// </summary>
        public bool CloseControlQueryUser(object userData)
        {
            foreach (var item in _DocNavList)
            {
                if (item != null)
                {
                    bool rzlt = item.CloseControlQueryUser(userData);
                    if (!rzlt) return rzlt;
                }
            }
            ClearBeforeClose();
            return true;
        }

        #endregion

        private void show_window_Execute(ToolBase tool)
        {
            DocManager.show_window(MainNav.CardCode);
        }

        private void check_doc_Execute(ButtonTool b)
        {
            Check(false);
        }

        /// <summary>
        /// Starts with rzlt true and clears it only when errors are found while the document is
        /// being prepared for sending, or is waiting for a signature. If there is no CHECK script,
        /// no signer field and the document is not a bank document, it returns true early. In that
        /// case it shows an error message unless isBackground is true.
        /// </summary>
        private bool Check(bool isBackground = false)
        {
            PostDocumentData();
            bool rzlt = true;
            ZDocumentImplData nd = MainNav.NavDocData;
            VisualDocument vdoc = nd.GetDocumentInstance();
            DocStatus status = nd.FStatus;

            // The error count is taken before the checks so that a change in the count, or in the
            // status, can be detected afterwards.
            int cnt = nd.ErrorInfo == null ? 0 : nd.ErrorInfo.Count;
            bool scriptCheckExists = vdoc.Script.ScriptMethodList != null &&
                                     vdoc.Script.ScriptMethodList.ContainsKey("CHECK");
            bool bankDoc = NaklFunction.IsBankDoc(MainNav.CharCode);
            PostDocumentData();
            if (scriptCheckExists)
            {
                RtfRstManager.CheckDocument(nd, vdoc);
                // Any error, info or script error found here fails the check only while
                // SendSttPrepare is set. Otherwise the errors stay on the document for
                // highlighting.
                if (nd.ErrorInfo != null && nd.ErrorInfo.Count > 0 || 
                    vdoc.InfoList.Count > 0 || vdoc.ErrorInfoList.Count > 0)
                {
                    if (nd.SendSttPrepare)
                        rzlt = false;
                }
                // The script's own error list is cleared after use, so the next check starts from
                // an empty list.
                vdoc.ErrorInfoList.Clear();
            }
            if (RTFSignerChecker != null)
            {
                // A signer mismatch fails the check only when the document is being prepared for
                // sending or needs a signature.
                if (!SignerChecker.CheckRTFSignerName(RTFSignerChecker, nd, Client.Globals.UserID))
                {
                    if (nd.SendSttPrepare || nd.FDocSendStt == DocSendStt.NeedSign)
                        rzlt = false;
                }
            }
            if (!scriptCheckExists)
            {
                if(RTFSignerChecker == null || !RTFSignerChecker.FieldExists)
                    if(!bankDoc)
                    {
                    if(!isBackground)
                            MsgBox.Show(Properties.Resources.DocCheckScriptMissing, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
            }

            // With &=, a passing appendix check cannot undo a failure found earlier.
            if (bankDoc)
            {
                rzlt &= CheckBankDoc();
            }
            // When the status or the error count has changed, the print form is marked so that it
            // rebuilds its error list.
            if (status != nd.FStatus || nd.ErrorInfo != null && cnt != nd.ErrorInfo.Count)
            {
                _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].ErrorListModified = true;
            }

            HighlightError();
            if (!isBackground)
            {
                // The success message appears only for a check the user started and only when no
                // errors are left. A failing check gives no message of its own here.
                if (MainNav.NavDocData.ErrorInfo == null ||
                    MainNav.NavDocData.ErrorInfo.Count == 0)
                {
                    MsgBox.Show("Документ перевірено успішно", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }   
            }

            // After checking, a bank-document electronic form shown through UCBankDocAdapter is
            // saved.
            if (this.CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out var visualControl)
                 && visualControl is ControlAdapter.UCBankDocAdapter)
            {
                    ((ControlAdapter.UCBankDocAdapter)visualControl).Save();
            }
                                                  
            return rzlt;
        }

        /// <summary>
        /// Resets the main document's errors to none and its status to Ok. It then opens each
        /// appendix card returned by GetCardcodeByAppxs and runs its CHECK script when the template
        /// is an RTF template. Errors from the appendices are merged into the main document and set
        /// its status to Error. The status is saved only when it differs from the value before the
        /// check, for example Error before and Ok after, or the other way round.
        /// </summary>
        private bool CheckBankDoc()
        {
            bool rzlt = true;
            IAppendixRD reps = MELVILIAEnvironment.GetObject<IAppendixRD>();
            IReps r = ObjHelper.GetReps;
            ZDocumentImplData md = MainNav.NavDocData;
            md.ErrorInfo = null;
            DocStatus tmp = md.FStatus;
            md.FStatus = DocStatus.Ok;
            List<long> lst = reps.GetCardcodeByAppxs(md.FCardCode);
            foreach (long item in lst)
            {
                ZDocumentImplData data = r.OpenDocument(item, false);
                VisualDocument document = data.GetDocumentInstance();
                if (data.FTmpl is ZRTFTemplateImplData)
                {
                    bool scriptCheckExists = document.Script.ScriptMethodList == null ? false : document.Script.ScriptMethodList.ContainsKey("CHECK");
                    if (scriptCheckExists)
                    {
                        RtfRstManager.CheckDocument(data, document);
                        // data.ErrorInfo may be null here while the info or error lists are not
                        // empty. Only a non-null list is then added.
                        if (data.ErrorInfo?.Count > 0 || document.InfoList.Count > 0 || document.ErrorInfoList.Count > 0)
                        {
                            // As in Check, appendix findings make the result false only while the
                            // appendix is being prepared for sending. The main status becomes
                            // Error either way.
                            if (data.SendSttPrepare)
                                rzlt = false;
                            md.FStatus = DocStatus.Error;
                            if (md.ErrorInfo == null)
                                md.ErrorInfo = new DocErrorInfoList();
                            if (data.ErrorInfo != null)
                                md.ErrorInfo.AddRange(data.ErrorInfo);
                        }
                        document.ErrorInfoList.Clear();
                    }
                }
            }
            if (tmp != md.FStatus)
            {
                ObjHelper.GetReps.SaveDocStatus(md.FCardCode, (int)md.FStatus);
            }
            return rzlt;
        }

        /// <summary>
        /// Marks the document as if printed: GETDOCPRINT is set to 1, and a new GUID is stored both
        /// as ExchangeDocID and in DOC_OUTID. Nothing is changed unless both properties exist.
        /// </summary>
        private void emulateISPRO_Execute(ToolBase tool)
        {
            VisualDocument vDoc = MainNav.NavDocData.GetDocumentInstance();
            MELVILIA.Document.MetaInfo.PropertyInfo pi1 = vDoc.GetPropertyInfoByName("GETDOCPRINT");
            MELVILIA.Document.MetaInfo.PropertyInfo pi2 = vDoc.GetPropertyInfoByName("DOC_OUTID");

            if (pi1 != null && pi2 != null)
            {
                vDoc.SetValue(pi1, 1);
                // The "N" format gives 32 hex digits without hyphens.
                string guid = System.Guid.NewGuid().ToString("N");

                MainNav.NavDocData.ExchangeDocID = guid;

                vDoc.SetValue(pi2, guid);


                MsgBox.Show("Встановлено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MsgBox.Show("Помилка. Поля відсутні", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Creates the list on first use and rejects a second navigator with the same CardCode by
        /// throwing. The search is a linear scan, so the list stays free of duplicates.
        /// </summary>
        private void AddNavToList(RTFDocNav navItem)
        {
            if (_DocNavList == null)
                _DocNavList = new List<RTFDocNav>();

            foreach (RTFDocNav lst in _DocNavList)
            {
                if (lst.CardCode == navItem.CardCode)
                    throw new InvalidOperationException("Navigator item  with the same key has already been added to list");
            }
            _DocNavList.Add(navItem);
        }

        #region Nakl Doc Impl
        /// <summary>
        /// –ó–∞–∫—Ä—ã—Ç—å
        /// </summary>
        /// <param name="runCloseQuery"></param>
        /// <returns></returns>
        public bool Close(bool runCloseQuery)
        {
            // Returns false only when a close query was asked for and CloseQuery refused. Without
            // a query it always returns true.
            if (runCloseQuery && !CloseQuery()) return false;
            return true;
        }

        private bool needActivateFirstJournalItem = true;


        /// <summary>
        /// Shows a wait form and looks through the main window's tabs for a UCDoc with the same
        /// card code. If one is found it is reused; otherwise a new one is built. HideWait in the
        /// finally block removes the wait form even if creation throws.
        /// </summary>
        private static UCDoc SeekCreateControl(long cardCode, RTFDocPart rtfPartMode, long? operId,
            ZDocumentImplData docImplData, IRTFDocOperFilter docOpFilter, EventHandler<DocPropsActionEventArgs> actionHandler,
            bool readOnlyMode, bool isArchive, bool disableSendPartner, SubSystems subSystem, bool activateControl)
        {
            IMainWindow iMainWindow = Client.Globals.MainWindow;
            object o = iMainWindow.ShowWait(DocResource.waittext);
            UCDoc rzlt = null;
            try
            {
                // Lets pending window messages run, so the wait form can paint before the slow
                // search and load.
                System.Windows.Forms.Application.DoEvents();
                foreach (UserControl item in iMainWindow.TabUserControls)
                {
                    rzlt = item as UCDoc;
                    if (rzlt != null)
                    {
                        if (rzlt.CardCode == cardCode) break;
                        rzlt = null;
                    }
                }

                if (rzlt == null)
                {
                    rzlt = new UCDoc(cardCode, rtfPartMode, docImplData, docOpFilter, actionHandler, readOnlyMode, isArchive, disableSendPartner, subSystem);
                    if (operId != null)
                        rzlt.OpenDocOperation(operId.Value);
                    // A new control is linked into the main window only when it managed to load a
                    // main navigator.
                    if (rzlt.MainNav != null)
                    {
                        iMainWindow.LinkControl(rzlt);
                    }

                }
                else if (operId != null)
                {
                    rzlt.OpenDocOperation(operId.Value);
                }
                if (activateControl)
                    iMainWindow.ActivateControl(rzlt);
                iMainWindow.MergeMenu(rzlt);
            }
            finally
            {
                iMainWindow.HideWait(o);
            }
            return rzlt;
        }

        /// <summary>
        /// Same as the two-argument overload with activateControl set to true.
        /// </summary>
        public static UCDoc Run(UCDocRunParams runParams)
        {
            return Run(runParams, true);
        }

        public static UCDoc Run(UCDocRunParams runParams, bool activateControl)
        {
            UCDoc nfo = SeekCreateControl(runParams.CardCode, runParams.RtfPartMode, runParams.OperId,
                runParams.DocImplData, runParams.OpFilter, runParams.ActionHandler, runParams.ReadOnly,
                runParams.DocFromArchive, runParams.DisableSendPartner, runParams.SubSystem, activateControl);
            if (nfo != null)
            {
                // CreateAutoEdition is decided in the constructor; creating the edition here means
                // it runs once the control is fully set up.
                if (nfo.CreateAutoEdition)
                {
                    nfo.CreateEdition("Створено автоматично у зв'язку з необхідністю заповнення з боку отримувача.");
                }
                nfo._EventCode = runParams.EventCode;
                nfo._EventType = runParams.EventType;
                // A null operation id asks the properties tab to open the last operation.
                if (runParams.ShowLastOper)
                {
                    nfo._PropsTabViewer.OpenDocOperation(null);
                }
            }
            return nfo;
        }

        public void OpenDocOperation(long? operId)
        {
            _PropsTabViewer.OpenDocOperation(operId);
        }

        /// <summary>
        /// For document and mail events, selects the first tree node whose navigator list contains
        /// the organizer. For operation events, it selects the first node containing operation
        /// planning. It then passes the event to that navigator control. Any other event type
        /// changes nothing.
        /// </summary>
        protected void OpenEventOperation(EventType eventType, long eventCode)
        {
            foreach (var node in trContent.Nodes)
            {
                if (node.DataKey != null && node.DataKey is DogTreeNodeData)
                {
                    DogTreeNodeData dtnd = node.DataKey as DogTreeNodeData;
                    if (eventType == EventType.Edocument || eventType == EventType.MKPMail)
                    {
                        if (!dtnd.NavEnumList.Contains(RTFDocNavEnum.Organizer)) continue;
                        trContent.ActiveNode = node;
                        node.Selected = true;
                        break;
                    }
                    else if (eventType == EventType.Operation && dtnd.NavEnumList.Contains(RTFDocNavEnum.OpPlanning))
                    {
                        trContent.ActiveNode = node;
                        node.Selected = true;
                        break;
                    }
                }
            }
            switch (eventType)
            {
                case EventType.Edocument:
                    ParentNavControl.DicDocNavControl[RTFDocNavEnum.Organizer].SelectEvent(eventType, eventCode);
                    break;
                case EventType.MKPMail:
                    ParentNavControl.DicDocNavControl[RTFDocNavEnum.Organizer].SelectEvent(eventType, eventCode);
                    break;
                case EventType.Operation:
                    ParentNavControl.DicDocNavControl[RTFDocNavEnum.OpPlanning].SelectEvent(eventType, eventCode);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Only runs for templates with several sides and while the document is being prepared for
        /// sending. It then adds rows to TAB9000 until there is one per route side. For example,
        /// with 3 sides and 1 row, 2 rows are added and positions become 0, 1 and 2.
        /// </summary>
        private void ResetRouteTable(VisualDocument vDoc)
        {


            if (!rtfTemplate.HasMultiSides) return;
            if (!MainNav.NavDocData.SendSttPrepare) return;
            IDocumentTable t = vDoc.GetTable("TAB9000");
            if (t != null)
            {
                int rowCount = t.GetRowCount();
                if (rowCount < rtfTemplate.DocRouteSides)
                {
                    bool hasWorkPosition = (t.GetPropertyByName("DOCROUTE_POSITION") != null);
                    IDocumentRow fr = t.GetRow(0);

                    // If the first row already has a position, the route table is treated as
                    // filled and is left unchanged.
                    if (hasWorkPosition && fr.GetValue("DOCROUTE_POSITION") != null) return;
                    int delta = rtfTemplate.DocRouteSides - rowCount;
                    for (int i = 0; i < delta; i++)
                        t.NewRow();
                    // Only the first row gets the first side's EDRPOU and department and, when the
                    // column exists, the current firm's name.
                    fr.SetValue("DOCROUTE_EDRPOU", vDoc.GetValue(rtfTemplate.Sides[0].SideEDRPOU));
                    fr.SetValue("DOCROUTE_DEPT", vDoc.GetValue(rtfTemplate.Sides[0].SideDept));
                    if (t.GetPropertyByName("DOCROUTE_NAME") != null)
                        fr.SetValue("DOCROUTE_NAME", Client.Globals.CurrentFirmName);
                    if (hasWorkPosition)
                        for (int i = 0; i < rtfTemplate.DocRouteSides; i++)
                        {
                            fr = t.GetRow(i);
                            fr.SetValue("DOCROUTE_POSITION", i);
                        }
                }
            }

        }
        #endregion

        private string SET_EXPORTPATH = "exportPath";

        private bool checkPDFPrint = true;

        /// <summary>
        /// Builds the view for one card. Toolbar icons and visible buttons depend on whether the
        /// program runs in 1C mode. The main navigator is loaded, the route table is prepared and
        /// the properties tab is created. Auto-calculation and automatic-edition flags are then
        /// read for the parent document.
        /// </summary>
        public UCDoc(long cardCode, RTFDocPart rtfPartMode, ZDocumentImplData docImplData, IRTFDocOperFilter docOpFilter,
            EventHandler<DocPropsActionEventArgs> actionHandler, bool readOnlyMode, bool isArchive, bool disableSendPartner = false, SubSystems subSystem = SubSystems.RTFDocs)
        {
            // Removing the handler before adding it keeps the static callback to one subscription,
            // however many UCDoc instances are created.
            PDAppendixHelper.WaitFormCallback -= Utils.RunInThreadWithMsg;
            PDAppendixHelper.WaitFormCallback += Utils.RunInThreadWithMsg;
            Cursor.Current = Cursors.WaitCursor;
            _DogAccessToTmpl = ObjHelper.GetUser.GetAccessToTmplDogForUser(Client.Globals.UserID);
            _MainCardCode = cardCode;
            _RtfPartMode = rtfPartMode;
            _DocOperFilter = docOpFilter;
            _ActionHandler = actionHandler;
            _SubSystem = subSystem;
            InitializeComponent();
            if (IsProg1C)
            {
                IProtect ip = MELVILIAEnvironment.GetObject<IProtect>();
                canSendPartner1C = ip.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Docflow);

                btSend.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "send", 16);
                btSendFS.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "send", 16);
                btSendAgain.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "resend", 16);
                btSendDocUrl.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "send_url", 16);
            }
            else
            {
                btSendAgain.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "resend", 36);
                btSendDocUrl.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "fill", 36);
                btSend.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "send", 36);
                btSendFS.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "send", 36);


                // Outside 1C mode the edit menu and the edit, sign, send, accept and reject
                // buttons start hidden. The menu's Tag is set to 1.
                toolStripDocEditMenu.Visible = false;
                
                btAppendix.Visible = false;
                btEdit.Visible = false;
                btSign.Visible = false;
                btSend.Visible = false;
                btSendFS.Visible = false;
                btAccept.Visible = false;
                btReject.Visible = false;

                toolStripDocEditMenu.Tag = 1;
            }
            try
            {
                AddTabForTheActiveRow(cardCode, docImplData, readOnlyMode, isArchive, disableSendPartner);

                // Returning inside the try still runs the finally block. Version-grid activation
                // is then wired and the version tree is positioned on card 0.
                if (MainNav == null)
                    return;

                VisualDocument vDoc = MainNav.NavDocData.GetDocumentInstance();
                rtfTemplate = MainNav.NavDocData.GetRTFTemplate(Client.Globals.UserID);
                ResetRouteTable(vDoc);
                if (IsProg1C)
                {
                    JournalultraListView.DrawFilter = new DocOperDrawFilter();
                    UpdateCardJournal();
                    propsSplitter.Visible = false;
                    panelOper.Visible = false;
                    // The 1C layout hides the splitter and the operation panel, turns off the
                    // action and linked-document tabs, does not save tab state and does not
                    // subscribe to Action or EndContentBuild.
                    _PropsTabViewer = new UCPropsTab(MainNav.NavDocData, propsSplitter, this)
                    {
                        Dock = DockStyle.Fill,
                        Parent = panelOper,
                        SendKvtAgainEnabled = (MainNav.NavDocData.FDocSendStt == DocSendStt.WasDelivered || MainNav.NavDocData.FDocSendStt == DocSendStt.WasRead ||
                             MainNav.NavDocData.FDocSendStt == DocSendStt.WasAccept) && ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(MainNav.CardCode),
                        DisableActionTab = true,
                        EnableLinkedDocsTab = false,
                        EnableAppendixTab = true,
                        SubSystem = _SubSystem
                    };
                    _PropsTabViewer.DisableIfHasNoData = true;
                    _PropsTabViewer.SaveShowingTabSate = false;
                    _PropsTabViewer.DoNotShowCheckStateProp = true;
                    _PropsTabViewer.DoNotShowSendTerm = true;//1—Å –Ω–µ –ø–æ–∫–∞–∑—ã–≤–∞–µ—Ç —Å—Ä–æ–∫
                    _PropsTabViewer.CheckUreadRDCardOp = false;
                    _PropsTabViewer.AppendixTabChanged += _PropsTabViewer_AppendixTabChanged;
                }
                else
                {
                    propsSplitter.Visible = false;
                    _PropsTabViewer = new UCPropsTab(MainNav.NavDocData, propsSplitter, this)
                    {
                        Dock = DockStyle.Fill,
                        Parent = panelOper,
                        SendKvtAgainEnabled = (MainNav.NavDocData.FDocSendStt == DocSendStt.WasDelivered || MainNav.NavDocData.FDocSendStt == DocSendStt.WasRead ||
                             MainNav.NavDocData.FDocSendStt == DocSendStt.WasAccept) && ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(MainNav.CardCode),
                        EnableLinkedDocsTab = true,
                        EnableAppendixTab = true,
                        SubSystem = _SubSystem
                    };
                    _PropsTabViewer.Action += _PropsTabViewer_Action;
                    _PropsTabViewer.EndContentBuild += _PropsTabViewer_EndContentBuild;
                    _PropsTabViewer.AppendixTabChanged += _PropsTabViewer_AppendixTabChanged;
                    _PropsTabViewer.DisableIfHasNoData = true;
                    _PropsTabViewer.SaveShowingTabSate = true;
                    _PropsTabViewer.DoNotShowCheckStateProp = true;
                    _PropsTabViewer.DoNotShowSendTerm = true;
                    _PropsTabViewer.CheckUreadRDCardOp = true;
                    _PropsTabViewer.SubSystemColor = Color.White;
                    ((UCPropsTab)_PropsTabViewer).DrawToolbarBorder = true;
                }
            }
            catch (Exception exc)
            {
                // Only document-operation and VBScript exceptions leave the constructor. Any other
                // exception ends the try block, and construction continues with the finally block.
                if (exc is ZvitInterface.DocOperationException || exc is ElreNor.VBScriptException)
                    throw;//don't handle exceptions
            }
            finally
            {
                ugVersions.AfterRowActivate += ugVersions_AfterRowActivate;
                SetVerTreePos(MainNav == null ? 0 : MainNav.CardCode);
            }

            if (ParentNavControl != null)
            {
                ZDocumentImplData md = ParentNavControl.NavDocData;
                RTFDocument rtfMd = md.GetDocumentInstance() as RTFDocument;
                var mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool;
                if (mi != null)
                {
                    string val;
                    // The key combines user id and template char code; for user 12 and code ABC it
                    // is user-rtfcode-auto-calc_12_ABC. A missing or empty value, or any value
                    // except "0", enables auto-calculation. Only "0" disables it.
                    GetConfigValue(@"user-rtfcode-auto-calc_" + Client.Globals.UserID + "_" + ((ZRTFTemplateImplData)md.FTmpl).CharCode, out val);
                    rtfMd.AutoCalcEnabled = mi.Checked = string.IsNullOrEmpty(val) || val != "0";
                }

                DataTable tbl = ObjHelper.GetReps.GetDocEditions(cardCode);
                if (md.FDocSendStt == DocSendStt.WasDelivered && rtfMd != null && rtfMd.Attributes.ContainsKey("doc_autoedition") && rtfMd.Attributes["doc_autoedition"] == "1")
                {
                    // Because && binds tighter than ||, an automatic edition is needed when there
                    // are fewer than two navigators. It is also needed when an edition with
                    // VERSION 1 and ROUTE 1 exists and this card is marked as the last version.
                    if (_DocNavList.Count < 2 || tbl.AsEnumerable().Where(r => Convert.ToInt32(r["VERSION"]) == 1 && Convert.ToInt32(r["ROUTE"]) == 1).Any() &&
                        tbl.AsEnumerable().Where(r => (Convert.ToInt64(r["CODE"]) == cardCode && r["ISLASTVER"] != DBNull.Value && Convert.ToInt32(r["ISLASTVER"]) == 1)).Any())
                    {
                        CreateAutoEdition = true;
                    }
                }
            }

            Cursor.Current = Cursors.Default;
            // Error highlighting is refreshed at once only when the print form is visible.
            if (MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm].IsVisible())
            {
                HighlightError();
            }
            // The refresh action saves the parent navigator and then starts signing when the
            // document needs a signature.
            _PropsTabViewer.SetRefreshDelegate(() =>
            {
                ParentNavControl.Save();
                if (MainNav.NavDocData.FDocSendStt == DocSendStt.NeedSign)
                {
                    toSignToolStripMenuItem_Click(null, null);
                }
            });
            SetContextMenu();
            WireContextMenuToAllChildren(this);
        }
    }
}
