/*
 * Holds the state and read-only helpers of a document editing control that shows one document
 * either in a visual document viewer or, when IsEFormMode is set, through an electronic form
 * object. The public properties (ReadOnly, AutoCalcDocument, DocumentChanged) check IsEFormMode
 * and forward to eForm or to visualDoc and viewVisualDocument. Change detection compares a CRC32
 * checksum of visualDoc with the checksum stored on the document data. Many private flags classify
 * the form by comparing its character code or form code with fixed lists; several of them compute
 * once on first read and keep that value. The constructor picks toolbar icons by interop mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitInterface.Adm;
using MELVILIA.Document;
using MELVILIA.Document.Script;
using MELVILIA.Designer.Control;
using MELVILIA.Report.Control;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Utl;
using MELVILIA.DocEngine;
using EvreTix.RTFDoc;

namespace EvreTix
{
    public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, EvreTix.Doc.IUCDocEdit, IDisposable
    {
        private const string SETK_EXPORTDIR = "exportdir";

        private const string SETK_DSTATAC = "dstat-auto-calc";

        private const string SETK_PENSAC = "pens-auto-calc";

        private const string SETK_CARDCODE = "cardcode-auto-calc";

        private const string SETK_USER_CARDCODE = "user-cardcode-auto-calc";

        private const string SETK_DocZoomKey = "DocZoomKeyLS";

        /// <summary>
        /// Eight template character codes kept in an instance array; unlike the surrounding
        /// constants, it is not const, so the array could be replaced or changed at run time.
        /// </summary>
        private string[] SKIP_LICENSE_CHARCODES = new string[8]
        {
            "J0103804", "J0602006", "J0303308", "S2700413", "S1499101", "S1499201", "J1499102", "J1499202" 
        };

        private string[][] _DocFlagStatusList;

        private int _StatusComboChgLock;

        private int _StatusComboUpdateLock;

        private bool sendToPartner;

        protected SubSystems _SubSystem;

        private bool docSending;

        private bool _CanSave;

        private string _ChosenPartnerEdrpou;

        private bool _DocHasFlagStatusList;

        private bool isSubscribing;

        private SignerChecker _SignerChecker;

        protected bool disableAllOperation;

        protected bool IsEFormMode;

        protected IDocEFormOperation eForm;

        /// <summary>
        /// Zoom factor that starts at one, meaning unscaled.
        /// </summary>
        protected decimal formZoom = Decimal.One;

        /// <summary>
        /// Starts as "Zoom90"; SETK_DocZoomKey is a separate constant.
        /// </summary>
        protected string DocZoomKey = "Zoom90";

        protected bool currEditMode;

        protected ZDocumentImplData FDocData;

        protected VisualDocument visualDoc;

        private bool resetAutoCalc;

        private DocEditParams _EditParams;

        private bool _IsNaklForm;

        private SubSystemSettingsCollection _AccessSettingsRTFDocs;

        /// <summary>
        /// Format string with two placeholders for string.Format, giving "its:" followed by the
        /// first value, "::" and then the second value with ".htm" appended.
        /// </summary>
        private const string HelpNavigateURL = "its:{0}::{1}.htm";

        private List<String> HelpDocLinks;

        private bool _IsPacketForm;

        private PDRstUtils.DocInfo _DocInfo;

        private int stepWidth = 1;

        /// <summary>
        /// Both scroll positions start at -1, a value no real scroll offset takes, so the first
        /// stored position can be told apart from "none yet".
        /// </summary>
        private Int32 PreVScroll = -1;
        private Int32 PreHScroll = -1;

        private PacketDropDownBtn packDropDwnBtn;

        /// <summary>
        /// The nullable fields below are lazy caches: null means not yet computed, and once set
        /// they keep their value for the life of the control.
        /// </summary>
        private MailAddrType? _AddrTypeForNaklAdd2;

        private bool? _IsExciseForm;

        private bool? _IsNewExciseForm;

        private bool? _IsWaybillForm;

        private Dictionary<DocSignState, Object[]> signImageList;

        private SortType? currSortVal;

        private int currPageCount;

        private bool blocked;

        private bool _LockSyncZoom;
        private List<RepDS.DOCSIGNRow> _Dod1SignRows = new List<RepDS.DOCSIGNRow>();
        private bool isDocInPartialEditMode;

        private SignerChecker SignerChecker
        {
            get
            {
                // The checker is fetched from the globals only when document info exists, has a
                // positive form code and Route equals 2. In every other case the property returns
                // null, and it checks again on the next read. Once fetched, the instance is cached
                // and the conditions are not tested again.
                if ((_SignerChecker == null) && (_DocInfo != null) && (_DocInfo.FormCode > 0) && (_DocInfo.Route == 2))
                {
                    _SignerChecker = Client.Globals.SignerChecker;
                }

                return _SignerChecker;
            }
        }

        public CellInfo CurrentCellInfo
        {
            get
            {
                // Returns null when the viewer is absent, for example in a layout with no
                // viewVisualDocument.
                if (viewVisualDocument != null)
                {
                    return viewVisualDocument.CurrentCellInfo();
                }

                return null;
            }
            set
            {
                if (viewVisualDocument != null && value.FieldName != null)
                {
                    viewVisualDocument.SetCurrentControlFocus(value.FieldName, value.Line + 1);
                }
            }
        }

        public VisualDocument VisualDoc
        {
            get
            {
                return visualDoc;
            }
        }

        public IDocumentOperation DocOperationInterface => this;

        public ZDocumentImplData Doc
        {
            get
            {
                return FDocData;
            }
        }

        public bool ReadOnly
        {
            get
            {
                // In e-form mode the form's own flag is the answer; otherwise the document data
                // flag is used.
                if (IsEFormMode)
                    return eForm.ReadOnly;

                return FDocData.ReadOnly;
            }

            set
            {
                // The chained assignment writes the same value to the document data and to
                // whichever front end is active (the e-form or the viewer's ViewMode), keeping the
                // two in step.
                if (IsEFormMode)
                    FDocData.ReadOnly = eForm.ReadOnly = value;
                else
                    FDocData.ReadOnly = viewVisualDocument.ViewMode = value;

                // UpdateStatusCombo runs before disableAllOperation is updated, so during that
                // call disableAllOperation still holds its previous value.
                this.UpdateStatusCombo();
                disableAllOperation = value;
            }
        }

        public IReps RepManagerObject
        {
            get
            {
                return ObjHelper.GetReps;
            }
        }

        private bool IsReadOnlyNakl
        {
            get
            {
                // True only for an invoice-type form whose send state is ACCEPTED or TAXED; any
                // other send state leaves it editable by this rule.
                return _IsNaklForm &&
                    (this.FDocData.FDocSendStt == DocSendStt.ACCEPTED || this.FDocData.FDocSendStt == DocSendStt.TAXED);
            }
        }

        private bool IsMonthPers5
        {
            get
            {
                // These flags compare the visual document's "doc_charcode" attribute with one
                // fixed code each, using exact, case-sensitive string equality.
                return visualDoc.GetAttribute("doc_charcode") == "P0405B01";
            }
        }
        private bool IsMonthPers6
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0406B01";
            }
        }
        private bool IsMonthPers7
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0407B01";
            }
        }
        private bool IsMonthPers8
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0408B01";
            }
        }
        private bool IsMonthPers9
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0409B01";
            }
        }
        private bool IsMonthPers10
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0410B01";
            }
        }

        private bool IsContribution5
        {
            get
            {
                return ContibutionFunc.IsTab5Contribution4(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsContribution6
        {
            get
            {
                return ContibutionFunc.IsTab6Contribution4(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsContribution7
        {
            get
            {
                return ContibutionFunc.IsTab7Contribution4(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsContribution8
        {
            get
            {
                return ContibutionFunc.IsTab8Contribution4(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsContribution9
        {
            get
            {
                return ContibutionFunc.IsTab9Contribution4(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsAppendix8Tab1
        {
            get
            {
                return visualDoc.GetAttribute("doc_charcode") == "P0801B01";
            }
        }

        /// <summary>
        /// A null FDocData is mapped to form code 0 before the check, so these flags can be read
        /// before any document is loaded.
        /// </summary>
        private bool IsEsv1DfDod1 => Esv1DfFunctions.IsDod1Form(FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod2 => Esv1DfFunctions.IsDod2Form(FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod3 => Esv1DfFunctions.IsDod3Form(FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod4 => Esv1DfFunctions.IsDod4Form(FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod5 => Esv1DfFunctions.IsDod5Form(FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod6 => Esv1DfFunctions.IsDod6Form(FDocData?.FormCode ?? 0);

        private bool IsFSSMainForm
        {
            get
            {
                return NaklFunction.IsFssFormToSend(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsFSSDodForm
        {
            get
            {
                return NaklFunction.IsFssDodFormNoSend(visualDoc.GetAttribute("doc_charcode"));
            }
        }

        private bool IsStatPackForm
        {
            get
            {
                var charCode = visualDoc.GetAttribute("doc_charcode");
                // The code must match one of the listed status codes, and the form must also not
                // be registered as a DPA packet form of type STATUS. Because of short-circuit
                // evaluation, the packet lookup runs only when the code matches.
                var res =
                (
                    charCode == "S0100108"
                    || charCode == "S0100206"
                    || charCode == "S0100305"

                    || charCode == "S0104003"
                    || charCode == "S0105004"
                    || charCode == "S0106003"
                    || charCode == "S0106004"

                    || charCode == "S0400111"
                    || charCode == "S0400113"
                    || charCode == "S0400114"
                    || charCode == "S0400112"

                    || charCode == "S0403411"
                    || charCode == "S0403412"
                    || charCode == "S0403413"
                    || charCode == "S0403414"

                    || charCode == "S0100109"
                    || charCode == "S0100110"
                    || charCode == "S0100111"
                    || charCode == "S0100112"
                    || charCode == "S0100207"
                    || charCode == "S0100209"
                    || charCode == "S0100211"
                    || charCode == "S0100212"

                    || charCode == "S0100306"
                    || charCode == "S0100352"
                    || charCode == "S0103352"

                    || charCode == "S0100308"

                    || charCode == "S0104004"
                    || charCode == "S0104006"
                    || charCode == "S0104007"

                    || charCode == "S0105005"
                    || charCode == "S0105006"
                    || charCode == "S1901110"
                    || charCode == "S1911108"
                )
                && !ObjHelper.GetReps.CheckIsDPAPacketForm((long)FDocData.FormCode, PacketFormType.STATUS);
                return res;
            }
        }

        private bool IsEFormCharcode
        {
            get
            {
                // Unlike the IsMonthPers flags, this reads the template's CHARCODE rather than the
                // visual document attribute. It covers the seven codes of Is1DFCharcode, C0302501,
                // the six monthly P04 codes, the contribution tables, the six ESV dodatok forms
                // and P0801B01.
                string charCode = this.FDocData.FTmpl.FTmplData.CHARCODE;
                return charCode == "J0500102"
                    || charCode == "J0500103"
                    || charCode == "F0500103"
                    || charCode == "J0500104"
                    || charCode == "F0500104"
                    || charCode == "J0500105"
                    || charCode == "F0500105"

                    || charCode == "C0302501"

                    || charCode == "P0405B01"
                    || charCode == "P0406B01"
                    || charCode == "P0407B01"
                    || charCode == "P0408B01"
                    || charCode == "P0409B01"
                    || charCode == "P0410B01"

                    || ContibutionFunc.IsTab5Contribution4(charCode)
                    || ContibutionFunc.IsTab6Contribution4(charCode)
                    || ContibutionFunc.IsTab7Contribution4(charCode)
                    || ContibutionFunc.IsTab8Contribution4(charCode)
                    || ContibutionFunc.IsTab9Contribution4(charCode)
                    || FDocData != null && (Esv1DfFunctions.IsDod1Form(FDocData.FormCode)
                    || Esv1DfFunctions.IsDod2Form(FDocData.FormCode)
                    || Esv1DfFunctions.IsDod3Form(FDocData.FormCode)
                    || Esv1DfFunctions.IsDod4Form(FDocData.FormCode)
                    || Esv1DfFunctions.IsDod5Form(FDocData.FormCode)
                    || Esv1DfFunctions.IsDod6Form(FDocData.FormCode))
                    || charCode == "P0801B01";
            }
        }

        private bool Is1DFCharcode
        {
            get
            {
                string charCode = this.FDocData.FTmpl.FTmplData.CHARCODE;
                // The same seven codes that open the IsEFormCharcode list.
                return charCode == "J0500102"
                    || charCode == "J0500103"
                    || charCode == "F0500103"
                    || charCode == "J0500104"
                    || charCode == "F0500104"
                    || charCode == "J0500105"
                    || charCode == "F0500105";
            }
        }

        private bool IsDPI04001Charcode
        {
            get
            {
                return IsDocCharCode("DPI04001");
            }
        }

        private bool IsDPI05001Charcode
        {
            get
            {
                return IsDocCharCode("DPI05001");
            }
        }

        private bool IsDPI06001Charcode
        {
            get
            {
                return IsDocCharCode("DPI06001");
            }
        }

        protected Boolean AutoCalcChecked
        {
            get
            {
                // Reads the checked state of the main window's "autocalc_doc" toggle. This is the
                // global menu setting, separate from the per-document setting exposed by
                // AutoCalcDocument.
                var obj = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool;
                return obj.Checked;
            }
        }

        public bool AutoCalcDocument
        {
            get
            {
                if (IsEFormMode)
                    return eForm.AutoCalcDocument;

                // Outside e-form mode the value comes from the visual document's own
                // auto-calculation switch.
                return visualDoc.AutoCalcEnabled;
            }

            set
            {
                if (IsEFormMode)
                    eForm.AutoCalcDocument = value;
                else
                    visualDoc.AutoCalcEnabled = value;
            }
        }

        public decimal Zoom
        {
            get
            {
                // Always read from the viewer's report, even in e-form mode.
                return this.viewVisualDocument.Report.ReportZoom;
            }

            set
            {
                try
                {
                    // The wait cursor covers the possibly slow re-layout, and the finally block
                    // restores the default cursor even if SetNewZoom throws.
                    this.Cursor = Cursors.WaitCursor;
                    this.viewVisualDocument.SetNewZoom(value);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        public bool DocumentChanged
        {
            get
            {
                // Posting first pushes pending e-form edits into the document, so the checksum
                // below includes them.
                if (IsEFormMode)
                    eForm.PostDocumentData();

                // A missing stored checksum counts as 0. For example, with no stored sum and a
                // computed sum of 12345, the test 12345 != 0 reports the document as changed.
                return ((decimal)CtrlSum) != (FDocData.FCtrlSum ?? 0m);
            }
        }

        public long CtrlSum
        {
            get
            {
                // Recomputed over the whole visual document on every read, with no caching, so
                // each DocumentChanged check costs a full pass.
                return CRC32VD.ComputeDocumentCheckSum(visualDoc);
            }
        }

        public DocState CurrDocState
        {
            get
            {
                return FDocData.FDocState;
            }
        }

        public bool IsFirstTimeOpen
        {
            get
            {
                // True when no checksum has ever been stored and the status is still CREATED.
                return FDocData.FCtrlSum == null && FDocData.FStatus == DocStatus.CREATED;
            }
        }

        private UCDocMain USDOCMAIN
        {
            get
            {
                Control control = (Control)this;

                // Walks up the parent chain from this control until it finds a UCDocMain. It
                // returns null when the control is not hosted inside one.
                while (control != null && !(control is UCDocMain))
                {
                    control = control.Parent;
                }

                var res = control as UCDocMain;

                if (control != null && res != null)
                    return res;
                else
                    return null;
            }
        }

        private DocEditParams EditParams
        {
            get
            {
                // The hosting UCDocMain's parameters take precedence; the local _EditParams field
                // is used only when there is no such host.
                if (USDOCMAIN != null)
                {
                    return USDOCMAIN.EditParams;
                }

                return _EditParams;
            }
        }

        public string CurrHelpFileName
        {
            get
            {
                string charcode = this.FDocData.FTmpl.FTmplData.CHARCODE;
                // GetDirectoryName applied to a base directory that ends with a separator drops
                // only that separator, so "help" sits directly inside the application folder.
                // Reading this property creates the folder if it does not exist.
                string dir = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "help");
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                // The help file is named after the template character code with a ".chm"
                // extension.
                return Path.Combine(dir, charcode + ".chm");
            }
        }

        private SubSystemSettingsCollection AccessSettingsRTFDocs
        {
            get
            {
                // Loaded once for the current user, firm and the RTF document subsystem. A null
                // result is not cached, so the lookup would be repeated on the next read.
                if (_AccessSettingsRTFDocs == null)
                {
                    _AccessSettingsRTFDocs = ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, SubSystems.SUBS_RTFDOC);
                }

                return _AccessSettingsRTFDocs;
            }
        }

        private MailAddrType AddrTypeForNaklAdd2
        {
            get
            {
                // Taken from the globals on first read; later changes to the global value are not
                // seen by this control.
                if (!_AddrTypeForNaklAdd2.HasValue)
                {
                    _AddrTypeForNaklAdd2 = Client.Globals.AddrTypeForNaklAdd2;
                }

                return _AddrTypeForNaklAdd2.Value;
            }
        }

        private bool IsExciseForm
        {
            get
            {
                if (!_IsExciseForm.HasValue)
                {
                    // Computed from the form code on first read and then fixed, even if FDocData
                    // later refers to a different form.
                    _IsExciseForm = NaklFunction.IsExciseForm((long)FDocData.FormCode);
                }

                return _IsExciseForm.Value;
            }
        }

        private bool IsNewExciseForm
        {
            get
            {
                if (!_IsNewExciseForm.HasValue)
                {
                    // True for either an alcohol or a fuel excise form; cached after the first
                    // read like IsExciseForm.
                    _IsNewExciseForm = NaklFunction.IsAlcoExciseForm((long)FDocData.FormCode) || NaklFunction.IsFuelExciseForm((long)FDocData.FormCode);
                }

                return _IsNewExciseForm.Value;
            }
        }

        private bool IsWaybillForm
        {
            get
            {
                if (!_IsWaybillForm.HasValue)
                {
                    _IsWaybillForm = NaklFunction.IsWaybill((long)FDocData.FormCode);
                }

                return _IsWaybillForm.Value;
            }
        }

        public UCDocEdit()
        {
            this.InitializeComponent();
            // The HandleCreated handler is attached before any window handle exists, so it fires
            // when the control is first shown.
            this.HandleCreated += UCDocEdit_HandleCreated;
            this.ultraLabelDocState.Text = String.Empty;
            _DocHasFlagStatusList = false;

            // In 1C interop mode the five buttons get 16-pixel bitmaps from the "ToolBar1C" set;
            // in any other mode they get 36-pixel images rendered from SVG in the "ToolBar" set.
            if (Client.Globals.InteropMode != PrgInteropMode.POINT_OF_INTEROP_IS_FORM1C)
            {
                this.tsDropSend.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "send", 36);
                this.btSend.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "send", 36);
                this.btPrint.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "print", 36);
                this.btSendAgain.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "resend", 36);
                this.btExportToFile.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "export_to_word", 36);
            }
            else
            {
                this.tsDropSend.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "send", 16);
                this.btSend.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "send", 16);
                this.btPrint.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "print", 16);
                this.btSendAgain.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "resend", 16);
                this.btExportToFile.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "export_to_word", 16);
            }
        }

        /// <summary>
        /// Delegates to the five-argument constructor, passing null as its fourth argument.
        /// </summary>
        public UCDocEdit(ZDocumentImplData doc_data, int width, bool focus, SubSystems subSystem)
            : this(doc_data, width, focus, null, subSystem)
        {
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UltraPanel ultraPanelDocEditMain;

        private ToolStrip toolStripDocEditMenu;

        private PrintDialog printDialog;

        private PrintDocument printDocument;

        private Panel pTraceErrors;

        private Panel pCloseTraceErrors;

        private Splitter splitter1;

        private ToolStripButton btEdit;

        private ToolStripButton btCheck;

        private ToolStripButton btSign;

        private ToolStripButton btSend;

        private UltraLabel ultraLabelDocState;

        private Panel panelDocStateLabel;

        private UltraToolbarsManager ultraToolbarsManager;

        private UltraToolbarsDockArea _UCDocEdit_Toolbars_Dock_Area_Left;

        private UltraToolbarsDockArea _UCDocEdit_Toolbars_Dock_Area_Right;

        private UltraToolbarsDockArea _UCDocEdit_Toolbars_Dock_Area_Top;

        private UltraToolbarsDockArea _UCDocEdit_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Viewer behind CurrentCellInfo, Zoom, and ReadOnly outside e-form mode. Those members
        /// check it or use it directly, so it must exist before they are used.
        /// </summary>
        private ViewVisualDocument viewVisualDocument;

        private ToolStripDropDownButton tSDropDownBtScriptProgramList;

        private ToolStrip toolStripErrors;

        private ToolStripButton btExportToFile;

        private ToolStripButton btPrint;

        private ToolStripButton btCloseTracePanel;

        private Panel pDoc;

        private Splitter splitterHelp;

        private Panel panelHelp;

        private ToolStrip toolStripHelp;

        private ToolStripButton tsBtnHide;

        private System.Windows.Forms.HelpProvider providerHelp;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripComboBox tscbStatus;

        private ToolStripButton btShowNotes;

        private ToolStripButton btLoad1C;

        private ToolStripButton btDetail1C;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripLabel toolStripLabel1;

        private ToolStripComboBox tscbZoom;

        private ToolStripLabel toolStripLabel2;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripButton btAccept;

        private ToolStripButton btReject;

        private ToolStripDropDownButton tsDropSend;

        private ToolStripMenuItem tsSendDPA;

        private ToolStripMenuItem tsSendPerson;

        private Infragistics.Win.UltraWinListView.UltraListView ulErrorList;

        private ToolStripButton btSendAgain;

        private Microsoft.Web.WebView2.WinForms.WebView2 webView2Help;

    }
}
