using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using ZvitClientInterface;
using ZvitData;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.WssDoc;
using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.TextControl;
using del = ZvitInterface.WssDoc.WssDocErrDispFunc;
using Document = MELVILIA.Document.Document;
using SelectType = Infragistics.Win.UltraWinTree.SelectType;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;
using RTFDocumentPart = ZvitInterface.ZFormPartSubSys;

namespace EvreTix.RTFDoc.RTFView {
    using Utils = ZvitClientInterface.Utils;
    public class RTFDocNav : IDisposable {

        private List<RTFDocNav> _ChildDocNav;

        private RTFDocNav _ParentDocNav;

        private readonly Dictionary<RTFDocNavEnum, IRTFDocNavVisualControl> _DicDocNavControl;

        private RTFTmplDS.RDCARDLINKSDataTable _LinkedDocs;

        private Dictionary<long, System.Diagnostics.Process> _FileResLinkDictionary;

        public bool PermanentReadOnly { get; set; } //no matter what you do it is still set to be readonly
        public bool DocumentReadonly { get; set; } //indicates that document itself is readonly and set regardless lack of sign access or other conditions

        public static bool IsUserAccessible(SettingsType settType) {
            return SubSystemAccess.IsAccess(SubSystems.NewPDocXchg, settType);
        }

        private static long _IdOrg, _IdUser;

        private bool _ReadOnly;

        private bool _ReadOnlyDetermined;

        private static SubSystemSettingsCollection _AccessSettings;

        public bool ReadOnlyTmpl {
            get {
                if (!_ReadOnlyDetermined) {
                    if (!(NavDocData.FTmpl is ZRTFTemplateImplData)) {
                        return false;
                    }

                    _ReadOnly = GetRTFs.CheckIsTemplateReadOnly(Client.Globals.UserID,
                        CharCode);
                    _ReadOnlyDetermined = true;
                }

                return _ReadOnly;
            }
        }

        public string CharCode {
            get {
                var t = NavDocData.FTmpl as ZRTFTemplateImplData;
                return t?.CharCode;
            }
        }

        public string Guid {
            get {
                var t = NavDocData.FTmpl as ZRTFTemplateImplData;
                return t?.GUID;
            }
        }

        private static SubSystemSettingsCollection AccessSettings {
            get {
                long _module = 28673;
#if !DEMO
                if (Client.Globals.NewPDocXchg) _module = 462849;
#endif
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm ||
                    _IdUser != Client.Globals.UserID) {
                    _AccessSettings =
                        GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm,
                            _module);
                    _IdOrg = Client.Globals.CurrentFirm;
                    _IdUser = Client.Globals.UserID;
                }

