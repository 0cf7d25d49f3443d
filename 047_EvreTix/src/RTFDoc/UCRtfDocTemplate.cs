/*
 * Hosts a list of document templates and their groups in a grouped grid, with a template designer
 * panel next to it, and drives add, edit, copy, delete, move, import, export and publishing from
 * toolbar or main-window commands. Data comes from ObjHelper.GetRTFTmpl through RefreshGrid into
 * an RTFTmplDS bound to gridTemplates. Every row activation runs EnableMenuItems to set tool
 * states and RefreshTemplateContent to load the template into the designer. Most actions end with
 * RefreshGridTemplates, which rebinds the grid and reselects a row by GUID or charcode. Grid
 * layout, the last selection and the import/export folder are saved in a per-part-list user config
 * on close and restored on load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.Text;
using System.Xml;

using MELVILIA.Document;
using MELVILIA.Config;

using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;
using static ZvitData.RTFTmplDS;
using ZvitShared;
using ZvitShared.MailFiltering.Filters;

using ZD = ZvitData;

using ZvitShared.Resource;
using ZvitShared.Helpers;

using EvreTix.Properties;
using EvreTix.RTFDoc.RTFDsgn;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.RTFDoc
{
    [System.ComponentModel.ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCRtfDocTemplate : System.Windows.Forms.UserControl, ITabUserControl2, ICustomToolCaption
    {
        /// <summary>
        /// Raised with true from gridTemplates_AfterRowActivate each time a row with a CHARCODE (a
        /// template rather than a group) becomes active; no shown code raises it with false.
        /// </summary>
        public delegate void IsSelectedItemDelegate(bool present); public IsSelectedItemDelegate IsSelectedItem;

        /// <summary>
        /// Main window that hosts this control; when there is no parent form,
        /// UpdateToolsStatusEnabled uses it to find the menu items it enables.
        /// </summary>
        readonly IMainWindow _mainWindow = null;
        /// <summary>
        /// Dialog that hosts the control in selection mode, or null when the control runs as a
        /// main-window tab. Non-null switches tool handling to the local tbManager, makes a
        /// double-click confirm the dialog, and lets "exit" close it.
        /// </summary>
        FormRtfDocTemplate _parentForm = null;
        /// <summary>
        /// Designer panel created in OnInitActions and docked into pnlMainContainer; it shows the
        /// active template and provides ActualRtfDoc for export and publishing.
        /// </summary>
        RTFDsgn.UCRtfGalsaRixDsgn _TmplDsgn = null;
      
        /// <summary>
        /// Part rows loaded in the Load handler from _ShowPartList. RefreshGrid takes the first
        /// row's CODE as the part to query, and the tab-change handler skips refreshing while this
        /// is still null.
        /// </summary>
        ZD.RTFDocDS.RDPARTDataTable _rdParts = null;

        /// <summary>
        /// Current tab filter, parsed from the selected tab's Tag. Group tools and moving between
        /// groups are allowed only while it is GetAll, and InitializeRow hides non-root rows only
        /// under GetAll.
        /// </summary>
        RtfRstFilter _ActiveFilter = RtfRstFilter.GetAll;

        /// <summary>
        /// Set from the constructor; when true, OnInitActions hides the GetGroupsOnly tab and
        /// starts with the GetCustom filter.
        /// </summary>
        bool _CreateNewDoc = false;
        /// <summary>
        /// Parts this instance shows. It is also part of the user-config key and decides Caption;
        /// each public constructor leaves at least one entry, which the Part fallback relies on.
        /// </summary>
        List<RTFDocPart> _ShowPartList = null;
        /// <summary>
        /// Document-type filter passed to GetTmplGroups2; only the SDoc constructor sets it, so it
        /// stays null for the other constructors.
        /// </summary>
        List<SDoc> _ShowSdocList = null;
        /// <summary>
        /// Cache for AccessSettings, cleared by RefreshView so rights are read again on the next
        /// access.
        /// </summary>
        ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings = null;

        /// <summary>
        /// Maps tool keys to image resource names for MenuUtils.ChangeImagesForToolBar in
        /// OnInitActions.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string> { { TL_DEL, "delete_item" }, { TL_DEL_GRP, "del" }, { TL_ADD_GRP, "create" }, { TL_ADD, "add_item" }, { TL_EDIT, "edit_item" }, { "copy_rec", "copy_row" } };
        /// <summary>
        /// Background colour of the side and top panels, chosen in the private constructor.
        /// </summary>
        private Color _ModuleColor;

        /// <summary>
        /// Static, so it is shared by all instances; AddTemplate opens the add form only while it
        /// is false or the program runs InZvit, and passes its negation to that form.
        /// </summary>
        private static bool _userRefusesToCreateTemplate = false;

        #region Delegates
        #endregion

        #region Const
        /// <summary>
        /// Static holder that UpdateToolsStatusEnabled reuses for each main-window tool it looks
        /// up; it holds no state between calls that other code reads.
        /// </summary>
        private static ToolBase _tb = null;

        /// <summary>
        /// Group tool keys; each must match a tool key registered on tbManager in the designer
        /// code, because UpdateToolsStatusEnabled indexes tbManager.Tools by these strings.
        /// </summary>
        private const string TL_ADD_GRP = "add";
        private const string TL_EDIT_GRP = "edit";
        private const string TL_DEL_GRP = "del";

        /// <summary>
        /// Template tool keys, dispatched by tbManager_ToolClick and also used as main-window menu
        /// item names in UpdateToolsStatusEnabled.
        /// </summary>
        private const string TL_ADD = "add_rec";
        private const string TL_EDIT = "edit_rec";
        private const string TL_DEL = "del_rec";
        private const string TL_MOVE_GRP = "move_to_another_group";
        private const string TL_IMPORT = "importTemplate";
        private const string TL_EXPORT = "exportTemplate";
        private const string TL_EXPORTMETADATA = "exportMetaData";
        private const string TL_PUBLISHGLOBALTEMPLATE = "publishSDOOptions";
        private const string TL_REPUBLISH = "republishPublicTemplates";

        /// <summary>
        /// Keys of the values saved in the per-part-list user config by SaveUIState and read back
        /// by LoadUIState.
        /// </summary>
        private const string KEY_PART = "key-part";
        private const string KEY_TMPL = "key-tmpl";
        private const string KEY_LAST_CHARCODE = "last_charcode";
        private const string KEY_LAST_IDGRP = "last_idgrp";
        private const string KEY_INIT_DIR = "init_dir";
        /// <summary>
        /// Flag saved once the grid's stored layout has been deleted, so LoadUIState runs that
        /// deletion only one time per config.
        /// </summary>
        private const string KEY_WAS_ERASED = "erase_storage";

        /// <summary>
        /// Compared with the current firm's EDRPOU to show the EDRPOU selector, the admin
        /// publishing panel and the republish tool, and passed as the signer code when
        /// republishing.
        /// </summary>
        private const string adminEDRPOU = "13112017";
        #endregion

        /// <summary>
        /// Wraps gridTemplates for saving and loading the layout, filtering and searching.
        /// </summary>
        private GridController _GridCtrl;


        /// <summary>
        /// Holds one RTFDocPart and prints it through ToString.
        /// </summary>
        private class DataKeys
        {
            public override string ToString()
            {
                return CodePart.ToString();
            }

            public ZvitInterface.RTFDoc.RTFDocPart CodePart = RTFDocPart.THEIR_CONTRACT;
        }

        #region Const


        #endregion

        #region Properties

        /// <summary>
        /// Returns the row behind the active grid row, or, if that is absent or is not a data row
        /// (for example a group-by row), the first selected data row. It returns null when neither
        /// exists, so every property below checks it before reading columns.
        /// </summary>
        ZD.RTFTmplDS.RDTEMPLATERSTRow ActiveRow
        {
            get
            {
                if (gridTemplates.ActiveRow != null && gridTemplates.ActiveRow.IsDataRow)
                {
                    return ((gridTemplates.ActiveRow.ListObject as DataRowView).Row as ZD.RTFTmplDS.RDTEMPLATERSTRow);
                }
                else
                {
                    object[] rowsSelected = ZvitClientInterface.GridController.GetSelectedRows(gridTemplates, false);
                    if (rowsSelected.Length > 0 && (rowsSelected[0] as UltraGridRow).IsDataRow)
                    {
                        return ((rowsSelected[0] as UltraGridRow).ListObject as DataRowView).Row as ZD.RTFTmplDS.RDTEMPLATERSTRow;
                       
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Template code of the active row, or -1 when no row is active or TMPLCODE is null, as on
        /// group rows.
        /// </summary>
        public int CodeRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsTMPLCODENull())
                {
                    return ActiveRow.TMPLCODE;
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns GRPCODE only for a group row, which the code tells apart by a null CHARCODE; a
        /// template row or no row gives -1, so group actions receive -1 while a template is
        /// selected.
        /// </summary>
        public int ActiveIdGrp
        {
            get
            {
                if (ActiveRow != null && ActiveRow.IsCHARCODENull())
                {
                    return ActiveRow.GRPCODE;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Fetches the PDF blob of the active template by its GUID on each read, and gives null
        /// without a row or GUID.
        /// </summary>
        public byte[] PDFRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsGUIDNull())
                {
                    return ZvitInterface.ObjHelper.GetRTFs.GetRTFPDFByGuid(ActiveRow.GUID);
                }
                return null;
            }
        }

        /// <summary>
        /// Fetches the XSD blob by GUID on each read, like PDFRtfDocTmpl; export and the edit
        /// handler read it.
        /// </summary>
        public byte[] XSDRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsGUIDNull())
                {
                    return ZvitInterface.ObjHelper.GetRTFs.GetRTFXSDByGuid(ActiveRow.GUID);
                }
                return null;
            }
        }

        /// <summary>
        /// Same value as CodeRtfDocTmpl; DelTemplate and moving between groups use it and treat
        /// values &lt;= 0 as "no template".
        /// </summary>
        public int InternalCodeRtfDocTmpl
        {
            get
            {
                return CodeRtfDocTmpl;
            }
        }

        /// <summary>
        /// True when no row is active or ISUSER is null, so an empty or unknown selection counts as
        /// a user template.
        /// </summary>
        public bool IsUser
        {
            get
            {
                return gridTemplates.ActiveRow == null || ActiveRow == null || ActiveRow.IsISUSERNull() || ActiveRow.ISUSER;
            }
        }

        /// <summary>
        /// Document type of the active template, or -1 without a row or value; passed to the
        /// publishing forms.
        /// </summary>
        public short SDocTypeRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsSDOCTYPENull())
                {
                    return ActiveRow.SDOCTYPE;
                }
                return -1;
            }
        }

        /// <summary>
        /// Charcode of the active row, or empty for group rows and no selection; many actions
        /// return early on empty.
        /// </summary>
        public string CharCodeRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsCHARCODENull())
                {
                    return ActiveRow.CHARCODE;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// GUID of the active template or empty; RefreshGridTemplates prefers it for reselection
        /// because charcode lookup skips rows that have a GUID.
        /// </summary>
        public string GUIDRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsGUIDNull())
                {
                    return ActiveRow.GUID;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// PUBLISHED value, or -1 without one; values above 0 block moving and editing and limit
        /// the enabled tools.
        /// </summary>
        public int PublishedRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsPUBLISHEDNull())
                {
                    return ActiveRow.PUBLISHED;
                }
                return -1;
            }
        }

        /// <summary>
        /// Parent group code of the active row or -1; EditTemplate treats 102 together with
        /// GB_ACCESS 2 as a personal-only template.
        /// </summary>
        public int ParentGRPRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsGRPPARENTNull())
                {
                    return ActiveRow.GRPPARENT;
                }
                return -1;
            }
        }

        /// <summary>
        /// Owner EDRPOU of the active template or empty; copy and export check it against the
        /// current firm when the document has edit blocking set.
        /// </summary>
        public string OwnerEDRPOU
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsOWNEREDRPOUNull())
                {
                    return ActiveRow.OWNEREDRPOU;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Global access level of the active template, 0 when absent; EditTemplate uses value 2 to
        /// detect a personal-only template.
        /// </summary>
        public short GlobalAccessRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsGB_ACCESSNull())
                {
                    return ActiveRow.GB_ACCESS;
                }
                return (short)0;
            }
        }
        /// <summary>
        /// Active row's PARTCODE cast to RTFDocPart, falling back to the first shown part when no
        /// row or no part code is active.
        /// </summary>
        public RTFDocPart Part
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsPARTCODENull())
                {
                    return (RTFDocPart)ActiveRow.PARTCODE;
                }
                return _ShowPartList[0];
            }
        }


        /// <summary>
        /// Lazily loads the current user's rights for the subsystem that matches Part. They are
        /// reloaded when the cache is empty or when the current firm differs from _IdOrg, a static
        /// field, so a firm change made through any instance triggers a reload here. Parts other
        /// than the three listed get an empty collection.
        /// </summary>
        public ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
                {
                    switch (Part)
                    {
                        case RTFDocPart.OUR_CONTRACT:
                            _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)SubSystems.PRIMARY_DOCS_CONSIGNMENT_CONTRACT);
                            break;
                        case RTFDocPart.PRIMARY_DOCS_SERVICE_CONTRACT:
                            _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)SubSystems.PRIMARY_DOCS_SERVICE_CONTRACT);
                            break;
                        case RTFDocPart.PRIM_DOCS:
                            _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)SubSystems.PRIMARY_DOCS_PRIM_DOCS);
                            break;
                        default:
                            _AccessSettings = new ZvitInterface.Adm.SubSystemSettingsCollection();
                            break;
                    }
                    // Recording the firm here is what stops the lookup from repeating until the
                    // firm changes or RefreshView clears the cache.
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
        }

        /// <summary>
        /// Template name of the active row or empty; passed to the publishing forms.
        /// </summary>
        public string NameRtfDocTmpl
        {
            get
            {
                if (gridTemplates.ActiveRow != null && ActiveRow != null && !ActiveRow.IsNAMENull())
                {
                    return ActiveRow.NAME;
                }
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Tab constructor: the chained private constructor runs first and leaves _ShowPartList
        /// empty, then this body replaces it with the single-part list for the run type.
        /// </summary>
        public UCRtfDocTemplate(IMainWindow w, FormRtfDocTemplate form,  bool createNewDoc, RstRunType runType) : this(w, form, createNewDoc, true)
        {
            _ShowPartList = CrtPartListFromRunType(runType);
        }

        /// <summary>
        /// A null list keeps the empty list created in OnInitActions; an empty list, supplied or
        /// kept, becomes OUR_CONTRACT only.
        /// </summary>
        public UCRtfDocTemplate(IMainWindow w, FormRtfDocTemplate form, bool createNewDoc, List<RTFDocPart> showPartList) : this(w, form, createNewDoc, true)
        {
            if (showPartList != null)
            {
                _ShowPartList = showPartList;
            }
            
            if (_ShowPartList.Count == 0)
            {
                _ShowPartList.AddRange(new RTFDocPart[] { RTFDocPart.OUR_CONTRACT });
            }
        }

        /// <summary>
        /// True until the first refresh round has passed. RefreshView skips its first call and the
        /// tab-change handler does nothing while it is true, because the Load handler already
        /// filled the grid.
        /// </summary>
        bool LoadFirstTime = true;
        /// <summary>
        /// Document-type constructor: it uses the base colour instead of the subsystem colour and
        /// always ends with at least SDoc.None in the type list and OUR_CONTRACT in the part list.
        /// </summary>
        public UCRtfDocTemplate(IMainWindow w, FormRtfDocTemplate form, bool createNewDoc, List<SDoc> sDocList) : this(w, form, createNewDoc, false)
        {
            if (sDocList != null)
            {
                _ShowSdocList = sDocList;
            }

            if (_ShowSdocList == null || _ShowSdocList.Count == 0)
            {
                _ShowSdocList = new List<SDoc>();
                _ShowSdocList.AddRange(new SDoc[] { SDoc.None });
            }
            if (_ShowPartList.Count == 0)
            {
                _ShowPartList.AddRange(new RTFDocPart[] { RTFDocPart.OUR_CONTRACT });
            }
        }

        /// <summary>
        /// Owner EDRPOU whose templates RefreshGrid requests; starts as the current firm's and
        /// changes only through the admin EDRPOU combo box.
        /// </summary>
        string selectedEDRPOU = Client.Globals.CurrentFirmEDRPOU;

        /// <summary>
        /// Shared setup for all public constructors: builds the designer controls, stores the
        /// inputs and runs OnInitActions while a wait indicator is shown.
        /// </summary>
        private UCRtfDocTemplate(IMainWindow w, FormRtfDocTemplate form, bool createNewDoc, bool PrimaryDocsColors = true)
        {
            object waitState = Client.Globals.MainWindow?.ShowWait("Зачекайте...");
            // Lets the wait indicator paint before the slow initialisation starts.
            Application.DoEvents();
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();
                _CreateNewDoc = createNewDoc;
                _mainWindow = w;
                _parentForm = form;
                // The subsystem colour is used when the main window supplies one; otherwise, and
                // when colours are turned off, the base colour is used.
                if(PrimaryDocsColors)
                    _ModuleColor = Client.Globals.MainWindow?.GetSubSysColor(SubSystems.PRIMARY_DOCS_CONSIGNMENT_CONTRACT) ?? ZvitColors.BaseColor;
                else
                    _ModuleColor = ZvitColors.BaseColor;
                OnInitActions();
               
            }
            finally
            {
                // The indicator is hidden in finally, so an exception during initialisation does
                // not leave it on screen.
                if (waitState != null)
                    Client.Globals.MainWindow.HideProgress(waitState);
            }
        }

        /// <summary>
		/// start init logic to UserControl
		/// </summary>
		private void OnInitActions()
        {
            // Refreshes the global template list for the user before any grid data is requested.
            ZvitInterface.ObjHelper.GetRTFTmpl.RefreshGlobalTemplateList(Client.Globals.UserID, true);
            // Reset to empty here; the public constructor bodies, which run after this method
            // returns, fill it.
            _ShowPartList = new List<RTFDocPart>();
            _ActiveFilter = RtfRstFilter.GetAll;

            _GridCtrl = new GridController(gridTemplates);

            InitGrid();

            // Custom draw and creation filters for the tab strip headers.
            uTmplStripFilters.DrawFilter = new TabDrawFilter();
            uTmplStripFilters.CreationFilter = new TabHeaderCreationFilter();

            _TmplDsgn = new RTFDsgn.UCRtfGalsaRixDsgn();
            _TmplDsgn.Dock = DockStyle.Fill;
            // The designer goes into the main container and is brought to the front over pnlTop,
            // which shares that container.
            _TmplDsgn.Parent = pnlMainContainer;
            _TmplDsgn.BringToFront();

            zcp.BackColor = _ModuleColor;
            pnlTop.BackColor = _ModuleColor;
            pnlMainContainer.BackColor = Color.White;

            // The old image set is applied first, then the custom map replaces the images for the
            // keys in _customRes.
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, true);

            if (_CreateNewDoc)
            {
                // Each tab's Tag must name an RtfRstFilter member, since Enum.Parse throws
                // otherwise; only the first tab that parses to GetGroupsOnly is hidden.
                foreach (UltraTab tab in uTmplStripFilters.Tabs)
                {
                    if ((RtfRstFilter)Enum.Parse(typeof(RtfRstFilter), tab.Tag.ToString()) == RtfRstFilter.GetGroupsOnly)
                    {
                        tab.Visible = false;
                        _ActiveFilter = RtfRstFilter.GetCustom;
                        break;
                    }
                }
            }
            // Only the admin firm gets the EDRPOU selector, filled with the owner EDRPOU list of
            // global templates.
            if (Client.Globals.CurrentFirmEDRPOU == adminEDRPOU)
            {
                cbEdrpou.Visible = true;
                cbEdrpou.DataSource = ObjHelper.GetRTFTmpl.GetGlobalEdrpouList().DefaultView;
                cbEdrpou.DisplayMember = "OWNEREDRPOU";
                cbEdrpou.ValueMember = "OWNEREDRPOU";
                // The handler is attached after DataSource is set, so the index change raised by
                // the binding does not start a refresh.
                cbEdrpou.SelectedIndexChanged += new EventHandler(cbEdrpou_SelectedIndexChanged);
            }

            // Keeps the extra fixed rows out of RefreshGrid unless the property is set to true
            // later.
            AddNakl = false;
        }

        #region ITabUserControl2 Members
		/// <summary>
		/// Saves the grid layout, the selection and the designer settings, and always allows the
		/// tab to close.
		/// </summary>
		public bool CloseQuery()
        {
            SaveUIState();
            if (_TmplDsgn != null)
                _TmplDsgn.SaveSettings();
            return true;
        }

        /// <summary>
        /// The first matching part decides the caption: a list with both the service contract and
        /// consignment contract parts gets the service contract title. The setter ignores its
        /// value.
        /// </summary>
        public string Caption
        {
            get
            {
                if (_ShowPartList.Contains(RTFDocPart.PRIMARY_DOCS_SERVICE_CONTRACT))
                {
                    return "Шаблони договорів";
                }
                if (_ShowPartList.Contains(RTFDocPart.PRIMARY_DOCS_CONSIGNMENT_CONTRACT))
                {
                    return "Шаблони додатків договорів";
                }
                if (_ShowPartList.Contains(RTFDocPart.PRIM_DOCS))
                {
                    return "Шаблони операцій";
                }
                return RTFDocRes.RtfDocTemplate;
            }
            set
            {
            }
        }

        /// <summary>
        /// When true, RefreshGrid inserts two fixed groups with eight fixed template rows at the
        /// top of the list.
        /// </summary>
        public bool AddNakl
        {
            get;
            set;
        }

        /// <summary>
        /// The first call only clears LoadFirstTime, because Load already filled the grid; later
        /// calls drop the access cache, empty the designer and reload while keeping the selected
        /// row.
        /// </summary>
        public void RefreshView()
        {
            if (LoadFirstTime)
            {
                LoadFirstTime = false;
                return;
            }
			_AccessSettings = null;
            _TmplDsgn.ClearContent();
            
            RefreshGridTemplates(true);
        }

        public void UpdateMenu()
        {
            // With no row active too (an empty list), as the load sets them: the tools another view left enabled are set again.
            EnableMenuItems();
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Reuses an open tab whose part list equals, element by element and in the same order, the
        /// list for the run type; otherwise a new tab is created and linked. Either way the tab is
        /// then activated.
        /// </summary>
        public static void Run(IMainWindow w, RstRunType rstRunType)
        {
            UCRtfDocTemplate c = null;
          
            foreach (UserControl u in w.TabUserControls)
            {
                c = u as UCRtfDocTemplate;
                if (c != null)
                {
                    UCRtfDocTemplate cvm = c as UCRtfDocTemplate;
                    List<RTFDocPart> rp = UCRtfDocTemplate.CrtPartListFromRunType(rstRunType);

                    // Lists of different length cannot match, so the element loop runs only when
                    // the counts agree.
                    bool ok = cvm._ShowPartList.Count == rp.Count;

                    if (ok)
                    {
                        for (int i = 0; i < rp.Count; i++)
                        {
                            if (rp[i] != cvm._ShowPartList[i])
                            {
                                ok = false;
                                break;
                            }
                        }
                    }
                    if(ok)
                        break;
                    else
                        c = null;
                }
            }
            if (c == null)
            {
                c = new UCRtfDocTemplate(w, null, false, rstRunType);

                w.LinkControl((System.Windows.Forms.UserControl)c);
            }
           
            w.ActivateControl(c);
        }

        /// <summary>
        /// Sets the TX Text Control formatting printer to "Display" and does nothing else on
        /// Windows 2000; otherwise opens the OUR_CONTR view.
        /// </summary>
        public static void RunOther(IMainWindow w)
        {
            TXTextControl.TextControl.DefaultFormattingPrinter = "Display";
            if (EvreTix.VALRERELDoc.VALRERELDocHelper.IsWindows2000())
                return;
            Run(w, RstRunType.OUR_CONTR);
        }


        #endregion
        /// <summary>
        /// Handles the local toolbar, which exists only when a parent form hosts the control; in
        /// tab mode the main window reaches the *_Execute methods instead.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case TL_ADD:
                    AddTemplate();
                    break;
                case TL_EDIT:
                    EditTemplate();
                    break;
                case TL_DEL:
                    DelTemplate();
                    break;
                case TL_ADD_GRP:
                    add_Execute(null);
                    break;
                case TL_EDIT_GRP:
                    edit_Execute(null);
                    break;
                case TL_DEL_GRP:
                    del_Execute(null);
                    break;
                case TL_MOVE_GRP:
                    move_to_another_group_Execute(null);
                    break;
                case TL_EXPORT:
                    exportTemplate_Execute(null);
                    break;
                case TL_IMPORT:
                    importTemplate_Execute(null);
                    break;
                case "exit":
                    // "exit" closes only a hosting dialog; in tab mode it does nothing.
                    if (_parentForm != null)
                        _parentForm.Close();
                    break;
            }
            
            return;
        }

        private void add_Execute(ToolBase tool)
        {
            AddEditGrp(true);
        }

        private void edit_Execute(ToolBase tool)
        {
            AddEditGrp(false);
        }


        /// <summary>
        /// Opens the group form for adding or editing with the active group code (-1 when a
        /// template row is active) and reloads the grid only when the form reports a change.
        /// </summary>
        private void AddEditGrp(bool IsAdd)
        {
            if (FormRtfDocTmplAddGroup.ShowEditGrpForm(IsAdd, ActiveIdGrp))
            {
                RefreshGridTemplates();
            }
        }

        /// <summary>
        /// Prints only after IsBlobExist confirms that the template can be loaded; otherwise that
        /// method has already shown the error.
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            if (!IsBlobExist())
            {
                return;
            }
            _TmplDsgn.PrintTemplate();
        }


        /// <summary>
        /// Deletes the group given by ActiveIdGrp, with all its templates, after an OK on the
        /// warning.
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            if (MsgBox.Show("Обрана група буде вилучена разом з усіма шаблонами,\n що до неї належать, без можливості відновлення.\nВидалити групу?", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                ObjHelper.GetRTFTmpl.DeleteGrp(ActiveIdGrp);
                RefreshGridTemplates();
            }
        }

        /// <summary>
        /// Published templates cannot be moved; others go through the move form, and the grid
        /// reloads only when the form reports success.
        /// </summary>
        private void move_to_another_group_Execute(ToolBase tool)
        {
            if (PublishedRtfDocTmpl > 0)
            {
                MsgBox.Show("Неможливо перемістити глобальні шаблони", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (FormRtfDocTmplAddGroup.MoveToAnotherGrp(InternalCodeRtfDocTmpl, ActiveIdGrp))
            {
                RefreshGridTemplates();
            }
        }


        public void add_rec_Execute(ToolBase t)
        {
            AddTemplate();
        }
        /// <summary>
        /// Opens the active template with the settings form. On OK it may assign a new GUID, then
        /// copies the PDF into the row and saves the template through the server helper.
        /// </summary>
        public void edit_rec_Execute(ToolBase t) 
        {
          if(PublishedRtfDocTmpl > 0)
          {
             MsgBox.Show("Неможливо редагувати глобальний шаблон");
          }
		    ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = null;
            tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(CharCodeRtfDocTmpl, Client.Globals.CurrentFirm, GUIDRtfDocTmpl, Client.Globals.UserID, OwnerEDRPOU);
            
			using (FormAddRtfDocTemplate _frm = new FormAddRtfDocTemplate(tmpl, _ShowPartList, this.IsUser, true, false, false))
			{

				_frm.SetCaptionTxt("Редагування шаблону");

				if (_frm.ShowDialog() != DialogResult.OK)
					return;

               // A new GUID is written both into the data row and into the document attributes,
               // together with the charcode and name. When the template had an XSD, the schema is
               // rebuilt from the template and stored as code page 1251 bytes.
               if (_frm.GenerateNewGUID)
               {
                   var newGuid = Guid.NewGuid().ToString();
                   tmpl.TmplDS.RDTEMPLATE[0].GUID = newGuid;
                   tmpl.RtfDocTmpl.SetAttribute("doc_guid", newGuid);
                   tmpl.RtfDocTmpl.SetAttribute("doc_charcode", tmpl.TmplDS.RDTEMPLATE[0].CHARCODE);
                   tmpl.RtfDocTmpl.SetAttribute("doc_rtftmplname", tmpl.TmplDS.RDTEMPLATE[0].NAME);

                   if (!tmpl.TmplDS.RDTEMPLATE[0].IsRTFXSDNull())
                   {
                       var schemaGenerator = new ZvitShared.Helpers.RTFXSDSchemaGenerator(tmpl, null);
                       tmpl.TmplDS.RDTEMPLATE[0].RTFXSD = Encoding.GetEncoding(1251).GetBytes(schemaGenerator.GenerateSchema());
                   }
               }
										
			}
            // PDFRtfDocTmpl is read from the grid row, so it fetches the PDF for the GUID of the
            // row still active in the grid.
            tmpl.TmplDS.RDTEMPLATE[0].RTFPDF = this.PDFRtfDocTmpl;
			ObjHelper.GetRTFTmpl.SaveRTFTemplate(tmpl);
            // Reload keeping the selection so the edited template stays active.
            RefreshGridTemplates(true);
        }

        public void copy_Execute(ToolBase t) { CopyTemplate(); }
        public void del_rec_Execute(ToolBase t) { DelTemplate(); }
        
        /// <summary>
        /// Filter and search commands from the main window are passed on to the grid controller.
        /// </summary>
        public void filter_on_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOn();
        }

        public void filter_off_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOff();
        }

        public void find_Execute(ToolBase tool)
        {
            _GridCtrl.Search();
        }
        #region UI events

        /// <summary>
        /// Without a parent form the control lives in a main-window tab and uses the main window's
        /// menus, so the local toolbar is hidden.
        /// </summary>
        private void UCRtfDocTemplate_Load(object sender, System.EventArgs e)
        {
            if (_parentForm == null)
                tbManager.Visible = false;

			// The parts must be loaded before RefreshGridTemplates, because RefreshGrid picks the
			// queried part from _rdParts.
			_rdParts = ObjHelper.GetRTFTmpl.GetParts(_ShowPartList);
            RefreshGridTemplates();

            // The state is restored after the grid is filled, because it searches the rows for the
            // saved selection.
            LoadUIState();
           
            // In create-new mode the first-load flag is cleared here, so the first RefreshView
            // call already reloads.
            if (_CreateNewDoc)
            {
                if (LoadFirstTime)
                {
                    LoadFirstTime = false;
                }
            }
        }

        /// <summary>
        /// Config name is the type name plus "RunType" plus the concatenated part names, e.g. parts
        /// [OUR_CONTRACT] give "UCRtfDocTemplateRunTypeOUR_CONTRACT", so each part list keeps its
        /// own settings.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            string part = string.Empty;
            foreach(RTFDocPart p in _ShowPartList)
            {
                part += p.ToString();
            }
            return UserConfig.GetConfig(GetType().Name + "RunType" + part.ToString());
        }

        /// <summary>
        /// Writes the selection and the export folder into the per-part-list config; any failure
        /// while saving is swallowed so closing is never blocked.
        /// </summary>
        private void SaveUIState()
        {
            _GridCtrl.SaveView();

            try
            {
                Dictionary<string, string> cfg = GetCfg();

                UserConfig.SetParam(cfg, KEY_PART, Part.ToString());
                UserConfig.SetParam(cfg, KEY_TMPL, CodeRtfDocTmpl.ToString());
                UserConfig.SetParam(cfg, KEY_LAST_CHARCODE, CharCodeRtfDocTmpl);
                // Stores -1 when a template rather than a group is active; LoadUIState then uses
                // the charcode instead.
                UserConfig.SetParam(cfg, KEY_LAST_IDGRP, ActiveIdGrp);
                UserConfig.SetParam(cfg, KEY_INIT_DIR, _InitDir);
                
                string part = string.Empty;
                foreach(RTFDocPart p in _ShowPartList)
                {
                    part += p.ToString();
                }

                UserConfig.SaveConfig(GetType().Name + "RunType" + part.ToString(), cfg);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes the row both active and the only selected row, so ActiveRow and GetSelectedRows
        /// agree.
        /// </summary>
        private void ActivateRow(UltraGridRow row)
        {
            gridTemplates.ActiveRow = row;
            gridTemplates.Selected.Rows.Clear();
            gridTemplates.Selected.Rows.Add(row);
        }
        /// <summary>
        /// Restores the grid layout and the last selected row, then makes sure some row is active
        /// and the menus match it.
        /// </summary>
        private void LoadUIState()
        {
            Dictionary<string, string> cfg = GetCfg();

            string erase = string.Empty;

            UserConfig.GetParam(cfg, KEY_WAS_ERASED, out erase);
            // The grid's stored layout is deleted once per config, the first time this runs, and
            // the flag is saved right away so it is not repeated.
            if (string.IsNullOrEmpty(erase))
            {
                _GridCtrl.DeleteFromLocalStorage();

                UserConfig.SetParam(cfg, KEY_WAS_ERASED, "1");

                string path = string.Empty;
                foreach (RTFDocPart p in _ShowPartList)
                {
                    path += p.ToString();
                }
                UserConfig.SaveConfig(GetType().Name + "RunType" + path.ToString(), cfg);
            }

            _GridCtrl.LoadView();

            string strParam = string.Empty;

            bool wasSelected = false;

            // A saved charcode is looked up first; only an empty one falls back to the saved group
            // code. A group row was saved with an empty charcode and its GRPCODE.
            if (UserConfig.GetParam(cfg, KEY_LAST_CHARCODE, out strParam))
            {
                UltraGridRow r = null;
                if (!string.IsNullOrEmpty(strParam))
                {
                    r = FindRowByCharCode(strParam, true);
                }
                else
                {
                    int idGrp = -1;
                    if (UserConfig.GetParam(cfg, KEY_LAST_IDGRP, out strParam) && !string.IsNullOrEmpty(strParam))
                    {
                        if (int.TryParse(strParam, out idGrp))
                        {
                            // R_FindRow returns the first visible row, searched depth first, whose
                            // GRPCODE equals the saved value.
                            r = R_FindRow(gridTemplates.Rows, "GRPCODE", idGrp);
                            if (r != null)
                                ActivateRow(r);
                        }
                    }
                }
                wasSelected = r != null;
            }

            if (UserConfig.GetParam(cfg, KEY_PART, out strParam))
            {
                try
                {
                    RTFDocPart part = (RTFDocPart)Enum.Parse(typeof(RTFDocPart), strParam);
                    strParam = null;
                    if (UserConfig.GetParam(cfg, KEY_TMPL, out strParam))
                    {
                        Convert.ToInt32(strParam);
                    }
                }
                catch
                {

                }
            }
            // Activating a row raises AfterRowActivate, whose handler runs EnableMenuItems. When a
            // row was restored, or the grid is empty, the menus are refreshed directly instead.
            if (!wasSelected && gridTemplates.Rows.Count > 0)
            {
                ActivateRow(GetFirstRow());
            }
            else
                EnableMenuItems();
            
            // Without a saved folder, import and export dialogs start in My Documents.
            if (!UserConfig.GetParam(cfg, KEY_INIT_DIR, out _InitDir))
            {
                _InitDir = Client.Globals.MyDocuments;
            }
            // A restored row that did not become active still leaves a row active here, if there
            // is one.
            if (gridTemplates.ActiveRow == null && gridTemplates.Rows.Count > 0)
            {
                ActivateRow(GetFirstRow());
            }
        }

        /// <summary>
        /// Creates a new template in the active group (-1 when a template row is active), lets the
        /// user describe it, opens the designer and then selects the new row.
        /// </summary>
        private void AddTemplate()
        {
            RTFDocPart part = this.Part;
            // Without a usable part there is nothing to create.
            if (part == RTFDocPart.UNDEFINED)
                return;

            ZRTFTemplateImplData tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.CreateRTFTemplate((int)part, Client.Globals.CurrentFirm, (int)Client.Globals.UserID, ActiveIdGrp);
            tmpl.RtfDocTmpl.SetAttribute("doc_sendfieldsmapping", "1");

            if (!_userRefusesToCreateTemplate || Client.Globals.InZvit)
            {
                FormAddRtfDocTemplate frm = new FormAddRtfDocTemplate(tmpl, _ShowPartList, !_userRefusesToCreateTemplate, false, false, false);
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
            }
            else
                return;

            // Group codes from 1000 up, and group 100, make a user template: IdGrp 1000 gives
            // true, 999 gives false.
            tmpl.TmplDS.RDTEMPLATE[0].ISUSER = tmpl.IdGrp >= 1000 || tmpl.IdGrp == 100;
            
            FormRTFDsgn frm1 = new FormRTFDsgn(tmpl, false, false);
            frm1.ShowDialog();
                        
            RefreshGridTemplates();
            // The new row is found by charcode; if it is not in the list, for example because the
            // designer was left without saving, the first row is activated.
            if (FindRowByCharCode(tmpl.CharCode, true) == null)
            {
                if (gridTemplates.Rows.Count > 0)
                {
                    ActivateRow(GetFirstRow());
                }
            }       
        }

        /// <summary>
        /// Opens the active template in the designer, except for templates the user may not change,
        /// where it offers a copy instead.
        /// </summary>
        private void EditTemplate()
        {
            if (string.IsNullOrEmpty(CharCodeRtfDocTmpl))
                return;

            // A template counts as personal-only when its global access is 2 and its parent group
            // is 102; such templates get their own choice dialog instead of the copy prompt.
            bool personalOnly = GlobalAccessRtfDocTmpl == 2 && ParentGRPRtfDocTmpl == 102;

            if (!IsUser || PublishedRtfDocTmpl > 0)
            {
                // && binds tighter than ||: with InZvit true, IsUser false and PUBLISHED 0 the
                // condition is false, so a non-personal template goes straight to editing.
                if( !Client.Globals.InZvit && !IsUser || PublishedRtfDocTmpl > 0 )
                {
                    if (!personalOnly)
                    {
                        if (MsgBox.Show("Редагування шаблону заборонено. Скопіювати шаблон?", Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            CopyTemplate();

                        return;
                    }
                }
                if (personalOnly)
                {
                    FormRTFPersonalTemplateChoice frm = new FormRTFPersonalTemplateChoice();

                    // Cancel stops, Abort makes a copy instead, and any other result edits the
                    // template in the personal-only designer mode.
                    DialogResult dialogRes = frm.ShowDialog();
                    if (dialogRes == DialogResult.Cancel)
                        return;
                    if (dialogRes == DialogResult.Abort)
                    {
                        CopyTemplate();
                        return;
                    }                   
                }
            }


            ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(CharCodeRtfDocTmpl, Client.Globals.CurrentFirm, GUIDRtfDocTmpl, Client.Globals.UserID, OwnerEDRPOU);

            FormRTFDsgn frm1 = new FormRTFDsgn(tmpl, false, personalOnly);
            frm1.ShowDialog();
            
            RefreshGridTemplates(true);

        }

        /// <summary>
        /// Makes a new user template from the active one: it loads the source, clears its identity
        /// and publishing fields, asks for a charcode and name, and opens the copy in the designer.
        /// </summary>
        private void CopyTemplate()
        {
            if (string.IsNullOrEmpty(CharCodeRtfDocTmpl))
                return;

            string titleCopy = "копія";
            ZRTFTemplateImplData tmpl = null;
            try
            {
                tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(CharCodeRtfDocTmpl,
                                                           Client.Globals.CurrentFirm, GUIDRtfDocTmpl, Client.Globals.UserID, OwnerEDRPOU);
                tmpl.RtfDocTmpl.SetAttribute("doc_sendfieldsmapping", "1");
            }
            catch (Exception ex)
            {
                PDRstUtils.GetCustomException(ex);
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Copying is refused only when the template has an owner, the document sets
            // doc_editblocking to "1", and the current firm is not that owner.
            if (!string.IsNullOrEmpty(OwnerEDRPOU) && tmpl.RtfDocTmpl.Attributes.ContainsKey("doc_editblocking") && tmpl.RtfDocTmpl.Attributes["doc_editblocking"] == "1" && Client.Globals.CurrentFirmEDRPOU != OwnerEDRPOU)
            {
                MsgBox.Show("Копіювання цього шаблону було заборонено власником.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // CODE -1 and a null GUID, owner and publishing state make the save create a new,
            // unpublished record; the name gets the copy word prefixed directly, e.g. "X" becomes
            // "копіяX".
            tmpl.TmplDS.RDTEMPLATE[0].CODE = -1;
            tmpl.TmplDS.RDTEMPLATE[0].NAME = titleCopy + tmpl.TmplDS.RDTEMPLATE[0].NAME;
            tmpl.TmplDS.RDTEMPLATE[0].GUID = null;
            tmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU = null;
            tmpl.TmplDS.RDTEMPLATE[0].PUBLISHED = 0;
            tmpl.TmplDS.RDTEMPLATE[0].GB_ACCESS = 0;

            string oldCharCode = tmpl.CharCode;
            
            FormAddRtfDocTemplate frm = new FormAddRtfDocTemplate(tmpl, _ShowPartList, IsUser, false, false, true);
            frm.SetCaptionTxt("Копіювання шаблону");

            if (frm.ShowDialog() != DialogResult.OK)
                return;

            tmpl.CharCode = frm.GetInputedCharcode();
            tmpl.DocName = frm.GetInputedName();
            // Outside InZvit a copy always belongs to the user; inside, it keeps the source row's
            // user flag.
            tmpl.TmplDS.RDTEMPLATE[0].ISUSER = !Client.Globals.InZvit || IsUser;
            tmpl.TmplDS.RDTEMPLATE[0].ORGCODE = (int)Client.Globals.CurrentFirm;

            // Links to source templates are reset to -1, so they do not point at the original
            // template's code.
            foreach (ZD.RTFTmplDS.RDTMPLLINKSRow row in tmpl.TmplDS.RDTMPLLINKS)
            {
                row.SRCTMPLCODE = -1;
            }

            FormRTFDsgn frm1 = new FormRTFDsgn(tmpl, true, true, false, false);
            frm1.ShowDialog();
            RefreshGridTemplates();

            // The copy is selected by its new charcode; if it is not in the list the first row is
            // activated.
            UltraGridRow row1 = FindRowByCharCode(tmpl.CharCode, true);
            FindRowByCharCode(oldCharCode, false);

            if (row1 == null)
            {
                if (gridTemplates.Rows.Count > 0)
                {
                    ActivateRow(GetFirstRow());
                }
            }
        }

        /// <summary>
        /// Takes every current public template, makes a user copy of it in group 100 through the
        /// designer, signs its blob with the admin code and publishes it again under the owner's
        /// group. The count of publish errors is shown at the end.
        /// </summary>
        private void republishPublicTemplates_Execute(ToolBase t)
        {
            ZvitData.RTFTmplDS.RDTEMPLATEDataTable dt = ZvitInterface.ObjHelper.GetRTFs.GetActualPublicTemplates();
            int errors = 0;

            Dictionary<string, string> groupes = new Dictionary<string, string>();

            // Each template has its own try/catch, so one failing template is logged and the loop
            // moves on to the next.
            for (int i = 0; i < dt.Count; i++)
            {
                try
                {
                    // Загружаме шаблон
                    ZRTFTemplateImplData tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(dt[i].CHARCODE, Client.Globals.CurrentFirm,
                     dt[i].GUID, Client.Globals.UserID, dt[i].OWNEREDRPOU);

                    

                    // Сохраняем его ЕДРПОУ
                    string sEDRPOU = tmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU;

                    // The same identity reset as CopyTemplate, but fixed to group 100 and the
                    // current firm.
                    tmpl.TmplDS.RDTEMPLATE[0].CODE = -1;
                    tmpl.TmplDS.RDTEMPLATE[0].GUID = null;
                    tmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU = null;
                    tmpl.TmplDS.RDTEMPLATE[0].PUBLISHED = 0;
                    tmpl.TmplDS.RDTEMPLATE[0].GB_ACCESS = 0;
                    tmpl.TmplDS.RDTEMPLATE[0].ISUSER = true;
                    tmpl.TmplDS.RDTEMPLATE[0].ORGCODE = (int)Client.Globals.CurrentFirm;
                    tmpl.TmplDS.RDTEMPLATE[0].IDGRP = 100;


                    using (FormRTFDsgn frm1 = new FormRTFDsgn(tmpl, true, true, false, true))
                    {
                        frm1.ShowDialog();
                    }


                    var rtfDoc = tmpl.RtfDocTmpl;

                    var attrs = rtfDoc.Attributes;
                    if (!attrs.ContainsKey("doc_rtftmplname"))
                        attrs.Add("doc_rtftmplname", tmpl.Caption);

                    // After the designer, the document is marked with global access 1 and gets
                    // back its original owner EDRPOU, so those values are set at the end, after
                    // any edits.
                    rtfDoc.SetAttribute("doc_gbaccess", Convert.ToString(1));
                    
                    // окончательная установка секьюрных полей
                    rtfDoc.SetAttribute("doc_owneredrpou", sEDRPOU);
                    
                    // The document is signed and published as code page 1251 bytes of its binary
                    // string.
                    var rtfBlob = Encoding.GetEncoding(1251).GetBytes(rtfDoc.ToBinaryString());

                    var blobs = new Dictionary<string, byte[]>();
                    blobs.Add("TEMPLATE", rtfBlob);

                    Dictionary<string, byte[]> sign = null;

                    try
                    {
                        // Declining the signature stops the whole run (break), not just this
                        // template.
                        if (PDRstUtils.CallCertFormForCheckAndSignBlob(blobs, adminEDRPOU, out sign))
                        {
                            var globalTemplateItem = new GlobalTemplateItem(tmpl.GUID)
                            {
                                Charcode = tmpl.CharCode,
                                EDRPOU = sEDRPOU,
                                Doctype = (int)tmpl.SDocType,
                                Access = (int)GlobalTemplateAccessEnum.GlobalAccess,
                                Name = tmpl.Caption,
                                ModDate = DateTime.Now.Date,
                                RtfBlob = rtfBlob,
                                XsdBlob = null,
                                PdfBlob = null
                            };

                            string group = string.Empty;
                            // Group names are cached per EDRPOU; when the lookup gives nothing,
                            // the EDRPOU itself is the group name and is not cached, so it is
                            // looked up again next time.
                            if (groupes.ContainsKey(sEDRPOU))
                            {
                                group = groupes[sEDRPOU];
                            }
                            else
                            {
                                group = ZvitInterface.ObjHelper.GetRTFTmpl.GetGroupName(sEDRPOU);
                                if (string.IsNullOrEmpty(group))
                                    group = sEDRPOU;
                                else
                                    groupes.Add(sEDRPOU, group);
                            }

                            string Error = string.Empty;

                            ZvitInterface.ObjHelper.GetRTFTmpl.PublishGlobalTemplate(Client.Globals.UserID,
                                                                                         group, GlobalTemplateOperations.InsertOrUpdate,
                                                                                         globalTemplateItem, sign, true, ref Error);
                            // Only errors returned in Error are counted; exceptions are logged in
                            // the catch blocks but not added to the count.
                            if (!string.IsNullOrEmpty(Error))
                            {
                                Logger.LogError("Помилка при масовій публікації шаблону з чаркодом " + globalTemplateItem.Charcode + ", GUID " + globalTemplateItem.Guid + ", ЄДРПОУ власника " + globalTemplateItem.EDRPOU + Environment.NewLine + "Помилка: " + Error);
                                errors++;
                            }
                            else
                                Logger.LogInfo(string.Empty, "Опубліковано шаблон з чаркодом " + globalTemplateItem.Charcode + ", GUID " + globalTemplateItem.Guid + ", ЄДРПОУ власника " + globalTemplateItem.EDRPOU);
                        }
                        else
                        {
                            MsgBox.Show("Підписання зупинено", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                    }
                    catch (Exception ex1)
                    {
                        Logger.LogInfo(string.Empty, "Помилка при публікації з чаркодом " + dt[i].CHARCODE + " та ЄДРПОУ " + dt[i].OWNEREDRPOU);
                        Logger.LogException(ex1);
                    }
                }
                catch (Exception ex2)
                {
                    Logger.LogInfo(string.Empty, "Помилка при публікації з чаркодом " + dt[i].CHARCODE + " та ЄДРПОУ " + dt[i].OWNEREDRPOU);
                    Logger.LogException(ex2);
                }
            }
            if (errors > 0)
            {
                MsgBox.Show(string.Format("При підписані виникло {0} помилок. Деталі дивитися в лозі.", errors), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            RefreshGridTemplates();
        }

        /// <summary>
        /// Looks up a template row by charcode across all bands and, when NeedClear is true, makes
        /// it the active and only selected row.
        /// </summary>
        private UltraGridRow FindRowByCharCode(string CharCode, bool NeedClear)
        {
            UltraGridRow rt = null;

            rt = R_FindRow(gridTemplates.Rows, "CHARCODE", CharCode);

            if (rt != null && NeedClear)
            {
                ActivateRow(rt);
            }
            return rt;
        }

        /// <summary>
        /// Same as FindRowByCharCode but matches the GUID column.
        /// </summary>
        private UltraGridRow FindRowByGUID(string guid, bool NeedClear)
        {
            UltraGridRow rt = null;

            rt = R_FindRow(gridTemplates.Rows, "GUID", guid);

            if (rt != null && NeedClear)
            {
                ActivateRow(rt);
            }
            return rt;
        }

        /// <summary>
        /// Depth-first search through visible rows and their child bands, comparing the cell and
        /// the value through ToString. The children of a hidden row are still searched. For
        /// CHARCODE only rows without a GUID qualify, so a charcode search does not return rows
        /// that have a GUID.
        /// </summary>
        private UltraGridRow R_FindRow(RowsCollection rowsCollection, string column, object val)
        {

            UltraGridRow ugr = null;
            foreach (UltraGridRow dr in rowsCollection)
            {
                if (!dr.Hidden && dr.Cells[column].Value != DBNull.Value && dr.Cells[column].Value.ToString() == val.ToString())
                {
                    if((column == "CHARCODE" && dr.Cells["GUID"].Value == DBNull.Value) || column != "CHARCODE")
                        return dr;
                }
                if (dr.ChildBands != null)
                {
                    foreach (UltraGridChildBand child in dr.ChildBands)
                    {
                        ugr = R_FindRow(child.Rows, column, val);
                        if (ugr != null)
                            return ugr;
                    }
                }
            }

            return null;
        }

        private void DelTemplate()
        {

            // Group rows and no selection give a code <= 0 and are ignored.
            if (InternalCodeRtfDocTmpl <= 0)
                return;
            
            if(MsgBox.Show(GovQry.DelQry, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

            // The rights check runs after the confirmation: a non-user template outside InZvit is
            // left alone even after Yes.
            if ((!IsUser && !Client.Globals.InZvit))
                return;
           
            ObjHelper.GetRTFTmpl.DeleteRtfTemplate(InternalCodeRtfDocTmpl, IsUser);


            RefreshGridTemplates();
            // Reloads the designer for whatever row is active after the reload, or clears it when
            // that row has no code.
            RefreshTemplateContent();


        }

        private void RefreshGridTemplates()
        {
            RefreshGridTemplates(false);
        }

        /// <summary>
        /// Rebinds the grid and tries to select the previously active row again. With
        /// restorePrevActiveNode true, the found row is activated afterwards, or the first row when
        /// it is gone; with false, the lookup itself activates a found row and nothing else
        /// changes.
        /// </summary>
        private void RefreshGridTemplates(bool restorePrevActiveNode)
        {
            string prevCharCode = string.Empty;
            string prevGUID = string.Empty;

            // The previous keys must be read before RefreshGrid, because ActiveRow reads the grid
            // being replaced.
            if (ActiveRow != null)
            {
                prevCharCode = CharCodeRtfDocTmpl;
                prevGUID = GUIDRtfDocTmpl;
            }
            RefreshGrid();
            UltraGridRow urow = null;
            // GUID comes first because charcode lookup matches only rows without a GUID; with
            // neither key the charcode search runs for an empty value.
            if (!string.IsNullOrEmpty(prevGUID))
            {
                urow = FindRowByGUID(prevGUID, !restorePrevActiveNode);
            }
            else
            {
                urow = FindRowByCharCode(prevCharCode, !restorePrevActiveNode);
            }
            
            if (restorePrevActiveNode)
            {
                if (urow != null)
                {
                    ActivateRow( urow);
                }
                else if (gridTemplates.Rows.Count > 0)
                {
                    ActivateRow(GetFirstRow());
                }
            }
            // An empty list leaves nothing to show, so the designer is cleared.
            if (gridTemplates.Rows.Count == 0)
            {
                _TmplDsgn.ClearContent();
            }

        }


        /// <summary>
        /// Sets each listed tool to b, except that add, edit and delete are forced off when
        /// AccessSettings denies the matching right. With a parent form only the local tbManager
        /// tools change; in tab mode each main-window item found by name changes together with the
        /// local tool of the same key.
        /// </summary>
        private void UpdateToolsStatusEnabled(bool b, IEnumerable<string> menuItems)
        {
            if (_parentForm != null)
            {
                foreach (string item in menuItems)
                {
                    bool? enableItem = null;
                    switch (item)
                    {
                        case TL_ADD:
                            enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.CREATE_TEMPLATE);
                            break;
                        case TL_EDIT:
                            enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.EDIT_TEMPLATE);
                            break;
                        case TL_DEL:
                            enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.DELETE_TEMPLETE);
                            break;
                    }
                    // A null result means no right applies to this key, so b is used as it is;
                    // only an explicit false overrides b.
                    if (enableItem.HasValue && !enableItem.Value)
                    {
                        tbManager.Tools[item].SharedProps.Enabled = false;
                    }
                    else
                    {
                        tbManager.Tools[item].SharedProps.Enabled = b;
                    }
                }
            }
            else
            {
               
                foreach (string item in menuItems)
                {
                    _tb = _mainWindow.GetMenuItemByName(item);

                    // Keys the main window does not have are skipped, and their local tool is then
                    // left as it was.
                    if (_tb != null)
                    {
                        bool? enableItem = null;
                        switch (item)
                        {
                            case TL_ADD:
                                enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.CREATE_TEMPLATE);
                                break;
                            case TL_EDIT:
                                enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.EDIT_TEMPLATE);
                                break;
                            case TL_DEL:
                                enableItem = EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.DELETE_TEMPLETE);
                                break;
                        }
                        if (enableItem.HasValue && !enableItem.Value)
                        {
                            _tb.SharedProps.Enabled = tbManager.Tools[item].SharedProps.Enabled = false;
                        }
                        else
                        {
                            _tb.SharedProps.Enabled = tbManager.Tools[item].SharedProps.Enabled = b;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the active template into the designer, first hiding all panes for charcodes that
        /// start with J1201, F1201, J1203 or F1203 and showing them for any other charcode.
        /// </summary>
        private void RefreshTemplateContent()
        {
            if (CharCodeRtfDocTmpl.StartsWith("J1201") || CharCodeRtfDocTmpl.StartsWith("F1201") ||
            CharCodeRtfDocTmpl.StartsWith("J1203") || CharCodeRtfDocTmpl.StartsWith("F1203"))
            {
                _TmplDsgn.EnableTabs(false);
                _TmplDsgn.ShowHideAllPanes(false);
            }
            else
                _TmplDsgn.ShowHideAllPanes(true);

            // Groups and an empty selection have no code, so the designer is cleared instead.
            if (InternalCodeRtfDocTmpl <= 0)
            {
                _TmplDsgn.ClearContent();
                return;
            }

            ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = null;
            try
            {
                // This overload loads by numeric code and user flag, unlike the charcode/GUID
                // overload used elsewhere; a failure shows a message and leaves the designer as it
                // was.
                tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(CodeRtfDocTmpl, IsUser, Client.Globals.UserID);
            }
            catch
            {
                MsgBox.Show("Неможливо завантажити шаблон, перевірте з'єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            _TmplDsgn.ReLoadTmplContent(tmpl);


        }



        /// <summary>
        /// Sets every template and group tool from the active row's kind (group or template),
        /// system status, owner and publishing state, and from the current filter, then updates
        /// related main-window buttons.
        /// </summary>
        private void EnableMenuItems()
        {
            _TmplDsgn.EnableTabs(true);
            if (ActiveRow == null)
            {
                 // With no active row only add stays on; edit, delete, publish and the group edit
                 // and delete tools go off.
                 UpdateToolsStatusEnabled(true, new string[]{ TL_ADD });
                 // no group to edit or delete either
                 UpdateToolsStatusEnabled(false,  new string[]{ TL_EDIT, TL_DEL, TL_PUBLISHGLOBALTEMPLATE, TL_EDIT_GRP, TL_DEL_GRP });
            }
            else
            {
                UpdateToolsStatusEnabled(true, new string[] { TL_ADD });

                bool isUser = false;
                int grpCode = 0;
                bool isGroup = false;
                bool isPublisched = PublishedRtfDocTmpl > 0;
                bool isSystem = false;
                // A non-null CHARCODE marks a template row; it takes its user flag from ISUSER and
                // its group from GRPPARENT.
                if (!ActiveRow.IsCHARCODENull())
                {
                    isUser = ActiveRow.ISUSER;
                    grpCode = ActiveRow.GRPPARENT;
                }
                else
                {
                    _TmplDsgn.EnableTabs(false);
                    grpCode = ActiveRow.GRPCODE;
                    // A group is a user group from code 1000 up: 1000 gives 1001 > 1000, which is
                    // true.
                    isUser = grpCode + 1 > 1000;
                    isGroup = true;
                    // && binds tighter than ||: the group is a system group when its parent is 104
                    // or its code is between 101 and 999, e.g. 102 is system and 1001 is not.
                    isSystem = !ActiveRow.IsGRPPARENTNull() && ActiveRow.GRPPARENT == 104 || ActiveRow.GRPCODE > 100 && ActiveRow.GRPCODE < 1000;
                }

                if (_ActiveFilter == RtfRstFilter.GetAll)
                {
                    if (isSystem)
                    {
                        UpdateToolsStatusEnabled(false, new string[] { TL_ADD_GRP, TL_EDIT_GRP, TL_DEL_GRP });
                    }
                    else
                    {
                        UpdateToolsStatusEnabled(true, new string[] { TL_ADD_GRP });
                        // Only groups above 1000 can be edited or deleted, so group 1000 counts as
                        // a user group but cannot be edited or deleted.
                        UpdateToolsStatusEnabled(isGroup && grpCode > 1000, new string[] { TL_EDIT_GRP, TL_DEL_GRP});
                    }
                }
                else
                {
                    UpdateToolsStatusEnabled(false, new string[] { TL_ADD_GRP, TL_EDIT_GRP, TL_DEL_GRP });
                }
                
                // Moving needs a user template row and the GetAll filter.
                UpdateToolsStatusEnabled(!isGroup && isUser && _ActiveFilter == RtfRstFilter.GetAll, new string[] { TL_MOVE_GRP });
                UpdateToolsStatusEnabled(!isGroup, new string[] { TL_EXPORT });

                if (isGroup)
                {
                    UpdateToolsStatusEnabled(false, new string[] { TL_EDIT, TL_DEL, TL_PUBLISHGLOBALTEMPLATE });
                    // System groups also block adding templates into them.
                    if (isSystem)
                    {
                        UpdateToolsStatusEnabled(false, new string[] { TL_ADD });
                    }
                }
                else
                {
                    // Template rows: edit, delete, add, add-group and move are on for unpublished
                    // templates when the program runs InZvit or the template belongs to the user.
                    // This overrides the settings made above for these keys.
                    UpdateToolsStatusEnabled(Client.Globals.InZvit && !isPublisched || isUser && !isPublisched, new string[] { TL_EDIT, TL_DEL, TL_ADD, TL_ADD_GRP, TL_MOVE_GRP });
                    // Publishing stays on for unpublished templates, for the admin firm, and for
                    // templates under group 102.
                    UpdateToolsStatusEnabled(!isPublisched || Client.Globals.CurrentFirmEDRPOU == adminEDRPOU || ActiveRow.GRPPARENT == 102, new string[] { TL_PUBLISHGLOBALTEMPLATE });
                }
                if (Client.Globals.MainWindow != null)
                {
                    ToolBase item = Client.Globals.MainWindow.GetButtonToolByName("print");
                    if (item != null)
                    {
                        // Print and copy both follow the PRINT right and are off for groups.
                        item.SharedProps.Enabled = !isGroup && EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.PRINT);
                    }
                    item = Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (item != null)
                    {
                        item.SharedProps.Enabled = !isGroup && EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.PRINT);
                    }
                    item = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
                    if (item != null)
                    {
                        // Export-all is shown only when it is also enabled.
                        item.SharedProps.Visible = item.SharedProps.Enabled = !isGroup && EvreTix.RTFDoc.RTFView.RTFDocMain.IsAccessible(AccessSettings, ZvitInterface.Adm.SettingsType.EXPORT);
                    }

                    // When both filter commands are enabled at once, the grid filter is turned off
                    // and the shared filter state is reset, so the two commands stay consistent.
                    if (Client.Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled && Client.Globals.MainWindow.GetMenuItemByName("filter_on").SharedProps.Enabled)
                    {
                        _GridCtrl.FilterOff();
                        ZvitClientInterface.GridController.SetActiveFilterOperation(true, false);
                    }
                    _mainWindow.GetMenuItemByName(TL_EXPORTMETADATA).SharedProps.Enabled = !isGroup;
                }
            }

            // The republish tool is shown only to the admin firm, with a row active or none (an empty list).
            ToolBase republish = Client.Globals.MainWindow == null ? null : Client.Globals.MainWindow.GetMenuItemByName(TL_REPUBLISH);
            if (republish != null)
                republish.SharedProps.Visible = adminEDRPOU == Client.Globals.CurrentFirmEDRPOU;

            // Outside InZvit the expand-all and collapse-all buttons are hidden.
            if (!Client.Globals.InZvit)
            {
                if (Client.Globals.MainWindow != null)
                {
                    var btn_expand_all = Client.Globals.MainWindow.GetButtonToolByName("expandAll");
                    if (btn_expand_all != null)
                    {
                        btn_expand_all.SharedProps.Visible = false;
                    }

                    var btn_collapse_all = Client.Globals.MainWindow.GetButtonToolByName("collapseAll");
                    if (btn_collapse_all != null)
                    {
                        btn_collapse_all.SharedProps.Visible = false;
                    }
                }
            }
        }


        /// <summary>
        /// Stores the filter named by the tab's Tag and reloads with the selection kept, but only
        /// after the first load, since earlier the Load handler fills the grid itself.
        /// </summary>
        private void uTmplStripFilters_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            RtfRstFilter fil = (RtfRstFilter)Enum.Parse(typeof(RtfRstFilter), e.Tab.Tag.ToString());
            _ActiveFilter = fil;
            if (!LoadFirstTime && _rdParts != null)
            {
                RefreshGridTemplates(true);
            }
        }

        /// <summary>
        /// Sets the grid to single-row selection with headers fixed on top and wires the
        /// activation, double-click and filter handlers that keep child bands filtered like the top
        /// band.
        /// </summary>
        void InitGrid()
        {
            gridTemplates.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            // Allows up to 8 nested bands for nested groups.
            gridTemplates.DisplayLayout.MaxBandDepth = 8;

            gridTemplates.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            gridTemplates.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            gridTemplates.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            gridTemplates.DisplayLayout.GroupByBox.Hidden = true;

            gridTemplates.AfterRowActivate += new EventHandler(gridTemplates_AfterRowActivate);
            gridTemplates.DoubleClickRow += new DoubleClickRowEventHandler(gridTemplates_DoubleClickRow);
            gridTemplates.CellChange += new CellEventHandler(gridTemplates_AfterCellUpdate);
            
            gridTemplates.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(gridTemplates_AfterRowFilterChanged);
            gridTemplates.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(gridTemplates_BeforeRowFilterChanged);

            gridTemplates.AfterRowFilterDropDownPopulate += new AfterRowFilterDropDownPopulateEventHandler(gridTemplates_AfterRowFilterDropDownPopulate);
            
            gridTemplates.FilterRow += new FilterRowEventHandler(gridTemplates_FilterRow);
            gridTemplates.BeforeCustomRowFilterDialog += new BeforeCustomRowFilterDialogEventHandler(gridTemplates_BeforeCustomRowFilterDialog);
        }

        /// <summary>
        /// The handler is removed before it is added, so it is attached once even if the same
        /// dialog grid is used again; the column key goes into the dialog grid's Tag for that
        /// handler.
        /// </summary>
        void gridTemplates_BeforeCustomRowFilterDialog(object sender, BeforeCustomRowFilterDialogEventArgs e)
        {
            e.CustomRowFiltersDialog.Grid.BeforeCellListDropDown -= new CancelableCellEventHandler(Grid_BeforeCellListDropDown);

            e.CustomRowFiltersDialog.Grid.Tag = e.Column.Key;
            e.CustomRowFiltersDialog.Grid.BeforeCellListDropDown += new CancelableCellEventHandler(Grid_BeforeCellListDropDown);
        }

        /// <summary>
        /// Fills the custom filter dialog's value list with the distinct values of the column
        /// stored in the grid's Tag, taken from all bands.
        /// </summary>
        void Grid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            ValueList vl = e.Cell.ValueListResolved as ValueList;
            if (vl == null)
                return;
            string column = (sender as UltraGrid).Tag.ToString();
            R_FillFilter(gridTemplates.Rows, column, vl.ValueListItems);
        }

        /// <summary>
        /// A parent row is kept visible when at least one row of its first child band passes the
        /// filter, so groups with matches do not vanish.
        /// </summary>
        void gridTemplates_FilterRow(object sender, FilterRowEventArgs e)
        {
            if (gridTemplates.DisplayLayout.Bands.Count == 0 || !e.Row.HasChild())
                return;
            if (e.Row.ChildBands == null)
                return;
            if (e.Row.ChildBands[0].Rows.GetFilteredInNonGroupByRows().Length > 0)
                e.RowFilteredOut = false;
        }
    
        
        /// <summary>
        /// The filter drop-down gets values from every band, not only the band the column belongs
        /// to.
        /// </summary>
        void gridTemplates_AfterRowFilterDropDownPopulate(object sender, AfterRowFilterDropDownPopulateEventArgs e)
        {
            R_FillFilter(gridTemplates.Rows, e.Column.Key, e.ValueList.ValueListItems);
            
        }


        /// <summary>
        /// Adds each non-null value once, checked through FindByDataValue, and goes down only into
        /// child bands that have the same column.
        /// </summary>
        void R_FillFilter(RowsCollection rows, string column, ValueListItemsCollection items)
        {
            foreach (UltraGridRow row in rows)
            {
                object val = row.Cells[column].Value;
                if (val != DBNull.Value && items.ValueList.FindByDataValue(val) == null)
                {
                    items.Add(val);
                }

                if (row.ChildBands != null)
                {
                    foreach (UltraGridChildBand band in row.ChildBands)
                    {
                        if (band.Band.Columns.Exists(column))
                        {
                            R_FillFilter(band.Rows, column, items);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the filter change synchronously. Date conditions are turned into date-only
        /// conditions, and the same conditions are copied to every child band with AllRowsInBand
        /// mode, so nested rows are filtered like the top band.
        /// </summary>
        void gridTemplates_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            e.ProcessMode = ProcessMode.Synchronous;

            if (e.NewColumnFilter.Column.DataType == typeof(DateTime))
            {
                object[] filterConditions = e.NewColumnFilter.FilterConditions.All;
                e.NewColumnFilter.FilterConditions.Clear();

                for (int i = 0; i < filterConditions.Length; i++)
                {
                    FilterCondition fc = (FilterCondition)filterConditions[i];
                    e.NewColumnFilter.FilterConditions.Add(new DateFilterCondition(fc));
                }
            }

            foreach (UltraGridBand b in gridTemplates.DisplayLayout.Bands)
            {
                if (b.Index > 0)
                {
                    b.Override.RowFilterMode = RowFilterMode.AllRowsInBand;

                    b.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Clear();

                    foreach (FilterCondition origFc in e.NewColumnFilter.FilterConditions)
                    {
                        if (e.NewColumnFilter.Column.DataType == typeof(DateTime))
                        {
                            b.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Add(new DateFilterCondition(origFc));
                        }

                        else
                        {
                            b.ColumnFilters[e.NewColumnFilter.Column].FilterConditions.Add(origFc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filter condition that compares DateTime values by calendar day only.
        /// </summary>
        internal class DateFilterCondition : FilterCondition
        {
            public DateFilterCondition(FilterCondition originalFilterCondition)
                : base(originalFilterCondition.Column,
                         originalFilterCondition.ComparisionOperator,
                         originalFilterCondition.CompareValue) { }

            /// <summary>
            /// When the compare value is a DateTime, only the Date parts are tested for equality,
            /// so 05.03 14:00 matches a row with 05.03 09:30; a null cell never matches. Other
            /// compare values use the base check.
            /// </summary>
            public override bool MeetsCriteria(UltraGridRow row)
            {
                if (!(CompareValue is DateTime))
                {
                    return base.MeetsCriteria(row);
                }

                DateTime origDate = (DateTime)CompareValue;


                if (row.Cells[Column].Value != DBNull.Value)
                {
                    DateTime rowDate = (DateTime)row.Cells[Column].Value;
                    return (origDate.Date == rowDate.Date);
                }
                else
                {
                    return false;
                }
            }
        }
        
        
        /// <summary>
        /// The handler is detached while the top band's filters are copied into each child band,
        /// because clearing and copying filters can raise this event again; it is attached again
        /// afterwards.
        /// </summary>
        void gridTemplates_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            gridTemplates.AfterRowFilterChanged -= new AfterRowFilterChangedEventHandler(gridTemplates_AfterRowFilterChanged);

            foreach (UltraGridBand b in gridTemplates.DisplayLayout.Bands)
            {
                if (b.Index > 0)
                {
                    b.ColumnFilters.ClearAllFilters();
                    b.ColumnFilters.CopyFrom(gridTemplates.DisplayLayout.Bands[0].ColumnFilters);
                }
            }            
            gridTemplates.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(gridTemplates_AfterRowFilterChanged);
        }




        void gridTemplates_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }


        /// <summary>
        /// Data set from the last RefreshGrid, kept alive while it is the grid's DataSource.
        /// </summary>
        private ZD.RTFTmplDS _DS;
        /// <summary>
        /// refresh grid
        /// </summary>

        void RefreshGrid()
        {
            // An empty EDRPOU, for example after Enter in an empty combo box, falls back to the
            // current firm's.
            if (string.IsNullOrEmpty(selectedEDRPOU))
                selectedEDRPOU = Client.Globals.CurrentFirmEDRPOU;

            // Requests the groups and templates for the first loaded part, or OUR_CONTRACT before
            // any part is loaded, with the current tab filter and the document types.
            _DS = ZvitInterface.ObjHelper.GetRTFTmpl.GetTmplGroups2(Client.Globals.CurrentFirm, Client.Globals.UserID, selectedEDRPOU, (RTFDocPart)(_rdParts != null && _rdParts.Count > 0 ? _rdParts[0].CODE : (int)RTFDocPart.OUR_CONTRACT), _ActiveFilter, _ShowSdocList);
            
            // Fixed rows are inserted at positions 0 to 9: group 90 with four invoice forms under
            // it, then group 93 with four excise forms under it. Their charcodes depend on whether
            // the current firm is a legal entity.
            if (AddNakl)
            {
                RDTEMPLATERSTRow row;
                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "ПН/Дод.2";
                row.GRPCODE = 90;
                _DS.RDTEMPLATERST.Rows.InsertAt(row,0);
                
                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Податкова накладна";
                row.GRPCODE = 91;
                row.GRPPARENT = 90;
                row.ISUSER = false;
                row.CHARCODE = ZvitInterface.ObjHelper.GetNakl.GetActualNaklForm(DateTime.Today, false, Client.Globals.IsCurrFirmJur).CharCode;
                _DS.RDTEMPLATERST.Rows.InsertAt(row,1);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Додаток 2";
                row.GRPCODE = 92;
                row.GRPPARENT = 90;
                row.ISUSER = false;
                row.CHARCODE = ZvitInterface.ObjHelper.GetNakl.GetActualNaklForm(DateTime.Today, true, Client.Globals.IsCurrFirmJur).CharCode;
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 2);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Податкова накладна з експортним забезпеченням";
                row.GRPCODE = 94;
                row.GRPPARENT = 90;
                row.ISUSER = false;
                row.CHARCODE = ZvitInterface.ObjHelper.GetNakl.GetActualNakl22Form(DateTime.Today, false, Client.Globals.IsCurrFirmJur).CharCode;
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 3);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Додаток 2 з експортним забезпеченням";
                row.GRPCODE = 95;
                row.GRPPARENT = 90;
                row.ISUSER = false;
                row.CHARCODE = ZvitInterface.ObjHelper.GetNakl.GetActualNakl22Form(DateTime.Today, true, Client.Globals.IsCurrFirmJur).CharCode;
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 4);


                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "АН/РК";
                row.GRPCODE = 93;
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 5);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Акцизна накладна форми П";
                row.GRPCODE = 96;
                row.GRPPARENT = 93;
                row.ISUSER = false;
                row.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203203" : "F1203203";
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 6);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Розрахунок коригування форми П";
                row.GRPCODE = 97;
                row.GRPPARENT = 93;
                row.ISUSER = false;
                row.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203303" : "F1203303";
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 7);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Акцизна накладна форми С";
                row.GRPCODE = 98;
                row.GRPPARENT = 93; 
                row.ISUSER = false;
                row.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203403" : "F1203403";
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 8);

                row = _DS.RDTEMPLATERST.NewRDTEMPLATERSTRow();
                row.NAME = "Розрахунок коригування форми С";
                row.GRPCODE = 99;
                row.GRPPARENT = 93;
                row.ISUSER = false;
                row.CHARCODE = Client.Globals.IsCurrFirmJur ? "J1203503" : "F1203503";
                _DS.RDTEMPLATERST.Rows.InsertAt(row, 9);
            }

            // Binding replaces all rows, so the active row and selection are lost here; callers
            // restore them.
            gridTemplates.DataSource = _DS.RDTEMPLATERST;

           

            List<string> colmns = new List<string> { "NAME", "CHARCODE", "MODDATE" };
            gridTemplates.DisplayLayout.Bands[0].Indentation = 0;

            foreach (UltraGridBand b in gridTemplates.DisplayLayout.Bands)
            {
                // Only the top band shows column headers, and every band shows only NAME, CHARCODE
                // and MODDATE.
                b.ColHeadersVisible = (b.Index == 0);

                foreach (UltraGridColumn c in b.Columns)
                {
                    c.Hidden = !colmns.Contains(c.Key);

                    // Every band must have a MODDATE column, which is made read-only and shown as
                    // dd.MM.yyyy.
                    b.Columns["MODDATE"].CellActivation = Activation.Disabled;
                    b.Columns["MODDATE"].Format =
                        b.Columns["MODDATE"].MaskInput = "dd.MM.yyyy";
                    b.Columns["MODDATE"].Style = ColumnStyle.Date;
                }
            }

        }


        /// <summary>
        /// Template rows only (code &gt; 0): a hosting dialog is confirmed with OK, which returns
        /// the selection to its caller; in tab mode the template is opened for editing.
        /// </summary>
        private void gridTemplates_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (CodeRtfDocTmpl > 0)
            {
                if (_parentForm != null)
                {
                    _parentForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    EditTemplate();
                }
            }
        }


        /// <summary>
        /// Updates the tools for the new row. A template row notifies IsSelectedItem and loads into
        /// the designer; a group row or no row clears the designer.
        /// </summary>
        private void gridTemplates_AfterRowActivate(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                EnableMenuItems();

                RDTEMPLATERSTRow r = ActiveRow;

                if (r != null && !r.IsCHARCODENull())
                {
                    if (IsSelectedItem != null)
                        IsSelectedItem(true);

                    RefreshTemplateContent();
                }
                else
                    _TmplDsgn.ClearContent();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Expands rows that have children and hides the expansion indicator on leaves. Group
        /// names, which have no CHARCODE, are bold, and under GetAll the top band hides rows that
        /// have a parent so only root rows stay at top level.
        /// </summary>
        private void gridTemplates_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.HasChild())
            {
                e.Row.ExpandAll();
            }
            else
            {
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            }

            if (e.Row.Cells["CHARCODE"].Value == DBNull.Value)
            {
                e.Row.Cells["NAME"].Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            if (e.Row.Band.Index == 0 && e.Row.Cells["GRPPARENT"].Value != DBNull.Value && _ActiveFilter == RtfRstFilter.GetAll)
            {
                e.Row.Hidden = true;
            }
        }

        /// <summary>
        /// Gives the first visible top-level row, or the first row when all are hidden; callers
        /// check the row count first because Rows[0] needs at least one row.
        /// </summary>
        private UltraGridRow GetFirstRow()
        {
            foreach (UltraGridRow row in gridTemplates.Rows)
            {
                if (row.Hidden)
                    continue;
                return row;
            }

            return gridTemplates.Rows[0];
        }

        /// <summary>
        /// Folder for import and export dialogs, restored by LoadUIState and saved by SaveUIState.
        /// </summary>
        private string _InitDir;

        /// <summary>
        /// Imports one or more template XML files. Each file is validated, unpacked, described
        /// through the template form and saved, and every outcome is logged into a report shown at
        /// the end.
        /// </summary>
        private void importTemplate_Execute(ToolBase t)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = _InitDir;
            dlg.Filter = "Файли xml (*xml)|*.xml";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;
            dlg.Multiselect = true;
            dlg.DereferenceLinks = true;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            // The next dialog starts in the folder of the first selected file.
            _InitDir = Path.GetDirectoryName(dlg.FileName);

            StringBuilder sb = new StringBuilder();
            foreach (string path in dlg.FileNames)
            {
                sb.AppendLine(string.Format("Імпорт файлу '{0}':", path));

                XmlDocument doc = new XmlDocument();
                try
                {
                    XmlUtils.Load(doc, path);
                    XmlNode tmplNode = doc.SelectSingleNode("//TEMPLATE");
                    // A file counts as a template only with a TEMPLATE element that has PARTCODE,
                    // SDOCTYPE, CHARCODE and NAME, the four attributes export writes.
                    if (tmplNode == null || tmplNode.Attributes["PARTCODE"] == null ||
                       tmplNode.Attributes["SDOCTYPE"] == null || tmplNode.Attributes["CHARCODE"] == null ||
                       tmplNode.Attributes["NAME"] == null)
                    {
                        sb.AppendLine("Файл не є файлом шаблону.");
                        continue;
                    }
                    int partCode = -1;
                    int sdocType = -1;
                    string tmplString = null;
                    string charCode = null;
                    string name = null;

                    // A non-numeric code leaves -1; a SDOCTYPE of -1 or 0 is not applied below.
                    int.TryParse(tmplNode.Attributes["PARTCODE"].Value, out partCode);
                    int.TryParse(tmplNode.Attributes["SDOCTYPE"].Value, out sdocType);
                    charCode = tmplNode.Attributes["CHARCODE"].Value;
                    name = tmplNode.Attributes["NAME"].Value;
                    XmlNode tmplCData = null;
                    // Takes the first CDATA child, which holds the template body written by
                    // export.
                    foreach (XmlNode node in tmplNode.ChildNodes)
                    {
                        if (tmplCData != null)
                            break;
                        if (node.NodeType == XmlNodeType.CDATA)
                        {
                            tmplCData = node;
                        }
                    }
                    if (tmplCData == null)
                    {
                        sb.AppendLine("Файл не є файлом шаблону.");
                        continue;
                    }

                    tmplString = tmplCData.Value;

                    ZvitShared.MailFiltering.Filters.RTFDocMailFilter.UnCompressTemplate(ref tmplString);
                    // The new template is created in group 1000 and its document is replaced by
                    // the unpacked body.
                    ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = ZvitInterface.ObjHelper.GetRTFTmpl.CreateRTFTemplate(partCode, Client.Globals.CurrentFirm,
                        (int)Client.Globals.UserID, 1000);
                    tmpl.RtfDocTmpl = RTFDocument.FromBinaryRTFString(tmplString);
                    tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = charCode;
                    tmpl.TmplDS.RDTEMPLATE[0].NAME = name;
                    var attr = tmpl.RtfDocTmpl.Attributes;
                    // The GUID, owner, access and name come from the document's own attributes; a
                    // missing GUID is created and written back into the document.
                    if (attr.ContainsKey("doc_guid"))
                    {
                        tmpl.TmplDS.RDTEMPLATE[0].GUID = attr["doc_guid"];
                    }
                    else
                    {
                        string guid = Guid.NewGuid().ToString();
                        tmpl.TmplDS.RDTEMPLATE[0].GUID = guid;
                        attr.Add("doc_guid", guid);
                    }
                    // An owner in the document marks the template as published.
                    if (attr.ContainsKey("doc_owneredrpou"))
                    {
                        tmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU = attr["doc_owneredrpou"];
                        tmpl.TmplDS.RDTEMPLATE[0].PUBLISHED = 1;
                    }
                    if (attr.ContainsKey("doc_gbaccess"))
                    {
                        // short.Parse throws on a non-numeric value; the catch below reports this as
                        // an import error for this file.
                        tmpl.TmplDS.RDTEMPLATE[0].GB_ACCESS = short.Parse(attr["doc_gbaccess"]);
                    }
                    if (attr.ContainsKey("doc_rtftmplname"))
                    {
                        tmpl.TmplDS.RDTEMPLATE[0].NAME = attr["doc_rtftmplname"];
                    }
                    else
                    {
                        attr.Add("doc_rtftmplname", name);
                    }
                    if (sdocType > 0)
                    {
                        tmpl.TmplDS.RDTEMPLATE[0]["SDOCTYPE"] = sdocType;
                    }

                    FormAddRtfDocTemplate frm = new FormAddRtfDocTemplate(tmpl, _ShowPartList, true, false, true, false);
                    frm.SetCaptionTxt("Імпорт шаблону");
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        sb.AppendLine("Імпорт скасовано користувачем.");
                        continue;
                    }
                    // The Import flag goes with the template into SaveRTFTemplate.
                    tmpl.Import = true;
                    ZvitInterface.ObjHelper.GetRTFTmpl.SaveRTFTemplate(tmpl);

                    sb.AppendLine(string.Format("Імпортовано шаблон '{0}' успішно.", tmpl.CharCode));
                }
                catch
                {
                    // Any failure reports an error for this file only, and the loop goes on with
                    // the next file.
                    sb.AppendLine("Помилка при імпорті шаблону.");
                }
            }

            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол імпорту даних");
            RefreshGridTemplates(true);
        }

        /// <summary>
        /// Opens the publishing dialog for the active template, creating a document GUID when the
        /// row has none. The admin firm gets the operator panel with the EDRPOU of the row's parent
        /// group; other firms get the user publishing form.
        /// </summary>
        private void publishSDOOptions_Execute(ToolBase t)
        {
            if (_TmplDsgn != null)
            {
                string guid = GUIDRtfDocTmpl;
                if (string.IsNullOrEmpty(guid))
                {
                    guid = Guid.NewGuid().ToString();
                    _TmplDsgn.ActualRtfDoc.SetAttribute("doc_guid", guid);
                }

                object progress = null;
                try
                {
                    Application.DoEvents();
                    progress = Client.Globals.MainWindow.ShowWaitScreen();

                    if (Client.Globals.CurrentFirmEDRPOU == adminEDRPOU)
                    {
                        string edrpou = null;
                        if (!ActiveRow.IsGRPPARENTNull())
                        {
                            edrpou = ZvitInterface.ObjHelper.GetRFTmpl.GetEDRPOUByGrpId(ActiveRow.GRPPARENT);
                        }
                        // Панелька операциониста для публикации конкретного шаблона
                        FormRTFTemplateAdminPanel frm = new FormRTFTemplateAdminPanel(_TmplDsgn.ActualRtfDoc, CharCodeRtfDocTmpl, NameRtfDocTmpl, SDocTypeRtfDocTmpl, guid, GlobalAccessRtfDocTmpl, PublishedRtfDocTmpl, edrpou);
                        // The admin path reloads only on OK, the user path always reloads.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            RefreshGridTemplates();
                        }
                    }
                    else
                    {
                        // Панелька публикации для пользователей
                        FormRTFTemplatePublish frm = new FormRTFTemplatePublish(_TmplDsgn.ActualRtfDoc, CharCodeRtfDocTmpl, NameRtfDocTmpl, SDocTypeRtfDocTmpl, guid, PublishedRtfDocTmpl, GlobalAccessRtfDocTmpl);
                        frm.ShowDialog();
                        RefreshGridTemplates();
                    }
                }
                finally
                {
                    if (progress != null)
                        Client.Globals.MainWindow.HideWait(progress);
                }
            }
        }

        /// <summary>
        /// Writes the bytes and returns a message, ending with a newline, when the file is in use;
        /// it returns an empty string on success.
        /// </summary>
        private string SaveFile(string name, byte[] file)
        {
            string s = string.Empty;
            try
            {
                File.WriteAllBytes(name, file);
            }
            catch (IOException)
            {
                s = string.Format("Файл {0} використовується іншим процесом.\n", name);
            }
            return s;
        }

        /// <summary>
        /// Writes the active template to an XML file with its identifying attributes and the packed
        /// body in CDATA. Inside InZvit it also writes the XSD and the PDF next to it.
        /// </summary>
        private void exportTemplate_Execute(ToolBase t)
        {
            if (string.IsNullOrEmpty(CharCodeRtfDocTmpl))
                return;
            if(!IsBlobExist()) 
                return ;
            // Export is refused under the same owner edit-block rule as copying, read here from
            // the designer's document.
            if (!string.IsNullOrEmpty(OwnerEDRPOU) && _TmplDsgn.ActualRtfDoc.Attributes.ContainsKey("doc_editblocking") && _TmplDsgn.ActualRtfDoc.Attributes["doc_editblocking"] == "1" && Client.Globals.CurrentFirmEDRPOU != OwnerEDRPOU)
            {
                MsgBox.Show("Експорт цього шаблону було заборонено власником.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string path = string.Empty;
            string directory = string.Empty;
            string name1 = string.Empty;
            // Outside InZvit the user picks a file, proposed as "<firm EDRPOU>_<charcode>.xml" in
            // My Documents; inside InZvit only a folder is picked and that name is fixed.
            if (Client.Globals.InZvit == false)
            {
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.Filter = "Файли xml (*xml)|*.xml";
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = _InitDir;
                string name = string.Format("{0}_{1}.xml", Client.Globals.CurrentFirmEDRPOU, CharCodeRtfDocTmpl);
                dlg.FileName = Path.Combine(Client.Globals.MyDocuments, name);
                dlg.DefaultExt = name;
                dlg.OverwritePrompt = true;
                dlg.AddExtension = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                path = dlg.FileName;
            }
            else
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                name1 = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU + "_" + CharCodeRtfDocTmpl;

                if (dlg.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedPath))
                    return;
                directory = dlg.SelectedPath;

                path = Path.Combine(directory, name1 + ".xml");
            }
            _InitDir = Path.GetDirectoryName(path);

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                using (XmlTextWriter xtw = new XmlTextWriter(fs, Encoding.GetEncoding("windows-1251")))
                {
                    RDTEMPLATERSTRow r = ActiveRow;

                    xtw.Formatting = Formatting.Indented;
                    xtw.Indentation = 2;
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("TEMPLATE");
                    xtw.WriteStartAttribute("CHARCODE");
                    xtw.WriteValue(CharCodeRtfDocTmpl);
                    xtw.WriteEndAttribute();
                    xtw.WriteStartAttribute("NAME");
                    xtw.WriteValue(r.NAME);
                    xtw.WriteEndAttribute();
                    xtw.WriteStartAttribute("SDOCTYPE");
                    xtw.WriteValue(r.SDOCTYPE);
                    xtw.WriteEndAttribute();
                    xtw.WriteStartAttribute("PARTCODE");
                    // Rows without a part code are exported as OUR_CONTRACT, so import always
                    // finds a PARTCODE.
                    xtw.WriteValue(r.IsPARTCODENull() ? (int)RTFDocPart.OUR_CONTRACT : r.PARTCODE);
                    xtw.WriteEndAttribute();
                    if (!r.IsGUIDNull())
                    {
                        xtw.WriteStartAttribute("GUID");
                        xtw.WriteValue(r.GUID);
                        xtw.WriteEndAttribute();
                    }
                    if (!r.IsOWNEREDRPOUNull())
                    {
                        xtw.WriteStartAttribute("OWNEREDRPOU");
                        xtw.WriteValue(r.OWNEREDRPOU);
                        xtw.WriteEndAttribute();
                    }
                    if (!r.IsGB_ACCESSNull())
                    {
                        xtw.WriteStartAttribute("GB_ACCESS");
                        xtw.WriteValue((int)r.GB_ACCESS);
                        xtw.WriteEndAttribute();
                    }
                    // CDATA markers are written raw around the body, so the body goes out without
                    // escaping.
                    xtw.WriteRaw("<![CDATA[");
                    string readyStr = _TmplDsgn.ActualRtfDoc.ToBinaryStringWithOutData();
                    byte[] tmplZip = Encoding.GetEncoding(1251).GetBytes(readyStr);
                    int oldLen = tmplZip.Length;
                    // The body is packed with LZMA and kept as Base64 only when the packed bytes
                    // are fewer than the original, e.g. 10000 bytes packed to 3000 become about
                    // 4000 Base64 characters; otherwise the unpacked string is written.
                    tmplZip = ZipPacker.PackToRawLZMA(tmplZip);
                    if (tmplZip.Length < oldLen)
                    {
                        readyStr = Convert.ToBase64String(tmplZip);
                    }
                    xtw.WriteRaw(readyStr);
                    xtw.WriteRaw("]]>");
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                }
            }
            // The XSD and PDF use the same base name in the chosen folder; the PDF is written only
            // when it exists locally or the global PDF can be fetched by GUID.
            if (Client.Globals.InZvit)
            {
                StringBuilder sb = new StringBuilder();
                if (XSDRtfDocTmpl != null)
                {
                    sb.Append(SaveFile(Path.Combine(directory, name1 + ".xsd"), XSDRtfDocTmpl));
                    if (PDFRtfDocTmpl == null && !ZvitInterface.ObjHelper.GetRTFTmpl.GetGlobalTemplatePDFByGuidFromSDO(Client.Globals.UserID, GUIDRtfDocTmpl))
                    {
                        MsgBox.Show("Неможливо завантажити pdf, перевірте з'єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        sb.Append(SaveFile(Path.Combine(directory, name1 + ".pdf"), PDFRtfDocTmpl));
                    }
                }
                if (sb.Length > 0)
                {
                    // Each message ends with a newline, so removing the last character drops only
                    // the final one.
                    sb.Remove(sb.Length - 1, 1);
                    MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Exports metadata for the active template's charcode and GUID.
        /// </summary>
        private void exportMetaData_Execute(ToolBase t)
        {
            PDRstUtils.exportMetadata(CharCodeRtfDocTmpl, GUIDRtfDocTmpl, null);
        }

        /// <summary>
        /// Gives the group tools on the main window their work-group captions.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow window = Client.Globals.MainWindow;
            window.SetMenuItemCaption(TL_ADD_GRP, EvreTix.Adm.AdmResource.WorkGroupAdd);
            window.SetMenuItemCaption(TL_EDIT_GRP, EvreTix.Adm.AdmResource.WorkGroupEdit);
            window.SetMenuItemCaption(TL_DEL_GRP, EvreTix.Adm.AdmResource.WorkGroupDel);
        }

        /// <summary>
        /// DOG_APP maps to the service contract part; every other run type maps to OUR_CONTRACT.
        /// Run compares open tabs against this list.
        /// </summary>
        public static List<RTFDocPart> CrtPartListFromRunType(RstRunType runType)
        {
            List<RTFDocPart> l = new List<RTFDocPart>();

            if (runType == RstRunType.DOG_APP)
                l.Add(RTFDocPart.PRIMARY_DOCS_SERVICE_CONTRACT);
            else
                l.AddRange(new RTFDocPart[] { RTFDocPart.OUR_CONTRACT });

            return l;
        }

        /// <summary>
        /// Static, so all instances share the firm for which AccessSettings was last loaded.
        /// </summary>
        private static long _IdOrg= 0;

        #endregion
        /// <summary>
        /// A non-empty selection becomes the queried owner EDRPOU and the grid is reloaded.
        /// </summary>
        private void cbEdrpou_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cbEdrpou.Text))
            {
                selectedEDRPOU = cbEdrpou.Text;
                RefreshGridTemplates();
            }
        }
        /// <summary>
        /// Enter applies typed text, even empty text, which RefreshGrid turns back into the current
        /// firm's EDRPOU.
        /// </summary>
        private void cbEdrpou_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                selectedEDRPOU = cbEdrpou.Text;
                RefreshGridTemplates();
            }
        }
        /// <summary>
        /// Loads the template only to test that it can be opened, and discards the result; a
        /// failure is shown to the user and gives false.
        /// </summary>
        private bool IsBlobExist()
        {
            try
            {
                ZvitInterface.ObjHelper.GetRTFTmpl.OpenRTFTemplate(CharCodeRtfDocTmpl, Client.Globals.CurrentFirm, GUIDRtfDocTmpl, Client.Globals.UserID, OwnerEDRPOU);
            }
            catch (Exception ex)
            {
                PDRstUtils.GetCustomException(ex);
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }
    }
}
