using DevExpress.XtraPrinting;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Resource;
using ClGlob = ZvitClientInterface.Client.Globals;

namespace EvreTix.RTFDoc.RTFView
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
	public partial class UCDoc : UserControl,  ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
	{
        # region CONST
        private const String SETK_USER_RTFCODE = "user-rtfcode-auto-calc";
        private const int MIN_ZOOM = 30;
        private const int MAX_ZOOM = 250;
        private const String SETK_ZOOM = "zoom";
        #endregion

        /// <summary>
        /// Код сформированного документа
        /// </summary>
        /// При нажатии Подпис, Відправити на принтер, Бланк документа
        public long? ActionCode
        {
            get;
            set;
        }

        private Nullable<EventType> _EventType;
        private Nullable<long> _EventCode;

        private DogAccessToTmpl _DogAccessToTmpl;
        private IPropsTabViewer _PropsTabViewer;
        private readonly long _MainCardCode;

        private UltraToolbarsManager _TBManager;
        private RTFDocNav _CurrNav;
        private List<RTFDocNav> _DocNavList;
        private RTFDocPart _RtfPartMode;
        private bool _CanPerformOpWithLinkedDocs;
        private IRTFDocOperFilter _DocOperFilter;
        private EventHandler<DocPropsActionEventArgs> _ActionHandler;
        private ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings;
        private bool _isarchived = false;
        private USKVT prevUCKvt;
        //Создаются ли связанные док-ты автоматом
        public bool CreateAutoEdition { get; set; }

        #region LinkedDocs
        private bool startShowOper = false;

        private int _JrnUpdateCounter;
        private System.Collections.Generic.List<ZvitInterface.Doc.ProtoItemData> _ProtoData;
        bool canSendPartner1C;
        private ZvitInterface.RTFDoc.RTFTemplate rtfTemplate;
        private bool HasEFormView;
        private bool _isDocBlocked;
        #endregion

        #region Sings/Signers
        private SignerChecker _SignerChecker;
        private SignerChecker  RTFSignerChecker
        {
            get
            {
                if(_SignerChecker == null && _CurrNav != null &&_CurrNav.Route== RTFDocRoute.OrgToOrg)
                {
                    _SignerChecker = CtxDetached.GetMainOrgInstance(ClGlob.Ctx).RTFSignerChecker;
                }
                return _SignerChecker;
            }
        }
        #endregion
        private static long _IdOrg=-123;

        private string exportPath;
        private ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettingsRTFDocs;
        private SubSystems _SubSystem;
        private bool bSetShowOnly;
        private const String SIDESIGN = "SIDESIGN";

        #region Designer
        private System.ComponentModel.IContainer components;
        private UltraPanel uPanelDogContent;
        private UltraTabControl tcProps;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraPanel panelDoc;
        private System.Windows.Forms.Panel panelOper;
        private System.Windows.Forms.Splitter propsSplitter;
        private UltraDockManager uDockManager;
        private AutoHideControl _UCDocAutoHideControl;
        private UnpinnedTabArea _UCDocUnpinnedTabAreaLeft;
        private UnpinnedTabArea _UCDocUnpinnedTabAreaTop;
        private UnpinnedTabArea _UCDocUnpinnedTabAreaBottom;
        private UnpinnedTabArea _UCDocUnpinnedTabAreaRight;
        private WindowDockingArea windowDockingArea1;
        private DockableWindow dockableWindow1;
        private UltraTree trContent;
        private InputGrid ugVersions;
        private UltraDataSource uDSVersions;
        private InputGrid uGLinkedDocs;
        private System.Windows.Forms.ToolStrip toolStripDocEditMenu;
        private System.Windows.Forms.ToolStripButton btEdit;
        private System.Windows.Forms.ToolStripButton btSign;
        private System.Windows.Forms.ToolStripButton btSend;
        private System.Windows.Forms.ToolStripButton btAccept;
        private System.Windows.Forms.ToolStripButton btReject;
        private System.Windows.Forms.ToolStripButton btSendAgain;
        private UltraPanel ultraPanelHeader;
        private UltraGroupBox ultraGroupBoxHeader;
        private System.Windows.Forms.Splitter splitter2;
        private UltraListView JournalultraListView;
        private UltraTextEditor uTxtEdSigners;
        private System.Windows.Forms.ToolStripButton btAppendix;
        private System.Windows.Forms.ToolStripButton btSendFS;
        private System.Windows.Forms.ToolStripButton btSendDocUrl;
        #endregion

        /// <summary>
        /// Следующий режим отображение документа . E-форма/Печатная форма
        /// </summary>
        public RTFDocNavEnum NextNavViewMode
        {
            get
            {
                if (_CurrDocViewMode == RTFDocNavEnum.EForm)
                    return RTFDocNavEnum.PrintForm;

                return RTFDocNavEnum.EForm;
            }
        }

        /// <summary>
        /// Предыдущий режим отображение документа . E-форма/Печатная форма
        /// </summary>
        public RTFDocNavEnum PrevNavViewMode
        {
            get
            {
                return _CurrDocViewMode;
            }
        }

        private RTFDocNavEnum _CurrDocViewMode { get; set; }

        public long CardCode
        {
            get
            {
                return _MainCardCode;
            }
        }

        public RTFDocNav CurrNavControl
        {
            get
            {
                return _CurrNav;
            }
            set
            {
                RTFDocNav oldNav = _CurrNav;
                _CurrNav = value;
                // The props viewer always gets the parent document's data, even when the new
                // navigator is a child, so property tabs stay bound to the top-level document.
                _PropsTabViewer.DocData = ParentNavControl.NavDocData;

                // The tree is reloaded only when the navigator actually changes; assigning the
                // same navigator again just rebinds the props viewer.
                if (oldNav != _CurrNav)
                {
                    try
                    {
                        // The AfterActivate handler is detached while the tree is rebuilt so that
                        // reloading nodes does not switch the visible view; the finally block
                        // reattaches it even if ReloadContent throws.
                        this.trContent.AfterActivate -= trContent_AfterActivate;
                        _CurrNav.ReloadContent(this.trContent);
                    }
                    finally
                    {
                        this.trContent.AfterActivate += trContent_AfterActivate;
                    }
                }
            }
        }

        public RTFDocNav ParentNavControl
        {
            get
            {
                // Falls back to the current navigator when it has no parent, so for a top-level
                // document ParentNavControl and CurrNavControl are the same object.
                if (CurrNavControl == null || CurrNavControl.ParentDocNav == null) return CurrNavControl;

                return CurrNavControl.ParentDocNav;
            }
        }

        private Dictionary<long, Process> FileResLinkDictionary
        {
            get
            {
                return ParentNavControl.FileResLinkDictionary;
            }
            set
            {
                ParentNavControl.FileResLinkDictionary = value;
            }
        }

        public ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
        {
            get
            {
                // The cache is keyed on the static _IdOrg, which is shared by every instance of
                // this control. If any instance reloads settings for another firm, the others
                // reload too the next time they are read.
                if (_AccessSettings == null || _IdOrg != ClGlob.CurrentFirm)
                {

                    // Review mode takes its settings from AccessSettingsRTFDocs. Doc mode loads
                    // the Docs subsystem settings for the current user and firm. Any other mode
                    // gets an empty collection, so permission checks find no settings.
                    if (_RtfPartMode== RTFDocPart.Review)
                    {
                        _AccessSettings = AccessSettingsRTFDocs;
                    }
                    else if(_RtfPartMode== RTFDocPart.Doc)
                    {
                        _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)SubSystems.Docs);
                    }
                    else
                    {
                        _AccessSettings = new SubSystemSettingsCollection();
                    }

                    _IdOrg = ClGlob.CurrentFirm;
                }

                return _AccessSettings;
            }
        }

        private void trContent_AfterActivate(object sender, NodeEventArgs e)
        {
            // The activated node must carry both a navigator in Tag and node data in DataKey;
            // nodes without either are ignored.
            if (e.TreeNode == null || e.TreeNode.Tag == null || e.TreeNode.DataKey == null) return;

            DogTreeNodeData nodeData = e.TreeNode.DataKey as DogTreeNodeData;
            RTFDocNav docNav = e.TreeNode.Tag as RTFDocNav;

            if (nodeData == null || docNav == null) return;


            Boolean showViewButton = nodeData.NavEnumList.Contains(RTFDocNavEnum.PrintForm) || nodeData.NavEnumList.Contains(RTFDocNavEnum.EForm);

            // Print and e-form nodes keep the view mode currently in use. Planning, history,
            // correspondence and organizer nodes open the first view their node lists.
            if (nodeData.NavEnumList.Contains(RTFDocNavEnum.PrintForm) || nodeData.NavEnumList.Contains(RTFDocNavEnum.EForm))
                ActiveVisible(docNav, _CurrDocViewMode);
            else if (nodeData.NavEnumList.Contains(RTFDocNavEnum.OpPlanning) || nodeData.NavEnumList.Contains(RTFDocNavEnum.History)
                || nodeData.NavEnumList.Contains(RTFDocNavEnum.Correspondence) || nodeData.NavEnumList.Contains(RTFDocNavEnum.Organizer))
                ActiveVisible(docNav, nodeData.NavEnumList[0]);

            ToolBase mnViewMode = ClGlob.MainWindow.GetMenuItemByName("rtf_view_mode");
            // The view-mode menu item is enabled only for nodes that offer a print or e-form view.
            if (mnViewMode != null) mnViewMode.SharedProps.Enabled = showViewButton;
        }

        private RTFDocNav MainNav
        {
            get
            {
                if (_DocNavList == null)
                    return null;

                foreach (RTFDocNav docNav in _DocNavList)
                {
                    // The main navigator is the one whose card code matches the card this control
                    // was opened for. Null is returned before the list exists or when no navigator
                    // matches.
                    if (docNav.CardCode == _MainCardCode)
                        return docNav;
                }
                return null;
            }
        }

        public bool IsProg1C
        {
            get
            {
                return ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.SeredynaUP;
            }
        }

        /// <summary>
        /// Освобождаит все ресурсы аллоцированные в тек. сессии
        /// </summary>
        private void ClearBeforeClose()
        {
            StateButtonTool autocalc = ClGlob.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool;
            ZDocumentImplData zData = ParentNavControl.NavDocData;
            if (autocalc != null && zData != null)
            {
                Auto auto = autocalc.Checked ? Auto.On : Auto.Off;
                String value = ((int)auto).ToString();
                // The document instance is loaded before the setting is written. This makes the
                // application profile value from the database available, as the original note
                // says.
                zData.GetDocumentInstance();  // ДЛЯ ТОГО ЧТОБЫ БЫЛА ЗНАЧЕНИЕ БД ПРОФИЛЯ ПРИЛОЖЕНИЯ
                // The auto-calc state is stored per user and per template, e.g. key
                // "user-rtfcode-auto-calc_15_<template code>".
                SetConfigValue(SETK_USER_RTFCODE + "_" + ZvitClientInterface.Client.Globals.UserID.ToString() + "_" + ((ZRTFTemplateImplData)zData.FTmpl).CharCode, value);
            }

            foreach (RTFDocNav item in _DocNavList)
            {
                foreach (IRTFDocNavVisualControl e in item.DicDocNavControl.Values)
                {
                    TxTextControlAdapter txAd = e as TxTextControlAdapter;
                    if (txAd != null)
                        SetConfigValue(SETK_ZOOM + "-" + item.CharCode, txAd.Zoom.ToString());
                }
                //Отключаемся от процесса , который открывает доп инф - ю по ссылке
                if (item.FileResLinkDictionary != null)
                {
                    foreach (KeyValuePair<long, Process> processPair in item.FileResLinkDictionary)
                    {
                        // Unsubscribing from the Exited events of linked-file processes stops them
                        // from calling back into this control after it is disposed.
                        processPair.Value.Exited -= this.process_Exited;
                    }
                }
                if (item != null) item.Dispose();
			}
		}

        /// <summary>
        /// Вызывается перед закрытием документа . 
        /// Возвращаемое значение: false - закрытие документа будет прервано.
        /// </summary>
        public bool CloseQuery()
        {
            UpdateNotation();
            List<KeyValuePair<long, Guid>> toRelease = new List<KeyValuePair<long, Guid>>();
            foreach(RTFDocNav item in _DocNavList)
            {
                if (item != null)
                {
                    // A navigator with no document data counts as blocked, so nothing is unlocked
                    // for it.
                    Boolean isDocBlocked = item.NavDocData == null || item.NavDocData.IsBlocked;
                    long cardCode = item.NavDocData != null ? item.NavDocData.FCardCode : 0;
                    Guid resID = item.NavDocData != null ? item.NavDocData.DocResourceID : Guid.Empty;
                    // Each navigator may veto closing. Returning at that point leaves every
                    // document locked and skips ClearBeforeClose.
                    bool res = item.CloseQuery();
                    if (res == false) return res;
                    // Only documents this session did not find blocked are released, so a lock
                    // held by someone else is never removed here.
                    if (cardCode > 0 && !isDocBlocked) // Разлочиваем только незаблокированые
                        toRelease.Add(new KeyValuePair<long, Guid>(cardCode, resID));
                }
            }
            // The documents are released only after every navigator has agreed to close.
            foreach (KeyValuePair<long, Guid> doc in toRelease)
            {
                if (ResourceLifeTimeManager.IsNetRealization && ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(doc.Value))
                {
                    ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc.Value);
                }
                GetReps.CloseDocument(doc.Key);
            }
            // Settings are saved and navigators disposed only after every navigator has agreed to
            // close.
            ClearBeforeClose();
            return true;
        }

        #region ITabUserControl2,ITabUserControl3 implementation

        private String CustomCaption
        {
            get
            {
                return Caption;
            }
            set
            {
            }
        }

        public bool TabChanging()
        {
            // In show-only mode the zoom update is skipped and the tab switch is allowed at once.
            if (bSetShowOnly) return true;
            // This assumes the main navigator exists and has a print-form control; the dictionary
            // indexer throws if that key is absent.
            TxTextControlAdapter txAd = this.MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TxTextControlAdapter;
            if (txAd != null)
                txAd.UpdateZoom();
            
            return true;
        }

        public String Caption
        {
            get
            {
                return this.MainNav.NavDocData.FDocumentName;
            }
            set
            {
            }
        }

        void ITabUserControl.RefreshView()
        {
            if (MainNav == null) return;

            if (ActionCode != null)
            {
                // After a sign, print or blank action, the versions tree is moved to the document
                // that was produced. The first-run branch is then forced again so that the tabs
                // and menus are rebuilt.
                SetVerTreePos((long)ActionCode);
                ActionCode = null;
                _FirstTimeRaise = true; //Вызываем как в 1 случае
            }

            if (startShowOper == true)
            {
                // The pending operation details are shown once; the send status is refreshed only
                // if they were shown.
                if (ShowCurOperDetails())
                    RefreshDocSendStt();
                startShowOper = false;
            }


            // Custom tabs are created only on the first refresh, or after an action forces it;
            // creating them on every refresh would add them again.
            if (_FirstTimeRaise)
            {
                _FirstTimeRaise = false;
                // the panel's journal (its properties, signers, linked documents) before the view's own tabs, which follow them
                _PropsTabViewer.UpdateCardJournal();

                if (_RtfPartMode == RTFDocPart.Doc)
                {
                    uGLinkedDocs.Visible = true;
                    uGLinkedDocs.Dock = DockStyle.Fill;
                    UltraTab tbLinked = ((IPropsTabCustomTab)_PropsTabViewer).CreateCustomTab("linkeddocs", ZvitShared.Resource.DocResource.LinkedDocsCustomTabName, false);
                    uGLinkedDocs.Parent = tbLinked.TabPage;
                    uGLinkedDocs.InitializeRow += this.uGLinkedDocs_InitializeRow;
                }

                UltraTab tabNotationTags = ((IPropsTabCustomTab)_PropsTabViewer).CreateCustomTab("notation", "Примітки та ярлики", false);
                UCPropNotationsTags propNotation = new UCPropNotationsTags(CardCode);
                propNotation.UpdateNotationEvent += new Action<String>(UpdateNotation);
                propNotation.Dock = DockStyle.Fill;

                tabNotationTags.TabPage.Controls.Add(propNotation);

                UltraTab tbVer = ((IPropsTabCustomTab)_PropsTabViewer).CreateCustomTab("version", ZvitShared.Resource.DocResource.VerCustomTabName, false);
                ugVersions.Parent = tbVer.TabPage;
                // Templates other than "SEVOVV" show the versions tab only when the template is
                // not multi-sided. "SEVOVV" always hides the versions tab and the appendix tab.
                if ((MainNav?.NavDocData?.FTmpl as ZRTFTemplateImplData)?.CharCode != "SEVOVV")
                    tbVer.Visible = !rtfTemplate.HasMultiSides;
                else {
                    tbVer.Visible = false;
                    var tabAppendix = _PropsTabViewer.FindTab("appendix");
                    if (tabAppendix != null)
                        tabAppendix.Visible = false;
                }

                ToolBase tbMnViewMode = ClGlob.MainWindow.GetMenuItemByName("rtf_view_mode");
                if (tbMnViewMode != null)
                {
                    tbMnViewMode.SharedProps.Caption = GetViewItemName(NextNavViewMode);
                    tbMnViewMode.SharedProps.AppearancesSmall.Appearance.Image = GetViewItemImage(NextNavViewMode);
                    tbMnViewMode.SharedProps.AppearancesSmall.HotTrackAppearance.Image = GetViewItemImageFill(NextNavViewMode);
                    tbMnViewMode.SharedProps.AppearancesSmall.PressedAppearance.Image = GetViewItemImageFill(NextNavViewMode);
                    tbMnViewMode.InstanceProps.Caption = GetViewItemName(NextNavViewMode);
                }

                ToolBase tbBtnViewMode = ClGlob.MainWindow.GetButtonToolByName("rtf_view_mode");
                if (tbBtnViewMode != null)
                {
                    tbBtnViewMode.SharedProps.Caption = GetViewItemName(NextNavViewMode);
                    tbBtnViewMode.SharedProps.AppearancesSmall.Appearance.Image = GetViewItemImage(NextNavViewMode);
                    tbBtnViewMode.SharedProps.AppearancesSmall.HotTrackAppearance.Image = GetViewItemImageFill(NextNavViewMode);
                    tbBtnViewMode.SharedProps.AppearancesSmall.PressedAppearance.Image = GetViewItemImageFill(NextNavViewMode);
                    (tbBtnViewMode as ButtonTool).SharedProps.ToolTipText = GetViewItemName(NextNavViewMode) + String.Format(" ( {0} ) ", tbBtnViewMode.SharedProps.Shortcut);
                }

                // A pending event operation is opened once and then cleared, so later refreshes do
                // not open it again.
                if (_EventType.HasValue == true && _EventCode.HasValue == true)
                {
                    OpenEventOperation(_EventType.Value, _EventCode.Value);
                    _EventType = null;
                    _EventCode = null;
                }
                if (CurrNavControl != null) CurrNavControl.SetVisibleFocus();
            }
            else
            {
                // Clearing the cache forces access settings to be reread on the next access,
                // because the user or firm may have changed while the tab was inactive.
                _AccessSettings = null;

                ItemActivated();

                if (_EventType.HasValue == true && _EventCode.HasValue == true)
                {
                    OpenEventOperation(_EventType.Value, _EventCode.Value);
                    _EventType = null;
                    _EventCode = null;
                }
            }
            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF", "import", "DogDsgn");

            ToolBase mnProtocol = ClGlob.MainWindow.GetMenuItemByName("show_hide_protocol");
            if (mnProtocol != null) mnProtocol.SharedProps.Visible = mnProtocol.SharedProps.Enabled = false;

            // The create-linked-invoice items depend on the document type. Act items show only for
            // ActNP, "addnaklonact" only for PNN, and the VN and difference items only for PNNN.
            if (IsUserAccessible(SettingsType.CanUseAddTaxInvoice))
            {
                Boolean visibleAct = false;

                foreach (String charCode in new String[] { "addactatinvoice", "addvnoninvoice", "addactnnoninvoice", "addvnnnoninvoice", "addnnoninvoice" })
                {
                    ToolBase mnTaxInvoice = ClGlob.MainWindow.GetMenuItemByName(charCode);
                    if (mnTaxInvoice != null)
                    {
                        mnTaxInvoice.SharedProps.Visible = mnTaxInvoice.SharedProps.Enabled = ((SDoc)this.SDocType == SDoc.ActNP);
                        if (visibleAct == false) visibleAct = mnTaxInvoice.SharedProps.Enabled;
                    }
                }

                ToolBase mnTaxInvoiceAk = ClGlob.MainWindow.GetMenuItemByName("addnaklonact");
                if (mnTaxInvoiceAk != null)
                {
                    mnTaxInvoiceAk.SharedProps.Visible = mnTaxInvoiceAk.SharedProps.Enabled = ((SDoc)this.SDocType == SDoc.PNN);
                    if (visibleAct == false) visibleAct = mnTaxInvoiceAk.SharedProps.Enabled;
                }

                foreach (String charCode in new String[] {"addnaklonvn", "addActDif" })
                {
                    ToolBase mnAddnaklvn = ClGlob.MainWindow.GetMenuItemByName(charCode);
                    if (mnAddnaklvn != null)
                    {
                        mnAddnaklvn.SharedProps.Visible = mnAddnaklvn.SharedProps.Enabled = ((SDoc)this.SDocType == SDoc.PNNN);
                        if (visibleAct == false) visibleAct = mnAddnaklvn.SharedProps.Enabled;
                    }
                }
                // The "createlinkeddocs" parent menu is shown only when at least one of its child
                // items is enabled.
                ToolBase mnTaxInvoiceOther = ClGlob.MainWindow.GetMenuItemByName("createlinkeddocs");
                if (mnTaxInvoiceOther != null) mnTaxInvoiceOther.SharedProps.Enabled = mnTaxInvoiceOther.SharedProps.Visible = visibleAct;
               
            }
            else
            {
                foreach (String charCode in new String[] { "addactatinvoice", "addvnoninvoice", "addactnnoninvoice", "addvnnnoninvoice", "addnnoninvoice", "createlinkeddocs" })
                {
                    ToolBase mnTaxInvoice = ClGlob.MainWindow.GetMenuItemByName(charCode);
                    if (mnTaxInvoice != null) mnTaxInvoice.SharedProps.Visible = mnTaxInvoice.SharedProps.Enabled = false;
                }
            }

            if (String.Compare(MainNav?.CharCode, "SEVOVV") == 0)
                if (MainNav.DicDocNavControl != null)
                    foreach (var navItem in MainNav.DicDocNavControl)
                    {
                        navItem.Value.UpdateMenu();
                    }

            UpdateSidesTab();
            (MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TxTextControlAdapter).SetDocRouteTableCallback(UpdateSidesTab);
        }

        
        private void UpdateSidesTab()
        {
            _PropsTabViewer.CheckCreateSidesTab();
        }

        #region LinkedDocs
        private void addactatinvoice_Execute(ToolBase tool)
        {
            RTFDocLinks rtfLinks = new RTFDocLinks();

            String[] netCharCodeNameArr = GetLinkedDocCharCode(CharCode, SDoc.PNN);
            if (netCharCodeNameArr == null) return;

            // The new document is created from the main document with the linked template's code
            // and name. Auto-calc is read from that template's stored setting.
            long newDocCode = rtfLinks.CreateRtfDocOnRtfDoc(MainNav.CardCode, ZvitClientInterface.Client.Globals.UserID, netCharCodeNameArr[0], netCharCodeNameArr[1], IsAutocalcEnabled(netCharCodeNameArr[0], true));

            if (newDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { newDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(newDocCode, mainLinkedDoc);
                }

                PDRstUtils.OpenDocView(newDocCode, false, true, netCharCodeNameArr[0], ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }
        }

        private void addvnoninvoice_Execute(ToolBase tool)
        {
            RTFDocLinks rtfLinks = new RTFDocLinks();
            String[] netCharCodeNameArr = GetLinkedDocCharCode(CharCode, SDoc.PNNN);
            if (netCharCodeNameArr == null) return;
            long newDocCode = rtfLinks.CreateRtfDocOnRtfDoc(MainNav.CardCode, ZvitClientInterface.Client.Globals.UserID, netCharCodeNameArr[0], netCharCodeNameArr[1], IsAutocalcEnabled(netCharCodeNameArr[0], true));

            if (newDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { newDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(newDocCode, mainLinkedDoc);
                }

                PDRstUtils.OpenDocView(newDocCode, false, true, netCharCodeNameArr[0], ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }
        }

        private void addactnnoninvoice_Execute(ToolBase tool)
        {
            NaklOpt nopt = NaklOpt.User;
            if (ClGlob.IsCurrFirmJur) nopt |= NaklOpt.Jur; else nopt |= NaklOpt.Phys;
            // Creation is refused when the user's template for this firm type, legal entity or
            // individual, is read-only.
            if (GetRTFs.CheckIsTemplateReadOnly(ClGlob.UserID, null, nopt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RTFDocLinks rtfLinks = new RTFDocLinks();

            long newDocCode = -1;
            long nakLinkedDocCode = -1;


            String[] netCharCodeNameArr = GetLinkedDocCharCode(CharCode, SDoc.PNN);
            if (netCharCodeNameArr == null) return;
            newDocCode = rtfLinks.CreateRtfDocOnRtfDoc(MainNav.CardCode, ZvitClientInterface.Client.Globals.UserID, netCharCodeNameArr[0], netCharCodeNameArr[1], IsAutocalcEnabled(netCharCodeNameArr[0], true));

            // The tax invoice is created only from the new linked document; if that document was
            // not created, neither is the invoice.
            if (newDocCode > 0)
                nakLinkedDocCode = rtfLinks.CreateNaklOnRtfDoc(newDocCode, ZvitClientInterface.Client.Globals.UserID, ClGlob.IsCurrFirmJur, ClGlob.CurrentFirmEDRPOU, IsAutocalcEnabled(null));

            if (newDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { newDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(newDocCode, mainLinkedDoc);
                }

                PDRstUtils.OpenDocView(newDocCode, false, true, netCharCodeNameArr[0], ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }

            if (nakLinkedDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { nakLinkedDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(nakLinkedDocCode, mainLinkedDoc);
                }

                // The invoice opens with the fixed template code "J1201008", and the second
                // argument here differs from the one used when the linked document is opened.
                PDRstUtils.OpenDocView(nakLinkedDocCode, true, true, "J1201008", ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }
        }

        private void addvnnnoninvoice_Execute(ToolBase tool)
        {
            NaklOpt nopt = NaklOpt.User;
            if (ClGlob.IsCurrFirmJur) nopt |= NaklOpt.Jur; else nopt |= NaklOpt.Phys;
            if (GetRTFs.CheckIsTemplateReadOnly(ClGlob.UserID, null, nopt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RTFDocLinks rtfLinks = new RTFDocLinks();

            long newDocCode = -1;
            long nakLinkedDocCode = -1;

            String[] netCharCodeNameArr = GetLinkedDocCharCode(CharCode, SDoc.PNNN);
            if (netCharCodeNameArr == null) return;
            newDocCode = rtfLinks.CreateRtfDocOnRtfDoc(MainNav.CardCode, ZvitClientInterface.Client.Globals.UserID, netCharCodeNameArr[0], netCharCodeNameArr[1], IsAutocalcEnabled(netCharCodeNameArr[0], true));

            if (newDocCode > 0)
                nakLinkedDocCode = rtfLinks.CreateNaklOnRtfDoc(newDocCode, ZvitClientInterface.Client.Globals.UserID, ClGlob.IsCurrFirmJur, ClGlob.CurrentFirmEDRPOU, IsAutocalcEnabled(null));

            if (newDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { newDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(newDocCode, mainLinkedDoc);
                }

                PDRstUtils.OpenDocView(newDocCode, false, true, netCharCodeNameArr[0], ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }

            if (nakLinkedDocCode > 0)
            {
                //Устанавливаем связьь с основным документом
                long mainLinkedDoc = GetRTFs.GetMainLinkedDocsCode(new List<long>() { nakLinkedDocCode }, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, (int)DocGroups.Tax, 0, true);
                if (mainLinkedDoc > 0)
                {
                    GetReps.SetIdParentByCardCode(nakLinkedDocCode, mainLinkedDoc);
                }

                PDRstUtils.OpenDocView(nakLinkedDocCode, true, true, "J1201008", ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true, SubSystems.DocFlows);
            }
        }
        #endregion
        #endregion
    }
}