                return _AccessSettings;
            }
        }

        public Dictionary<RTFDocNavEnum, IRTFDocNavVisualControl> DicDocNavControl => _DicDocNavControl;

        public ZDocumentImplData NavDocData {
            get {
                if (_DicDocNavControl == null || _DicDocNavControl.Count == 0) {
                    return null;
                }

                return _DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            }
        }

        public bool? IsDog => RTFDocMain.IsDog(DicDocNavControl[RTFDocNavEnum.EForm].DocImplData);

        public RTFDocNav ParentDocNav => _ParentDocNav;

        public List<RTFDocNav> ChildDocNavList => _ChildDocNav;

        public RTFTmplDS.RDCARDLINKSDataTable LinkedDocs => _LinkedDocs;

        public Dictionary<long, System.Diagnostics.Process> FileResLinkDictionary {
            get { return _FileResLinkDictionary; }
            set { _FileResLinkDictionary = value; }
        }

        public long CardCode { get; set; }

        public int? ModUser { get; set; }

        public DateTime? ModDate { get; set; }

        public UltraGridRow DocVersiontGrdRow { get; set; }

        public bool DisableSendPartner { get; set; }
        public bool NonVisual;
        public bool PrintProtocol { get; set; }
        public bool PrintDoc { get; set; } = true;

        public RTFDocNav() {
            _DicDocNavControl = new Dictionary<RTFDocNavEnum, IRTFDocNavVisualControl>();
            _ChildDocNav = new List<RTFDocNav>();
            _LinkedDocs = new RTFTmplDS.RDCARDLINKSDataTable();
            CardCode = 0;
            ModUser = null;
            ModDate = null;
        }

        public RTFDocNav(RTFDocNav parentNav) : this() {
            _ParentDocNav = parentNav;
        }

        public void DicDocNavAdd(RTFDocNavEnum dne, IRTFDocNavVisualControl dnVisCont) {
            dnVisCont.NonVisual = NonVisual;
            if (!_DicDocNavControl.ContainsKey(dne)) {
                _DicDocNavControl.Add(dne, dnVisCont);
            }
            else {
                _DicDocNavControl[dne] = dnVisCont;
            }
        }

        public void ChildDocNavAdd(RTFDocNav nav)
        {
            if (nav == null)
                return;
            foreach (var docNav in _ChildDocNav)
            {
                if (docNav.CardCode == nav.CardCode)
                    return;
            }
            _ChildDocNav.Add(nav);
        }

        internal void SetFilter(RTFDocNavEnum dogNavEnum, string navFilter)
        {
            if (DicDocNavControl.ContainsKey(dogNavEnum))
            {
                DicDocNavControl[dogNavEnum].SetFilter(navFilter);
            }
        }

        public void SetDocNav(RTFDocNavEnum? dne) {
            IRTFDocNavVisualControl choiceDoumentControl = null;
            foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                if (pair.Key == dne) {
                    choiceDoumentControl = pair.Value;
                    break;
                }
            }

            if (choiceDoumentControl != null) {
                choiceDoumentControl.Visible(true);
                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                    if (pair.Key != dne) {
                        pair.Value.Visible(false);
                    }
                }
            }
            else {
                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                    pair.Value.Visible(false);
                }
            }
        }

        public void Disable() {
            UpdateLinkedDocs();
            SetDocNav(null);
        }

        public void Enable(RTFDocNavEnum form) {
            RTFDocMenus.DisableMenu(new[] {"add_rec", "edit_rec", "del_rec"});
            RTFDocMenus.EnableMenu("link_primary_doc", "set_pctop_ex");
            SetDocNav(form);

        }

        #region Menu status methods

        internal string RefreshDocSendStt(EvreTix.Doc.DocProps.IPropsTabViewer propsTabViewer, IRTFDocOperFilter docOperFilter = null) {
            DisableAllMenuItems();
            if (_DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.IsBlocked) {
                RTFDocMenus.DisableMenu("save", "saveall", "del", "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "RtfOp_5",
                    "RtfOp_6", "RtfOp_7", "get_doc_url");
                RTFDocMenus.EnableMenu("add", "copy");
                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                    pair.Value.SetReadOnly(true);
                }

                foreach (RTFDocNav childNav in _ChildDocNav) {
                    foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in childNav.DicDocNavControl) {
                        pair.Value.SetReadOnly(true);
                    }
                }

                SetReadOnlyForComment(true);

                if (propsTabViewer != null) {
                    propsTabViewer.SetActionContent("Документ редагується іншим користувачем",
                        string.Empty);
                }

                return string.Empty;
            }

            int nDocSendStt, nDocStatus;
            GetReps.GetDocStatuses(CardCode, out nDocSendStt, out nDocStatus);
            DocSendStt eDocSendStt = (DocSendStt) nDocSendStt;
            DocStatus eDocStatus = (DocStatus) nDocStatus;

            if (nDocSendStt != 0) {
                eDocSendStt = (DocSendStt) nDocSendStt;
                eDocStatus = (DocStatus) nDocStatus;
            }
            else if (!RtfDocManagerShared.IsFirstSignToCounterparty(this.NavDocData.FCardCode)) {
                eDocSendStt = this.NavDocData.FDocSendStt;
                eDocStatus = this.NavDocData.FStatus;
            }

            var docInTrash = !NavDocData.FCardData.IsINTRASHNull() && NavDocData.FCardData.INTRASH >= 1;
            
            // на всех вкладках делаем Read Only когда нет доступа (в т.ч. по ролям) или документ отправлен
            var isReadOnly = NavDocData.ReadOnly;

            foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                if (pair.Value is TxTextControlAdapter) {
                    ((TxTextControlAdapter) (pair.Value)).UpdateImages();
                }
                if (!PermanentReadOnly)
                {
                    pair.Value.DocImplData.FDocSendStt = eDocSendStt;
                    isReadOnly = pair.Value.DocImplData.ReadOnly;
                    switch (eDocSendStt) {
                        case DocSendStt.None:
                        case DocSendStt.Corrected:
                            break;
                        default:
                            isReadOnly = true;
                            if (((AbstractDocumentRow) pair.Value.DocImplData.GetDocumentInstance()).GetPropertyInfoByName("ROUTE") != null && (Convert.ToInt16(((AbstractDocumentRow)pair.Value.DocImplData.GetDocumentInstance()).GetValue("ROUTE")) == 2 && eDocSendStt == DocSendStt.FixErrorForm)) // input document with sending by mail should always be readonly
                                isReadOnly = true;
                            break;
                    }

                    if (!isReadOnly && !RTFDocMain.IsAccessible(AccessSettings, SettingsType.EditRtfDocs))
                        isReadOnly = true;

                    if (!NonVisual) {
                        pair.Value.SetReadOnly(isReadOnly);
                        DocumentReadonly = isReadOnly;
                    }
                } else {
                    if(!NonVisual)
                        pair.Value.SetReadOnly(true);
                    isReadOnly = true;
                }
                if(!NonVisual)
                    pair.Value.UpdateMenu();
            }

            foreach (RTFDocNav childNav in _ChildDocNav) {
                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in childNav.DicDocNavControl) {
                    pair.Value.SetReadOnly(isReadOnly);
                    pair.Value.UpdateMenu();
                }
            }

            SetReadOnlyForComment(isReadOnly);

            string actName = string.Empty;
            string actComment = string.Empty;

            if (NavDocData != null && NavDocData.IsArchivedDoc) {
                PossibleActionsPreparer.SetArchivesActionIfNeeded(NavDocData.FCardCode, ref actComment, ref actName);
            }
            else {
                var signQueue = GetSignQueueList();

                if (IsDog.HasValue && IsDog.Value) {
                    PossibleActionsPreparer.UpdatePctMenuStatus(Client.Globals.Ctx, eDocSendStt, eDocStatus, signQueue,
                        Route,
                        ref actName, ref actComment, false, docInTrash);
                }
                else {
                    if (eDocSendStt == DocSendStt.RoSigned || eDocSendStt == DocSendStt.ByMailRoSigned ||
                        eDocSendStt == DocSendStt.MobileRoSigned ||
                        eDocSendStt == DocSendStt.SigningError || eDocSendStt == DocSendStt.ByMailSigningError) {
                        if (NavDocData != null) {
                            int sendStt = 0, signNum = 0;
                            GetReps.GetDocSendSttAndSignNum(NavDocData.FCardCode, ref sendStt, ref signNum);
                            DocSignState docSignState = DocSignState.Opening;
                            if (signNum == signQueue.Count) {
                                docSignState = signQueue[signQueue.Count - 1].SignState;
                            }
                            else if (signNum != -1) {
                                docSignState = signQueue[signNum].SignState;
                            }

                            if (signNum == -1) {
                                eDocSendStt = DocSendStt.None;
                            }
                            else if (docSignState == DocSignState.NotApproved) {
                                eDocSendStt = DocSendStt.SendBack;
                            }
                            else if (docSignState == DocSignState.Declined) {
                                eDocSendStt = DocSendStt.ErrorOpenSign;
                            }
                            else if (docSignState == DocSignState.SigningError) {
                                eDocSendStt = DocSendStt.SigningError;
                            }
                            else if (docSignState == DocSignState.Signed) {
                                eDocSendStt = DocSendStt.RoSigned;
                            }
                        }
                    }

                    PossibleActionsPreparer.UpdateMenuStatus(Client.Globals.Ctx, eDocSendStt, eDocStatus, signQueue, Route,
                        ref actName, ref actComment, false, docInTrash, ReadOnlyTmpl, DisableSendPartner, NavDocData);
                }

                PossibleActionsPreparer.SetSpecialActionIfNeeded(NavDocData, eDocSendStt, eDocStatus, docOperFilter,
                    ref actComment, ref actName);
            }
            if (propsTabViewer != null) {
                propsTabViewer.SetActionContent(actName, actComment);
                    if (Client.Globals.InteropMode != PrgInteropMode.Arbitrage)
                    {
                        Client.Globals.Ctx.SetMenuItemsVisible(
                            new string[] { "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "RtfOp_5", "RtfOp_6", "RtfOp_7" },
                            false);
                    }
            }

            Client.Globals.Ctx.SetMenuItemsEnabled(new string[] { "add", "save", "saveall" }, !isReadOnly);
            bool printDocEnab;
            if (NavDocData.FormCode == 0) {
                printDocEnab = (eDocSendStt == DocSendStt.ChangesToVersion ||
                                eDocSendStt == DocSendStt.Exchanged || eDocSendStt == DocSendStt.AfterSignByCounterPartySending || eDocSendStt == DocSendStt.SwiftDocSendStt);
            }
            else {
                printDocEnab = false;
            }

            Client.Globals.Ctx.SetMenuItemsEnabled(new string[] { "get_doc_url" }, printDocEnab);
            Client.Globals.Ctx.SetMenuItemsVisible(new string[] { "get_doc_url" }, printDocEnab);

            RefreshOpEvents();

            if (GetRtfDoc.GetSDocType(CardCode) == SDoc.SwiftMessage) {
                Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.SearchAgain);
            }

            var doc = NavDocData.GetDocumentInstance() as RTFDocument;
            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage) {
                RTFDocMenus.HideMenu("edit_incoming");
                RTFDocMenus.DisableMenu("edit_incoming");
            }

            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage &&
                doc.Attributes.ContainsKey("doc_forbidedition")) {
                if (this.Route == RTFDocRoute.Input && eDocSendStt == DocSendStt.FixErrorForm &&
                    doc.Attributes["doc_forbidedition"] != "1") {
                    RTFDocMenus.ShowMenu("btEdit", "edit_incoming");
                    RTFDocMenus.EnableMenu("btEdit", "edit_incoming");
                    RTFDocMenus.HideMenu("btSign", "btSend");
                    RTFDocMenus.DisableMenu("btSign", "btSend");
                }

                if (this.Route == RTFDocRoute.Input && doc.Attributes["doc_forbidedition"] == "1") {
                    RTFDocMenus.HideMenu("edit_incoming");
                    RTFDocMenus.DisableMenu("edit_incoming");
                }
            }
            else if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage && this.Route == RTFDocRoute.Input &&
                     eDocSendStt == DocSendStt.FixErrorForm) {
                RTFDocMenus.ShowMenu("btEdit", "edit_incoming");
                RTFDocMenus.EnableMenu("btEdit", "edit_incoming");
                RTFDocMenus.HideMenu("btSign", "btSend");
                RTFDocMenus.DisableMenu("btSign", "btSend");
            }

            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage && this.Route == RTFDocRoute.Input &&
                eDocSendStt == DocSendStt.None) {
                RTFDocMenus.ShowMenu("btSign", "btSend");
                RTFDocMenus.EnableMenu("btSign", "btSend");
                RTFDocMenus.HideMenu("btEdit", "edit_incoming");
                RTFDocMenus.DisableMenu("btEdit", "edit_incoming");
            }

            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage) {
                if (this.Route == RTFDocRoute.Output || this.CharCode == "16") {
                    RTFDocMenus.HideMenu("edit_incoming");
                    RTFDocMenus.DisableMenu("edit_incoming");
                }
            }

            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage && NavDocData != null &&
                NavDocData.IsArchivedDoc) {
                RTFDocMenus.DisableMenu("RtfOp_2", "RtfOp_7", "btDiscuss", "RtfOp_5", "btAccept", "RtfOp_6", "btEdit",
                    "btReject", "btSendAgain", "btSend", "btSign");
            }

            return actComment;
        }

        public RTFDocRoute Route {
            get {
                RTFDocRoute docRoute;
                ZRTFTemplateImplData zRTFTemplateImplData =
                    _DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.FTmpl as ZRTFTemplateImplData;
                docRoute = zRTFTemplateImplData != null
                    ? (RTFDocRoute) zRTFTemplateImplData.TmplDS.RDCARD[0].ROUTE
                    : RTFDocRoute.Input;
                return docRoute;
            }
        }

        private void DisableAllMenuItems() {
            RTFDocMenus.UpdateMenuStatusVisible(false, "del", "edit", "sendFS", "adddod", "DogDsgn", "refresh_sysfld",  "link_primary_doc", "set_pctop_ex");
            RTFDocMenus.UpdateMenuStatusEnabled(false, "adddod", "sendFS", "save", "saveall", "DogDsgn", "refresh_sysfld", "add_rec", "edit_rec", "del_rec");
        }

        public IList<SignInfo> GetSignQueueList() {
            ZDocumentImplData navDoc = _DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            Queue<int> signQueueList = ((RTFDocument) navDoc.GetDocumentInstance()).SignQueueList;
            IList<SignInfo> signQueue = null;
            if (signQueueList != null) {
                signQueue = new List<SignInfo>();
                foreach (int signStateCode in signQueueList.ToArray()) {
                    signQueue.Add(new SignInfo((DocSignState) signStateCode));
                }
            }

            if (signQueue != null && signQueue.Count > 0) {
                return signQueue;
            }

            ZRTFTemplateImplData rtfTmpl = navDoc.FTmpl as ZRTFTemplateImplData;
            if (rtfTmpl != null) {
                RTFDocumentPart part =
                    SignSettHelper.GetFormPartForSDocType((SDoc) rtfTmpl.TmplDS.RDCARD[0].SDOCTYPE);
                signQueue = GetReps.GetDocSignInfoQueue(navDoc.FCardCode, Client.Globals.CurrentFirm, rtfTmpl.TmplDS.RDCARD[0].ROUTE == (int)RTFDocRoute.Input ? RTFDocumentSignersSide.Rd : RTFDocumentSignersSide.Counterpart) ?.ToList();
                if (signQueue == null) {
                    signQueue = new List<SignInfo>();
                }
            }
            else {
                signQueue = new List<SignInfo>();
            }

            return signQueue;
        }

        #endregion

        #region Tree methods

        public void ReloadContent(UltraTree treeContent) {
            if (IsDog != true) {
                return;
            }

            try {
                treeContent.BeginUpdate();
                //запоминаем текущий.
                RTFDocNav navCurrent = null;
                DogTreeNodeData dataCurrent = null;
                if (treeContent.ActiveNode != null) {
                    navCurrent = treeContent.ActiveNode.Tag as RTFDocNav;
                    dataCurrent = treeContent.ActiveNode.DataKey as DogTreeNodeData;
                }

                UltraTreeNode parentNode = null;

                treeContent.Nodes.Clear();
                parentNode = treeContent.Nodes.Add();
                parentNode.Text = NavDocData.FDocumentName;
                parentNode.DataKey = new DogTreeNodeData {
                    NavEnumList = new List<RTFDocNavEnum> {RTFDocNavEnum.PrintForm, RTFDocNavEnum.EForm}
                };
                parentNode.Tag = this;

                int attacheNum = 1;
                foreach (RTFDocNav tmpNav in _ChildDocNav) {
                    string docName = tmpNav.NavDocData.FDocumentName;
                    bool isAttache = (tmpNav.NavDocData.FTmpl is ZRTFTemplateImplData &&
                                      ((ZRTFTemplateImplData) (tmpNav.NavDocData.FTmpl)).RTFPart == RTFDocPart.Attache);
                    if (isAttache) {
                        docName = string.Format("    Додаток{0}", attacheNum).Trim();
                    }

                    UltraTreeNode childNode;
                    if (parentNode != null) {
                        childNode = parentNode.Nodes.Add();
                    }
                    else {
                        childNode = treeContent.Nodes.Add();
                    }
                    childNode.Text = docName;
                    childNode.DataKey = new DogTreeNodeData {
                        NavEnumList = new List<RTFDocNavEnum> {RTFDocNavEnum.PrintForm, RTFDocNavEnum.EForm}
                    };
                    childNode.Tag = tmpNav;

                    if (isAttache) {
                        attacheNum++;
                    }
                }

                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl) {
                    if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.EForm) {
                        UltraTreeNode docNode = treeContent.Nodes.Add();
                        docNode.Text = pair.Value.NameDocument;
                        docNode.DataKey = new DogTreeNodeData {NavEnumList = new List<RTFDocNavEnum> {pair.Key}};
                        docNode.Tag = this;

                        if (pair.Key == RTFDocNavEnum.OpPlanning) {
                            var doc = NavDocData.GetDocumentInstance() as RTFDocument;
                            if (doc != null && !String.IsNullOrEmpty(doc.RtfOpShema)) {
                                var opShema = new RTFTmplDS();
                                using (TextReader reader = new StringReader(doc.RtfOpShema)) {
                                    opShema.RDTMPLOPERATIONS.ReadXml(reader);
                                }

                                if (opShema.RDTMPLOPERATIONS.Columns.Contains("TMPLCODE"))
                                    opShema.RDTMPLOPERATIONS.Columns.Remove("TMPLCODE");
                                if (opShema.RDTMPLOPDOCTYPESREF.Columns.Contains("OPCODE"))
                                    opShema.RDTMPLOPDOCTYPESREF.Columns.Remove("OPCODE");
                                opShema.RDTMPLOPERATIONS.AcceptChanges();
                                opShema.RDTMPLOPDOCTYPESREF.AcceptChanges();

                                var types = new List<short>();
                                foreach (RTFTmplDS.RDTMPLOPERATIONSRow row in opShema.RDTMPLOPERATIONS) {
                                    if (!types.Contains(row.TYPE)) {
                                        string opTypeName = Utils.GetHBOpTypeName(row.TYPE).ToUpper();

                                        UltraTreeNode typeNode;
                                        if (docNode != null) {
                                            typeNode = docNode.Nodes.Add();
                                        }
                                        else {
                                            typeNode = treeContent.Nodes.Add();
                                        }

                                        typeNode.Text = opTypeName;
                                        typeNode.DataKey = new DogTreeNodeData {
                                            NavEnumList = new List<RTFDocNavEnum> {pair.Key}, _NavFilter = row.TYPE.ToString()
                                        };
                                        typeNode.Tag = this;
                                        types.Add(row.TYPE);
                                    }
                                }
                            }
                        }
                    }
                }

                treeContent.ExpandAll(ExpandAllType.Always);

                //востанавливаем текущий.
                if (navCurrent != null && dataCurrent != null) {
                    foreach (UltraTreeNode node in treeContent.Nodes) {
                        RTFDocNav tmpNav = node.Tag as RTFDocNav;
                        DogTreeNodeData data = node.DataKey as DogTreeNodeData;
                        if (tmpNav != null && data != null) {
                            bool eq = (tmpNav.CardCode == navCurrent.CardCode);
                            if (eq) {
                                eq = (data.NavEnumList.Count == dataCurrent.NavEnumList.Count);
                                if (eq) {
                                    for (int i = 0; i < data.NavEnumList.Count; i++) {
                                        if (eq) {
                                            if (data.NavEnumList[i] != dataCurrent.NavEnumList[i] ||
                                                data._NavFilter != dataCurrent._NavFilter) {
                                                eq = false;
                                            }
                                        }
                                        else {
                                            break;
                                        }
                                    }
                                }
                            }

                            if (eq) {
                                treeContent.SelectedNodes.Clear();
                                node.Selected = true;
                                treeContent.ActiveNode = node;
                                return;
                            }
                        }

                        bool finded = false;
                        foreach (UltraTreeNode childNode in node.Nodes) {
                            RTFDocNav cnt = childNode.Tag as RTFDocNav;
                            DogTreeNodeData cdata = childNode.DataKey as DogTreeNodeData;
                            if (cnt != null && cdata != null) {
                                bool eq = (cnt.CardCode == navCurrent.CardCode);
                                if (eq) {
                                    eq = (cdata.NavEnumList.Count == dataCurrent.NavEnumList.Count);
                                    if (eq) {
                                        for (int i = 0; i < cdata.NavEnumList.Count; i++) {
                                            if (eq) {
                                                if (cdata.NavEnumList[i] != dataCurrent.NavEnumList[i] ||
                                                    cdata._NavFilter != dataCurrent._NavFilter) {
                                                    eq = false;
                                                }
                                            }
                                            else {
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (eq) {
                                    treeContent.SelectedNodes.Clear();
                                    childNode.Selected = true;
                                    treeContent.ActiveNode = childNode;
                                    finded = true;
                                    break;
                                }
                            }
                        }

                        if (finded) {
                            return;
                        }
                    }
                }
                else {
                    if (treeContent.Nodes.Count > 0) {
                        treeContent.SelectedNodes.Clear();
                        treeContent.ActiveNode = null;
                        treeContent.Nodes[0].Selected = true;
                        treeContent.ActiveNode = treeContent.Nodes[0];
                    }
                }
            }
            finally {
                treeContent.EndUpdate();
            }
        }

        public void ReloadContentEx(UltraTree treeContent) {
            if (IsDog != true) {
                return;
            }

            try {
                treeContent.BeginUpdate();
                //запоминаем текущий.
                RTFDocNav navCurrent = null;
                DogTreeNodeData dataCurrent = null;
                if (treeContent.ActiveNode != null) {
                    navCurrent = treeContent.ActiveNode.Tag as RTFDocNav;
                    dataCurrent = treeContent.ActiveNode.DataKey as DogTreeNodeData;
                }
                treeContent.Nodes.Clear();

                var parentNode = treeContent.Nodes.Add();
                parentNode.Text = NavDocData.FDocumentName;
                parentNode.DataKey = new DogTreeNodeDataEx
                {
                    Section = ESection.MainSection, NavEnumList = new List<RTFDocNavEnum> { RTFDocNavEnum.PrintForm, RTFDocNavEnum.EForm }
                };
                parentNode.Tag = this;
                LoadRtfNavContent(this, parentNode);
                int attacheNum = 1;

                foreach (RTFDocNav tmpNav in ChildDocNavList)
                {
                    string docName = tmpNav.NavDocData.FDocumentName;
                    bool isAttache = tmpNav.NavDocData.FTmpl is ZRTFTemplateImplData && 
                                     ((ZRTFTemplateImplData)tmpNav.NavDocData.FTmpl).RTFPart == RTFDocPart.Attache;
                    if (isAttache)
                    {
                        docName = string.Format("    Додаток{0}", attacheNum).Trim();
                    }
                    UltraTreeNode childNode;
                    if (parentNode != null)
                    {
                        childNode = parentNode.Nodes.Add();
                    }
                    else
                    {
                        childNode = treeContent.Nodes.Add();
                    }
                    childNode.Text = docName;
                    childNode.DataKey = new DogTreeNodeDataEx
                    {
                        Section = ESection.MainSection, 
                        NavEnumList = new List<RTFDocNavEnum> {RTFDocNavEnum.PrintForm, RTFDocNavEnum.EForm}
                    };
                    childNode.Tag = tmpNav;
                    LoadRtfNavContent(tmpNav, childNode);
                    if (isAttache)
                    {
                        attacheNum++;
                    }
                }

                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _DicDocNavControl)
                {
                    if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.EForm)
                    {  
                        UltraTreeNode docNode;
                        docNode = treeContent.Nodes.Add();     
                        
                        docNode.Text = pair.Value.NameDocument;
                        docNode.DataKey = new DogTreeNodeData {NavEnumList = new List<RTFDocNavEnum> {pair.Key}};
                        docNode.Tag = this;

                       
                        if (pair.Key == RTFDocNavEnum.OpPlanning)
                        {
                            
                            var doc = NavDocData.GetDocumentInstance() as RTFDocument;
                            if (doc != null && !String.IsNullOrEmpty(doc.RtfOpShema))
                            {
                                var opShema = new RTFTmplDS();
                                using (TextReader reader = new StringReader(doc.RtfOpShema))
                                {
                                    opShema.RDTMPLOPERATIONS.ReadXml(reader);
                                }
                                if (opShema.RDTMPLOPERATIONS.Columns.Contains("TMPLCODE"))
                                    opShema.RDTMPLOPERATIONS.Columns.Remove("TMPLCODE");
                                if (opShema.RDTMPLOPDOCTYPESREF.Columns.Contains("OPCODE"))
                                    opShema.RDTMPLOPDOCTYPESREF.Columns.Remove("OPCODE");
                                opShema.RDTMPLOPERATIONS.AcceptChanges();
                                opShema.RDTMPLOPDOCTYPESREF.AcceptChanges();
                                var types = new List<short>();
                                foreach (RTFTmplDS.RDTMPLOPERATIONSRow row in opShema.RDTMPLOPERATIONS)
                                {
                                    if (!types.Contains(row.TYPE))
                                    {
                                        string opTypeName = Utils.GetHBOpTypeName(row.TYPE).ToUpper();
                                        UltraTreeNode typeNode;
                                        if (docNode != null)
                                        {
                                            typeNode = docNode.Nodes.Add();
                                        }
                                        else
                                        {
                                            typeNode = treeContent.Nodes.Add();
                                        }
                                        typeNode.Text = opTypeName;
                                        typeNode.DataKey = new DogTreeNodeData { NavEnumList = new List<RTFDocNavEnum> { pair.Key }, _NavFilter = row.TYPE.ToString()};
                                        typeNode.Tag = this;
                                        types.Add(row.TYPE); 
                                    }
                                }
                            }
                        }
                    }
                }
                treeContent.ExpandAll(ExpandAllType.Always);

                List<UltraTreeNode> nodes = GetAllNodes(treeContent);
                bool isNodeRecovered = false;

                //востанавливаем текущий.
                if (navCurrent != null && dataCurrent != null) {
                    foreach (UltraTreeNode node in nodes) {
                        RTFDocNav tmpNav = node.Tag as RTFDocNav;
                        DogTreeNodeData data = node.DataKey as DogTreeNodeData;
                        if (tmpNav != null && data != null) {
                            bool eq = (tmpNav.CardCode == navCurrent.CardCode);
                            if (eq) {
                                eq = (data.NavEnumList.Count == dataCurrent.NavEnumList.Count);
                                if (eq)
                                {
                                    if (dataCurrent is DogTreeNodeDataEx && data is DogTreeNodeDataEx)
                                    {
                                        eq = ((DogTreeNodeDataEx)dataCurrent).SectionIdent == ((DogTreeNodeDataEx)data).SectionIdent;
                                    }
                                    else
                                    {
                                        for (int i = 0; i < data.NavEnumList.Count; i++)
                                        {
                                            if (eq)
                                            {
                                                if (data.NavEnumList[i] != dataCurrent.NavEnumList[i] ||
                                                    data._NavFilter != dataCurrent._NavFilter)
                                                {
                                                    eq = false;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }

                                }
                            }

                            if (eq) {
                                treeContent.SelectedNodes.Clear();
                                node.Selected = true;
                                treeContent.ActiveNode = node;
                                isNodeRecovered = true;
                                break;
                            }
                        }
                    }
                }

                if (!isNodeRecovered && treeContent.Nodes.Count > 0) {
                    treeContent.SelectedNodes.Clear();
                    treeContent.ActiveNode = null;
                    treeContent.Nodes[0].Selected = true;
                    treeContent.ActiveNode = treeContent.Nodes[0];
                }
                
            }
            finally {
                treeContent.EndUpdate();
            }
        }

        private void LoadRtfNavContent(RTFDocNav docNav, UltraTreeNode parentNode)
        {
            var doc = docNav.NavDocData.GetDocumentInstance() as RTFDocument;
            if (doc != null && doc.RtfClauseShema != null && doc.RtfClauseShema.Count > 0)
            {
                foreach (var pair in doc.RtfClauseShema)
                {
                    var node  = parentNode.Nodes.Add();
                    node.Text = pair.Value;
                    node.DataKey = new DogTreeNodeDataEx
                    {
                        Section = ESection.OtherSection,
                        SectionIdent = pair.Key,
                        NavEnumList = new List<RTFDocNavEnum> {RTFDocNavEnum.PrintForm, RTFDocNavEnum.EForm}
                    };
                    node.Tag = docNav;
                }
            }
        }

        public void ResetTreeContent(UltraTree treeContent, RTFDocNavEnum rtfDocEnum) {
            try {
                treeContent.BeginUpdate();
                var list = GetAllNodes(treeContent);
                if (rtfDocEnum == RTFDocNavEnum.All)
                {
                    foreach (var node in list)
                    {
                        PerformEnableState(node, true);
                    }
                }
                else if (rtfDocEnum == RTFDocNavEnum.EForm)
                {
                    var rtfMoShemaClauses = GetRtfMOShemaClauses();
                    foreach (var node in list)
                    {
                        PerformEnableState(node, true);                        
                        RTFDocNav rtfNav = node.Tag as RTFDocNav;
                        if (rtfNav != null && rtfNav.CardCode == CardCode)
                        {
                            var docNodeData = node.DataKey as DogTreeNodeDataEx;
                            if (docNodeData != null)
                            {
                                var navEnable = rtfMoShemaClauses.Contains(docNodeData.SectionIdent) ||
                                            docNodeData.Section == ESection.MainSection;
                                if (!navEnable)
                                {
                                    PerformEnableState(node, navEnable);
                                }
                            }
                        }
                    }
                }
            }
            finally {
                treeContent.EndUpdate();
            }
        }

        private void PerformEnableState(UltraTreeNode node, bool enabled)
        {
            if (enabled)
            {
                node.Override.SelectionType = SelectType.Extended;
            }
            else
            {
                node.Selected = false;
                node.Override.SelectionType = SelectType.None;
            }
            node.Enabled = enabled;
        }

        private List<string> GetRtfMOShemaClauses()
        {
            List<string> clauses = new List<string>();
            var doc = NavDocData.GetDocumentInstance() as RTFDocument;
            if (doc != null && !String.IsNullOrEmpty(doc.RtfMShema))
            {
                using (var reader = new XmlTextReader(new StringReader(doc.RtfMShema)))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "Item")
                        {
                            if (!reader.MoveToFirstAttribute())
                                continue;
                            if (reader.Name == "Clause")
                            {
                                clauses.Add(reader.Value);
                                continue;
                            }
                            do
                            {
                                if (reader.Name == "Clause")
                                {
                                    clauses.Add(reader.Value);
                                }
                            } while (reader.MoveToNextAttribute());
                            reader.MoveToElement();
                        }
                    }
                }
            }
            return clauses;
        }

        public static UltraTreeNode GetNodeBySectionIdent(UltraTree treeContent, string sectionIdent)
        {
            UltraTreeNode node = null;
            if (String.IsNullOrEmpty(sectionIdent))
                return node;
            var all = GetAllNodes(treeContent);
            foreach (var ultraTreeNode in all)
            {
                var docNodeData = ultraTreeNode.DataKey as DogTreeNodeDataEx;
                if (docNodeData != null && docNodeData.SectionIdent == sectionIdent)
                {
                    node = ultraTreeNode;
                    break;
                } 
            }
            return node;
        }

        public static List<UltraTreeNode> GetAllNodes(UltraTree tree)
        {
            var list = new List<UltraTreeNode>();
            foreach (UltraTreeNode node in tree.Nodes)
            {
                GetAllNodes(node, ref list);
            }
            return list;
        }

        private static void GetAllNodes(UltraTreeNode node, ref List<UltraTreeNode> list)
        {
            if (list == null)
                list = new List<UltraTreeNode>();
            list.Add(node);
            foreach (UltraTreeNode nodeItem in node.Nodes)
            {
                GetAllNodes(nodeItem, ref list);
            }
        }
        #endregion

        #region IRTFDocNav implementation

        public void SetReadOnly() {
            foreach (RTFDocNav tmpNav in _ChildDocNav) {
                tmpNav.SetReadOnly();
            }
            foreach (var pair in DicDocNavControl) {
                pair.Value.SetReadOnly(true);
            }

            SetReadOnlyForComment(true);
        }

        public CloseControlResult TryCloseControl(ref object userData) {
            UpdateLinkedDocs();

            foreach (var pair in DicDocNavControl) {
                if (pair.Key == RTFDocNavEnum.PrintForm) {
                    pair.Value.BeforeClose();
                }

                if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.OpPlanning && pair.Key != RTFDocNavEnum.History && pair.Key != RTFDocNavEnum.Correspondence && pair.Key != RTFDocNavEnum.Organizer) {
                    continue;
                }

                if ((pair.Value.IsModified() || pair.Value.IsNew() || pair.Value.ErrorListModified)
                        && (!pair.Value.IsReadOnly()) || pair.Value.IsLinksModified() ||
                    pair.Value.IsNotationModified() || pair.Value.IsRdCardModified()) {
                    return CloseControlResult.QueryUser;
                }
            }

            foreach (RTFDocNav tmpNav in _ChildDocNav) {
                CloseControlResult ccr = tmpNav.TryCloseControl(ref userData);
                if (ccr != CloseControlResult.Yes) {
                    return ccr;
                }
            }

            MELVILIA.Document.VisualDocument document = NavDocData.GetDocumentInstance();
            if (document != null && document.Script != null &&
                document.Script.ScriptMethodList.ContainsKey("CHECK") || Client.Globals.RTFCheckSigner) {
                NaklDocChecker.CheckDoc(Client.Globals.Ctx, NavDocData);
            }

            return CloseControlResult.Yes;
        }

        public bool CloseControlQueryUser(object userData) {
            bool isNew = false;
            foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in DicDocNavControl) {
                if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.OpPlanning && pair.Key != RTFDocNavEnum.History && pair.Key != RTFDocNavEnum.Correspondence && pair.Key != RTFDocNavEnum.Organizer) {
                    continue;
                }

                if ((pair.Value.IsModified() || pair.Value.IsNew() || pair.Value.ErrorListModified)
                        && (!pair.Value.IsReadOnly()) && !PermanentReadOnly && !DocumentReadonly || pair.Value.IsLinksModified() ||
                    pair.Value.IsNotationModified() || pair.Value.IsRdCardModified()) {
                    isNew = ParentDocNav != null;

                    string btext = pair.Value.SaveMsg;
                    if (string.IsNullOrEmpty(btext)) {
                        btext = string.Format(ZvitInterface.Doc.DocEdit.SaveDocStr, pair.Value.NameDocument);
                    }

                    DialogResult dr = MsgBox.Show(btext, Client.Globals.PrgName, MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning);

                    if (dr != DialogResult.Cancel && GetRtfDoc.GetSDocType(CardCode) == SDoc.SwiftMessage) {
                        Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.SearchAgain);
                    }

                    if (dr == DialogResult.Yes) {
                        pair.Value.Save();
                        LogEnum logEvent = LogEnum.Modificated;
                        if (pair.Value.IsNew()) {
                            logEvent = LogEnum.Created;
                        }
                        pair.Value.SetCurrentEvent(logEvent);
                    }
                    else if (dr == DialogResult.Cancel) {
                        return false;
                    }
                    else if (dr == DialogResult.No) {
                        if (!isNew && pair.Value.IsNew()) {
                            try {
                                string num = ((AbstractDocumentRow) (pair.Value.DocImplData.GetDocumentInstance()))
                                    .GetStringValue("NUM");
                                SDoc docType = (SDoc) ((pair.Value.DocImplData.FTmpl as ZRTFTemplateImplData)).TmplDS
                                    .RDCARD[0].SDOCTYPE;
                                GetRTFs.RollbackDocNum(num, pair.Value.DocImplData.FCardData.IDORG, docType);
                                if (docType == SDoc.SwiftMessage)
                                {
                                    GetReps.DeleteDocument(CardCode);
                                }
                            } 
                            catch
                            {
                            }
                            
                            pair.Value.Delete();
                        }
                    }
                }
            }

            foreach (RTFDocNav tmpNav in _ChildDocNav) {
                bool ccr = tmpNav.CloseControlQueryUser(userData);
                if (!ccr) {
                    return ccr;
                }
            }

            return true;
        }

        public bool CloseQuery() {
            object userData = null;
            CloseControlResult ccr = TryCloseControl(ref userData);
            if (ccr == CloseControlResult.QueryUser) {
                return CloseControlQueryUser(userData);
            }
            return ccr == CloseControlResult.Yes;
        }

        public void Dispose() {
            foreach (RTFDocNav tmpNav in _ChildDocNav) {
                tmpNav.Dispose();
            }

            foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in DicDocNavControl) {
                if (pair.Value != null) {
                    pair.Value.Dispose();
                }
            }
        }

        public void Save() {
            UpdateLinkedDocs();

            foreach (RTFDocNav tmpNav in _ChildDocNav) {
                tmpNav.Save();
            }

            foreach (var pair in DicDocNavControl) {
                PairSave(pair);
            }

            RefreshOpEvents();
        }

        public void PrintAll(ToolBase tool) {

            bool isDog = (NavDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARD[0].ROUTE == (int) RTFDocRoute.Output;

            IProtect protectProvider = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
            if (Client.Globals.InteropMode == PrgInteropMode.Arbitrage) {
                KeyChkResult resChk = protectProvider.CanProcess(Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization);
                if (resChk != KeyChkResult.Ok) {
                    MsgBox.Show(
                        resChk == KeyChkResult.ComplianceStatusInvalid
                            ? Properties.Resources.CmplInvalid
                            : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            KeyChkResult dogResChk = isDog ? protectProvider.CanProcess(Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization) : KeyChkResult.Ok;
            if (dogResChk == KeyChkResult.Ok || RTFDocMain.CanProcInDemoMode(NavDocData, DemoExecAction.Print)) {
                foreach (var pair in DicDocNavControl) {
                    if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.OpPlanning && pair.Key != RTFDocNavEnum.Correspondence && pair.Key != RTFDocNavEnum.History && pair.Key != RTFDocNavEnum.Organizer) {
                        continue;
                    }

                    if (PrintDoc)
                        pair.Value.ExecuteAction(ExecAction.PrintDoc, tool);
                    if (PrintProtocol)
                        pair.Value.ExecuteAction(ExecAction.PrintProtocol, tool);

                    if (pair.Key == RTFDocNavEnum.PrintForm)
                    {
                        foreach (RTFDocNav tmpNav in ChildDocNavList)
                            tmpNav.PrintAll(tool);            
                    }
                }
            }
            else {
                MsgBox.Show(
                    dogResChk == KeyChkResult.ComplianceStatusInvalid
                        ? Properties.Resources.CmplInvalid
                        : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public Dictionary<ZDocumentImplData, RTFDocNav> DsgnDocs {
            get {
                var dsgnData =
                    new Dictionary<ZDocumentImplData, RTFDocNav>();
                foreach (var pair in DicDocNavControl) {
                    if (pair.Key == RTFDocNavEnum.PrintForm 
                        && pair.Value.ExistDocReport) {
                        var data = pair.Value.DocImplData;
                        dsgnData.Add(data, this);
                    } 
                }
                if (dsgnData.Count > 0) {
                    foreach (var tmpNav in ChildDocNavList) {
                        var tmpl = tmpNav.NavDocData.FTmpl as ZRTFTemplateImplData;
                        if (tmpl != null && tmpl.RTFPart == RTFDocPart.Attache) {
                            foreach (var pair in tmpNav.DicDocNavControl) {
                                if (pair.Key == RTFDocNavEnum.PrintForm
                                    && pair.Value.ExistDocReport) {
                                    var data = pair.Value.DocImplData;
                                    dsgnData.Add(data, tmpNav);
                                }
                            }
                        }
                    }
                }
                return dsgnData;
            }
        }

        private void PairSave(KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair) {
            if (pair.Key != RTFDocNavEnum.PrintForm && pair.Key != RTFDocNavEnum.OpPlanning && pair.Key != RTFDocNavEnum.Correspondence && pair.Key != RTFDocNavEnum.History && pair.Key != RTFDocNavEnum.Organizer) {
                return;
            }

            bool imagesChanged = false;
            if (pair.Value is TxTextControlAdapter) {
                imagesChanged = ((TxTextControlAdapter)pair.Value).ImagesUpdated;
            }
            else if (pair.Value is TXTextDesktopControlAdapter)
            {
                imagesChanged = ((TXTextDesktopControlAdapter)pair.Value).Controller.ImagesUpdated;
            }

            if (!pair.Value.IsReadOnly() || pair.Value.IsLinksModified() || imagesChanged) {
                {
                    LogEnum logEvent = LogEnum.Modificated;
                    if (pair.Value.IsNew())
                    {
                        logEvent = LogEnum.Created;
                    }
                    pair.Value.Save();
                    pair.Value.SetCurrentEvent(logEvent);
                }
            }
        }

        #endregion

        private void SetReadOnlyForComment(bool val) {
            if(DocVersiontGrdRow == null)
                return;
    
            if (val) {
                DocVersiontGrdRow.Cells["COMMENT"].Activation = Activation.Disabled;
            }
            else {
                DocVersiontGrdRow.Cells["COMMENT"].Activation =
                    Activation.AllowEdit;
            }
        }

        private void UpdateLinkedDocs() {
            if (NavDocData != null && NavDocData.FTmpl is ZRTFTemplateImplData) {
                ((ZRTFTemplateImplData) (NavDocData.FTmpl)).TmplDS.RDCARDLINKS.Merge(_LinkedDocs);
            }
        }

        public void RefreshOpEvents()
        {
            if (DicDocNavControl.ContainsKey(RTFDocNavEnum.History))
            {
                DicDocNavControl[RTFDocNavEnum.History].ExecuteAction(ExecAction.RefreshOpEvents);
            }
        }
        #region Активный вьюшка и фокус

        public void SetVisibleFocus()
        {
            foreach (var pair in DicDocNavControl)
            {
                if (pair.Value.IsVisible())
                {
                    pair.Value.SetFocus();
                    break;
                }
            }
        }

        #endregion
        #region Mod Menu

        private bool _ModernView;

        public bool ModernView
        {
            get { return _ModernView; }
            set
            {
                _ModernView = value;
                foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in DicDocNavControl)
                {
                    pair.Value.ModernView = value;
                }
            }
        }

        #endregion
    }
}
