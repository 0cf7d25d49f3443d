/*
 * Holds part of the document template designer form: the toolbar tool keys and field-descriptor
 * keys it uses, its editing state, the constructors that load a template, and the handlers for the
 * embedded text control. The five-argument constructor chains to the three-argument one, which
 * chains to the parameterless one before loading the template, hashing its content, processing the
 * route table, looking for linked documents, choosing the visible stages and filling the script
 * editor. SubscribeToContainerEvents is the single place where the container's trees, buttons,
 * text control, script editor and list view are tied to this form's handlers. Several handlers
 * share state such as the active header or footer and the active template index.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using static ZvitData.RTFDocDS;
using EvreTix.RTFDoc.RTFView;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Document;
using MELVILIA.Document.Script;
using EvreTix.RTFDoc.RTFDsgn;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Text;
using Infragistics.Win.UltraWinToolTip;
using ToolTip = System.Windows.Forms.ToolTip;
using TXTextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
	/// <summary>
	/// Форма дизайнера шаблонов документов.
	/// </summary>
	public partial class FormRTFDsgn : FormZBase
	{
		/// <summary>
		/// A paragraph made of three spaces rather than an empty string.
		/// </summary>
		public const string EMPTY_PARAGRAPH = "   ";
		/// <summary>
		/// Composite format with two positional slots, so arguments "A" and "B" give "A (B)".
		/// </summary>
		public const string FORMAT_SPRNAME = "{0} ({1})";
		/// <summary>
		/// The constants from here down to TOOLTIP_DESCRIPTOR are string keys for per-field
		/// formatting and layout settings, so a renamed value no longer matches settings stored
		/// under the old key.
		/// </summary>
		public const string IS_NUMSTR = "isnumsrt"; //для целых полей - является ли десятичной строкой для записи цифрами
		public const string HIGHTP_RECISION = "hightprec";
		public const string ENABLE_TRIADS = "triads";  //для полей с плавающей точкой и десятичных строк - записывать значение триадами?
		public const string ENABLE_NEGATIVE_FRMT = "negfrmt"; //для полей с плавающей точкой и десятичных строк - отрицательное > в скобки
		public const string FLOAT_FRMT = "floatfrmt"; // формат float - с экспонентой или без
		public const string IN_EFORM = "ineform";
		public const string TABLE_ID = "tableid";
		public const string ETYPE = "etype";
		public const string VISIBLE = "visible";
		public const string CFG_SPLITTER = "splitter";
		public const string PREV_GRP_INDX = "prevgrpindx";
		public const string OP_LINKS_FIELD_LIST = "oplfieldsl";
		public const string DROP_DOWN_LIST = "dropdownlist";

		public const string DIGITS_SEP = "digitseparator";
		public const string FLOAT_SEP = "floatSprType";
        public const string NUMSTR_TYPE = "decimalStrType";
        public const string NUMSTR_LANG = "decimalStrLang";
		public const string INTSTR_DESCRIPTOR = "intstr";
		public const string TOOLTIP_DESCRIPTOR = "tooltip";

        /// <summary>
        /// Пользовательский стиль таблицы, где перемежаются цвета фона ячеек
        /// </summary>
        public const string TABLE_ODD_VIEW = "OddView"; 
		
		/// <summary>
		/// Из Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.Tools.Order
		/// </summary>
		private const string TOOL_ADD = "add";
        /// <summary>
        /// Each tool constant is the key of a tool in the toolbar manager, so a value must match
        /// the registered key exactly or the tool cannot be found by it.
        /// </summary>
        private const string TOOL_ADD_DOC_TABLE = "add_doc_table";
		private const string TOOL_ADD_TABLE = "add_table";
		private const string TOOL_ADD_FLD = "add_field";
		private const string TOOL_ADD_SPR = "add_spr";
		private const string TOOL_ADD_SYSFLD = "add_sysfld";
		private const string TOOL_INS_FLD = "ins_fld";
		private const string TOOL_EDIT = "edit";
		private const string TOOL_EDIT_TEMPLATE = "edit_template";
		/// <summary>
		/// These two keys are user-visible menu captions rather than identifiers, so they must
		/// match the captions used when the menus are registered.
		/// </summary>
		private const string TOOL_EDIT_MENU = "Правка";
		private const string TOOL_FILE_MENU = "Файл";
		private const string TOOL_DEL = "del";
		private const string TOOL_SAVE = "save";
        private const string TOOL_SIGN_SETT = "signsett";
		private const string TOOL_EXIT = "exit";
		private const string TOOL_PRINT = "print";
		/// <summary>
		/// The view_stage keys are numbered 1 to 5 in the order of the designer stages they switch
		/// to.
		/// </summary>
		private const string TOOL_TEXT = "view_stage1";
		private const string TOOL_STRUCT = "view_stage2";
		private const string TOOL_MORIENTED = "view_stage3";
        private const string TOOL_SCRIPT = "view_stage4";
		private const string TOOL_EDITPREVIEW = "view_stage5";
		private const string TOOL_FONT_ITALIC = "font_italic";

		/// <summary>
		/// Edit, view, format, insert and table commands of the text editor are looked up by these
		/// keys.
		/// </summary>
		private const string TlPrintPreview = "printPreview";
		private const string TlEditCut = "cut";
		private const string TlEditCopy = "copy";
		private const string TlEditPaste = "paste";
		private const string TlEditDelete = "delete";
		private const string TlEditUndo = "undo";
		private const string TlEditRendo = "rendo";
		private const string TlEditFind = "find";
		private const string TlEditColumns="columns";

		private const string TlSwitchHF = "SwitchHF";
		private const string TlGoToNormalHF = "GoToNormalHF";
		private const string TlGoToFirstHF = "GoToFirstHF";
		private const string TlRemoveHF = "RemoveHF";

		private const string TlComment = "Comment";
		private const string TlUncomment = "Uncomment";
		private const string TlStartDbg = "StartDbg";
		private const string TlStopDbg = "StopDbg";

		private const string TlView = "view";
		private const string TlViewPageLayout = "viewPageLayout";
		private const string TlViewDraft = "viewDraft";
		private const string TlViewHeadersAndFooters = "viewHeadersAndFooters";
		private const string TlViewStatusBar = "viewStatusBar";
		private const string TlViewHorizontalRuler = "viewHorizontalRuler";
		private const string TlViewVerticalRuler = "viewVerticalRuler";
		private const string TlViewSystemStructure= "viewSystemStructure";
		private const string TlViewDockReestrStruct = "viewDockReestrStruct";

		private const string TlFormat = "format";
		private const string TlFormatCharacter = "formatCharacter";
		private const string TlFormatParagraph = "formatParagraph";
		private const string TlFormatTabs = "formatTabs";
		private const string TlFormatAttributes = "formatAttributes";
		private const string TlFormatIncreaseLevel = "formatIncreaseLevel";
		private const string TlFormatDecreaseLevel = "formatDecreaseLevel";
		private const string TlFormatArabicNumbers = "formatArabicNumbers";
		private const string TlFormatCapitalLetters = "formatCapitalLetters";
		private const string TlFormatLetters = "formatLetters";
		private const string TlFormatRomanNumbers = "formatRomanNumbers";
		private const string TlFormatSmallRomanNumbers = "formatSmallRomanNumbers";
		private const string TlFormatBullets = "formatBullets";
		private const string TlFormatHeadersAndFooters = "formatHeadersAndFooters";
		private const string TlFormatStyles = "formatStyles";
		private const string TlFormatImage = "formatImage";
		private const string TlFormatTextFrame = "formatTextFrame";
		private const string TlFormatTextColor = "formatTextColor";
		private const string TlFormatTextBackgroundColor = "formatTextBackgroundColor";
		private const string TlFormatDocumentBackgroundColor = "formatDocumentBackgroundColor";
		private const string TlFormatHyperLink = "formatHyperLink";

		private const string TlInsert = "insert";
		private const string TlInsertFile = "insertFile";
		private const string TlInsertImage = "insertImage";
		private const string TlInsertFrame = "tlInsertFrame";
		private const string TlInsertTextFrame = "insertTextFrame";
		private const string TlInsertBreak = "insertBreak";
		private const string TlInsertPageNumber = "insertPageNumber";
		private const string TlInsertHyperLink = "insertHyperLink";
		private const string TlTable = "table";
		private const string TlTableInsert = "tableInsert";
		private const string TlTableInsTab = "tableInsertTable";
		private const string TlTableInsColLeft = "tableInsertColumnToTheLeft";
		private const string TlTableInsColRight = "tableInsertColumnToTheRight";
		private const string TlTableInsRowAbove = "tableInsertRowAbove";
		private const string TlTableInsRowBelow = "tableInsertRowBelow";
		private const string TlTblGrouping = "tlTblGrouping";
		private const string TlTableDelete = "tableDelete";
		private const string TlTableDelTab = "tableDeleteTable";
		private const string TlTableDelColumn = "tableDeleteColumn";
		private const string TlTableDelRow = "tableDeleteRows";
		private const string TlTableSplit = "tableSplit";
		private const string TlTableSplitAbove = "tableSplitAbove";
		private const string TlTableSplitBelow = "tableSplitBelow";
		private const string TlTableSelect = "tableSelect";
		private const string TlTableSelTab = "tableSelectTable";
		private const string TlTableSelRow = "tableSelectRow";
		private const string TlTableSelCell = "tableSelectCell";
		private const string TlTableGridLines = "tableGridLines";
		private const string TlTableProperties = "tableProperties";
		private const string IMAGEPATH = "imagepath";
		private const string TlPageParams = "PageParams";
		private const string TlTableMerge = "tableMerge";
		private const string TlNumerationByYear = "sbtByYear";
		private const string TlNumerationByMonth = "sbtByMonth";
		private const string TlNumNone = "sbtNumNone";
		private const string TlTableOddView = "tableOddView";
		private const string TlEdiSettings = "ediSettings";
		private UltraToolbarsManager tbManager;
        private UltraToolbarsDockArea _FormDogDsgn_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormDogDsgn_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormDogDsgn_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormDogDsgn_Toolbars_Dock_Area_Bottom;
        private ButtonBar buttonBar1;

		private UltraPanel uPanelTxtBtBar;
		/// <summary>
		/// Holds custom colours as integers; being readonly, the list itself is never replaced,
		/// only its contents change.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _customColors = new System.Collections.Generic.List<int>();
		private UCRtfDocDsgnContainer _UCRtfDocDsgnContainer;
        private ColorDialog _colorDialog;
        /// <summary>
        /// The loaded templates; index 0 is the parent template and _ActiveTmplIndex picks the one
        /// being edited.
        /// </summary>
        private System.Collections.Generic.List<ZRTFTemplateImplData> _RTFDocTmplDataList;
        private int _ActiveTmplIndex;
		internal ContextMenuStrip ContextMenu_TextFrames;
		internal ToolStripMenuItem ContextMenu_TextFrames_Cut;
		internal ToolStripMenuItem ContextMenu_TextFrames_Copy;
		internal ToolStripMenuItem ContextMenu_TextFrames_Paste;
		internal ToolStripMenuItem ContextMenu_TextFrames_FormatTextFrame;
		internal ContextMenuStrip ContextMenu_Images;
		internal ToolStripMenuItem ContextMenu_Images_Cut;
		internal ToolStripMenuItem ContextMenu_Images_Copy;
		internal ToolStripMenuItem ContextMenu_Images_Paste;
		internal ToolStripSeparator menuItem2;
		internal ToolStripMenuItem ContextMenu_Images_FormatImage;
		internal ContextMenuStrip ContextMenu_Text;
		internal ToolStripMenuItem ContextMenu_Text_Cut;
		internal ToolStripMenuItem ContextMenu_Text_Copy;
		internal ToolStripMenuItem ContextMenu_Text_Paste;
		internal ToolStripMenuItem ContextMenu_Text_Character;
		internal ToolStripMenuItem ContextMenu_Text_Paragraph;
		internal ToolStripMenuItem ContextMenu_Text_BulletsAndNumbering;
		internal ToolStripSeparator menuItem1;
		internal ToolStripMenuItem ContextMenu_Text_InsertTable;
		internal ToolStripMenuItem ContextMenu_Text_TableProperties;
		private ToolStripMenuItem ContextMenu_Text_TableMerge;
        /// <summary>
        /// The view currently shown, kept so handlers can tell which editor is active.
        /// </summary>
        private ViewKind _CurrentView;
        private UCMOriented _UCMOriented;
		private UCOpPlanningDsgn _UCOpPlanning;
       
        private UltraTabStripControl uTabStripStages;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraPanel ultraPanel1;
        private UltraTabStripControl ultraTabStripControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UCRTFXSDSchema _UCRTFXSDSchema;
        private UltraPanel uPanelTemplateCaption;
        private UltraGroupBox ultraGroupBox2;
        private UltraDateTimeEditor edModDate;
        private UltraDateTimeEditor edCrtDate;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel13;
        private UltraTextEditor edCrtUser;
        private UltraLabel ultraLabel14;
        private UltraTextEditor edModUser;
        private UltraLabel ultraLabel15;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel12;
        private UltraTextEditor edTmplGrp;
        private UltraLabel ultraLabel1;
        private UltraTextEditor edCaption;
        private UltraTextEditor edCharCode;
        private UltraLabel ultraLabel2;
        private UltraGroupBox ultraGroupBox4;
        private UltraTextEditor edComment;
        private UltraGroupBox ultraGroupBox3;
        private UltraPanel uPanelEvaluation;
        private UltraTextEditor uTxEdEvaluation;
        private UltraTextEditor uTxEdFldName;
        private UltraLabel ultraLabel17;
        private UltraToolTipManager tpMgr;
        private ToolTip tpField;
        /// <summary>
        /// The four flags track separately whether data, numeration, schema or document properties
        /// changed; the five-argument constructor can start _DataModified as true.
        /// </summary>
        private bool _DataModified;
		private bool _NumerationModified;
		private bool _SchemeModified;
		private bool _DocPropModofied;
        
		private bool _IsCopy;
		private bool _IsNewDoc;
		private bool _isPersonalPublished;

		/// <summary>
		/// Readonly, so the table reference is fixed once the object is built.
		/// </summary>
		private readonly System.Data.DataTable _SysFldTable;
 
        private System.Data.DataTable _RTFSysFldShema;
        private System.Data.DataTable _DocRouteShema;
        private System.Data.DataSet _RTFSysDataSet;
		private System.Collections.Generic.List<string> _SystemFields = new System.Collections.Generic.List<string>();
		private int _SkipSelectTxTextFldIndx;
		/// <summary>
		/// _FrameID starts equal to FRAME_START_ID.
		/// </summary>
		private int FRAME_START_ID = 10000;
		private int _FrameID = 10000;
		private string _FormatRtf;
		private readonly TxFileHandler _TxFileHandler;
		private readonly TxFileDragDropHandler _TxTxFileDragDrop;
		/// <summary>
		/// The property adapter is assigned once and kept for the form's lifetime because the field
		/// is readonly.
		/// </summary>
		private readonly DsgnRtfPropInfoAdapter1 _EditPropHandler;
        private DragTreeNodeFieldStruct _DragTreeNodeFieldStruct;
		private Stages _SelectedStage;
		private DsgnMode _SelectedMode;
        private int _TabHeaderHeight;
        private int last_measure_lines;
        private ZvitData.RTFDocDS.RDPARTDataTable _RdParts;
		/// <summary>
		/// Format with one slot for the appendix caption; the leading spaces are part of the text
		/// put into the document.
		/// </summary>
		internal const string DOD_TMPL_STR = "    Додаток{0}";
        /// <summary>
        /// Null while the cursor is in the main text; set to the active header or footer by the
        /// HeaderFooterActivated handler.
        /// </summary>
        private HeaderFooter m_ActiveHeaderFooter;
        private System.Drawing.Color _HighlightColor;
        private int DocRouteSides;
		private bool withoutConfiramation;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        /// <summary>
        /// HashSet ignores duplicate names, so adding a field or table name twice keeps one entry.
        /// </summary>
        private System.Collections.Generic.HashSet<string> _FieldsVisibleOnTemplate = new System.Collections.Generic.HashSet<string>();
        private System.Collections.Generic.HashSet<string> _DynamicTablesNames = new System.Collections.Generic.HashSet<string>();

        private readonly int START_DYN_TBL = 13010070;
        private string rtfchecksum;
        /// <summary>
        /// Null until PrDpi is first read, then caches the measured value.
        /// </summary>
        private int? _PrDpi = null;
        private UltraListView ultraListViewFormula;
        private System.Windows.Forms.Timer timerDelFldStr;
        private int _NumerationChangeLock = 0;
        private bool _LockInputPositionChanged = false;
        private bool _EnterEditEvaluation = false;

        /// <summary>
        /// Packs a colour into an int with blue in bits 16 to 23, green in bits 8 to 15 and red in
        /// the low byte, dropping alpha; for R=0x11, G=0x22, B=0x33 the result is 0x332211.
        /// </summary>
        private static int ColorToBGR(Color color)
        {
            return color.B << 16 | color.G << 8 | color.R;
        }

        /// <summary>
        /// Lazily measures the horizontal screen DPI once and returns the cached value on every
        /// later read.
        /// </summary>
        public int PrDpi
        {
            get
            {
                // Only the first read measures; after that the nullable holds a value and the
                // branch is skipped.
                if (!_PrDpi.HasValue)
                {
                    // The bitmap made here and the Graphics object are both released after use.
                    Bitmap bmp = new Bitmap(1, 1);
                    Graphics g = Graphics.FromImage(bmp);
                    // Only DpiX is taken, and the cast truncates any fraction, so 96.0 becomes 96.
                    _PrDpi = (int)g.DpiX;
                    g.Dispose();
                    bmp.Dispose();
                }
                return _PrDpi.Value;
            }
        }

        /// <summary>
        /// Returns the template at _ActiveTmplIndex; an index outside the list makes the List
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private ZRTFTemplateImplData ActualRtfTmpl
        {
            get
            {
                return _RTFDocTmplDataList[_ActiveTmplIndex];
            }
        }

        /// <summary>
        /// Always the first template in the list, whichever one is active, so the list must hold at
        /// least one item.
        /// </summary>
        private ZRTFTemplateImplData ParentRtfTmpl
        {
            get
            {
                return _RTFDocTmplDataList[0];
            }
        }

        /// <summary>
        /// Goes through ActualRtfTmpl, so it follows the active index too.
        /// </summary>
        private RTFDocument ActualRtfDoc
        {
            get
            {
                return ActualRtfTmpl.RtfDocTmpl;
            }
        }

        private static System.Collections.Generic.Dictionary<string, string> _customRes;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set from the five-argument constructor's last argument after all other setup has run.
        /// </summary>
        private bool OnlyForSave { get; set; }

		/// <summary>
		/// Builds the form through the three-argument constructor first, then overrides the
		/// modified flag, so the template is already loaded when _DataModified is set.
		/// </summary>
		public FormRTFDsgn(ZRTFTemplateImplData rtfDocTmplData, bool initialModified, bool isCopy, bool isPersonalPublished,bool onlyForSave)
			: this(rtfDocTmplData, isCopy, isPersonalPublished)
		{
			// Replaces whatever value the chained constructor left, so a caller can open the form
			// already marked as changed.
			_DataModified = initialModified;

			// Both operands of & are evaluated, but the result is the same as &&: true only for a
			// non-copy that starts modified.
			if (!isCopy & initialModified)
			{
				// Clears PrevCharCode only when it holds text; a null or empty value is left as it
				// is.
				if (!string.IsNullOrEmpty(rtfDocTmplData.PrevCharCode))
				{
					rtfDocTmplData.PrevCharCode = string.Empty;
				}
			}

            OnlyForSave = onlyForSave;
		}

        /// <summary>
        /// Runs the parameterless constructor first, then loads the given template and sets up
        /// stages, linked documents and the script text in a fixed order.
        /// </summary>
        public FormRTFDsgn(ZRTFTemplateImplData rtfDocTmplData, bool isCopy, bool isPersonalPublished)
			: this()
		{
			// A template counts as new when its GUID is the empty string; a null template gives
			// false here.
			_IsNewDoc = rtfDocTmplData != null && rtfDocTmplData.GUID == "";
			_IsCopy = isCopy;
			_isPersonalPublished = isPersonalPublished;

			// Loading the content comes before the steps below because they read the loaded
			// template.
			LoadTmplContent(rtfDocTmplData, false);
            // Records a hash of the template content as loaded, with the binary string encoded in
            // code page 1251 before hashing.
            rtfchecksum = GetHashDoc(Encoding.GetEncoding(1251).GetBytes(rtfDocTmplData.RtfDocTmpl.ToBinaryString()));
            ProccessDocRouteTable();
			LoadLinkedDocs();  //Ищем подключенные документы
			// Because && binds tighter than ||, tab 3 is shown when Globals.InZvit is true, or
			// else when the template exists for the current firm and its first RDTEMPLATE row has
			// ISUSER set.
			uTabStripStages.Tabs[3].Visible = Globals.InZvit || ObjHelper.GetRTFTmpl.CheckIsTemplateExists(Globals.CurrentFirm, rtfDocTmplData.CharCode, isPersonalPublished)
				    && rtfDocTmplData.TmplDS.RDTEMPLATE[0].ISUSER;
			// Runs after the tab visibility is set, so stage selection sees the final set of
			// visible tabs.
			SwitchSelectedStage();

            // Fills the script editor from the active document once the template is loaded.
            LoadVBScriptTxt();

            // Swaps toolbar images using the static resource dictionary shared by all instances of
            // the form.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
		}

        /// <summary>
        /// Attaches this form's handlers to the container's controls; events are multicast, so a
        /// second call would attach every handler again and each event would run it twice.
        /// </summary>
        public void SubscribeToContainerEvents()
        {
            _UCRtfDocDsgnContainer.TreeStruct.SelectionDragStart += trStruct_SelectionDragStart;
            _UCRtfDocDsgnContainer.TreeStruct.DoubleClick += trStruct_DoubleClick;
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += trStruct_BeforeActivate;
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += trStruct_AfterActivate;

            _UCRtfDocDsgnContainer.BtGroupHeader.Click += uBtGroupHeader_Click;
            _UCRtfDocDsgnContainer.BtSeparator.Click += uBtSeparator_Click;
            _UCRtfDocDsgnContainer.BtAddDocTable.Click += uBtAddDocTable_Click;
            _UCRtfDocDsgnContainer.BtAddSysFld.Click += uBtAddSysFld_Click;
            _UCRtfDocDsgnContainer.BtAddSpr.Click += uBtAddSpr_Click;
            _UCRtfDocDsgnContainer.BtAddField.Click += uBtAddField_Click;
            _UCRtfDocDsgnContainer.BtAddImgField.Click += uBtAddImgField_Click;

            _UCRtfDocDsgnContainer.TreeDocsShema.SelectionDragStart += trDocsShema_SelectionDragStart;
            _UCRtfDocDsgnContainer.TreeDocsShema.BeforeExpand += trDocsShema_BeforeExpand;
            _UCRtfDocDsgnContainer.TreeDocsShema.DoubleClick += trDocsShema_DoubleClick;
            _UCRtfDocDsgnContainer.TreeDocsShema.AfterActivate += TreeDocsShema_AfterActivate;

            _UCRtfDocDsgnContainer.SysDocsShema.SelectionDragStart += SysShema_SelectionDragStart;
            _UCRtfDocDsgnContainer.SysDocsShema.DoubleClick += SysShema_DoubleClick;
            _UCRtfDocDsgnContainer.SysDocsShema.BeforeExpand += SysDocsShema_BeforeExpand;
            _UCRtfDocDsgnContainer.SysDocsShema.AfterActivate += SysDocsShema_AfterActivate;

            // The text control is the busiest source: cursor moves, drag and drop, field clicks,
            // frames, images, keys and links all come through here.
            _UCRtfDocDsgnContainer.TxTC.InputPositionChanged += txTextControl_InputPositionChanged;
            _UCRtfDocDsgnContainer.TxTC.TextFrameRightClicked += txTextControl_TextFrameRightClicked;
            _UCRtfDocDsgnContainer.TxTC.DragEnter += txTextControl_DragEnter;
            _UCRtfDocDsgnContainer.TxTC.DragOver += txTextControl_DragOver;
            _UCRtfDocDsgnContainer.TxTC.Changed += txTextControl_Changed;
            _UCRtfDocDsgnContainer.TxTC.MouseDown += txTextControl_MouseDown;
            _UCRtfDocDsgnContainer.TxTC.KeyDown += txTC_KeyDown;
            _UCRtfDocDsgnContainer.TxTC.ImageRightClicked += txTC_ImageRightClicked;
            _UCRtfDocDsgnContainer.TxTC.DragDrop += txTextControl_DragDrop;
            _UCRtfDocDsgnContainer.TxTC.TextFieldEntered += txTC_TextFieldEntered;
            _UCRtfDocDsgnContainer.TxTC.TextFieldClicked += txTC_TextFieldClicked;
            _UCRtfDocDsgnContainer.TxTC.TextFieldDoubleClicked += TxTC_TextFieldDoubleClicked;
            _UCRtfDocDsgnContainer.TxTC.MouseMove += TxTC_MouseMove;
            _UCRtfDocDsgnContainer.TxTC.HypertextLinkClicked += TxTC_HypertextLinkClicked;

            _UCRtfDocDsgnContainer.EdVBScript.TextChanged += VBScriptEditor_TextChanged;

            _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanged += DogDodListView_ItemSelectionChanged;
            _UCRtfDocDsgnContainer.DogDodListView.ItemSelectionChanging += DogDodListView_ItemSelectionChanging;
            _UCRtfDocDsgnContainer.BtAddNewDogDod.Click += uBtAddNewDogDod_Click;
            _UCRtfDocDsgnContainer.BtAddExistingDogDod.Click += uBtAddExistingDogDod_Click;
            _UCRtfDocDsgnContainer.BtAddCalend.Click += uBtAddCalend_Click;
            _UCRtfDocDsgnContainer.BtDeleteDod.Click += uBtDeleteDod_Click;
            _UCRtfDocDsgnContainer.BtAddClause.Click += uBtAddClause_Click;
            _UCRtfDocDsgnContainer.BtDeleteClause.Click += uBtDeleteClause_Click;
            _UCRtfDocDsgnContainer.BtGenMOShema.Click += uBtGenMOShema_Click;

            // These two handlers keep m_ActiveHeaderFooter in step with where the cursor is.
            _UCRtfDocDsgnContainer.TxTC.HeaderFooterActivated += TxTC_HeaderFooterActivated;
            _UCRtfDocDsgnContainer.TxTC.HeaderFooterDeactivated += TxTC_HeaderFooterDeactivated;

        }

        /// <summary>
        /// Opens a clicked hyperlink in the browser, adding a scheme when the target has none.
        /// </summary>
        private void TxTC_HypertextLinkClicked(object sender, HypertextLinkEventArgs e)
        {
            string href = e.HypertextLink.Target;
            // An empty target does nothing.
            if (href == "")
                return;
            if (!href.StartsWith("http") && !href.StartsWith("ftp") && !href.StartsWith("mailto"))
            {
                href = "http://" + href;
            }
            ZvitShared.TextControl.Utils.GetBrowserProcessObject(href).Start();
        }

        /// <summary>
        /// Fills the script editor from the active document only when the editor is still empty, so
        /// text already in the editor is not overwritten.
        /// </summary>
        private void LoadVBScriptTxt()
        {
            if (string.IsNullOrEmpty(_UCRtfDocDsgnContainer.EdVBScript.Text))
            {
                // Only a VBDocumentScript carries VB text; any other script type, or none, leaves
                // the editor empty.
                if (ActualRtfDoc.Script is VBDocumentScript)
                {
                    // A null VBScript value is shown as an empty string.
                    _UCRtfDocDsgnContainer.EdVBScript.Text = (ActualRtfDoc.Script as VBDocumentScript).VBScript ?? string.Empty;
                }
                else
                {
                    _UCRtfDocDsgnContainer.EdVBScript.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Selects the whole text field on double-click instead of the single word the text control
        /// would otherwise select.
        /// </summary>
        private void TxTC_TextFieldDoubleClicked(object sender, TextFieldEventArgs e)
        {
            //выделяем все поле
            _UCRtfDocDsgnContainer.TxTC.Select();
            // Start - 1 turns the field's start position into the selection's start index, so a
            // field with Start 5 and Length 3 selects 3 characters from index 4.
            _UCRtfDocDsgnContainer.TxTC.Selection = new Selection(e.TextField.Start - 1, e.TextField.Length);
        }

        /// <summary>
        /// Leaving a header or footer clears the reference before the toolbar is refreshed, so the
        /// refresh sees that the cursor is back in the main text.
        /// </summary>
        private void TxTC_HeaderFooterDeactivated(object sender, HeaderFooterEventArgs e)
        {
            m_ActiveHeaderFooter = null;
            EnableToolbarButtons();
        }

        /// <summary>
        /// Stores the header or footer the cursor entered before refreshing the toolbar, so any
        /// toolbar state derived from it sees the current section.
        /// </summary>
        private void TxTC_HeaderFooterActivated(object sender, HeaderFooterEventArgs e)
        {
            m_ActiveHeaderFooter = e.HeaderFooter;
            // enable toolbar buttons
            EnableToolbarButtons();
        }
    }
}
