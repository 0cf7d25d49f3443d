/*
 * Hosts one VAT declaration form for one reporting period inside a main-window tab. The static Run
 * methods map menu entries to form codes and reuse an open tab that has the same form and period,
 * or else create a new control; the constructor resolves the kind and document description for the
 * form. OpenDocument opens or creates the declaration through the fiscal-accounting service, may
 * refill it from register data through ReloadDoc and the Reload methods, and wraps it in a
 * UCDocEdit2 editor. FillActions and FillProps rebuild the state text, action links and lower tabs
 * after each change. _LockRefresh suppresses the period-combo handler while combos are set from
 * code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface;
using EvreTix.galsarix;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitShared.Client;
using ZvitShared.Const;
using MELVILIA.Config;
using Infragistics.Win.UltraWinTabControl;
using EvreTix.Properties;
using TXTextControl;
using EvreTix.Blnk;

namespace EvreTix.Nakl.FiscalAcc
{
    /// <summary>
    /// One instance is bound to one form code and one period at a time: _Doc holds the opened
    /// declaration and _DocEdit the editor built over it. The constructor opens nothing, so both
    /// stay null until the first RefreshView calls OpenDocument, or until ReopenDoc runs on a
    /// reused tab.
    /// </summary>
    public class UCVAT : UserControl, ITabUserControl2, IVATDocView
    {
        /// <summary>
        /// Editor over _Doc. Each CreateDocEdit call replaces it. DeleteDocEdit detaches all five
        /// editor handlers and disposes it. CloseQuery detaches only the cell-change handler before
        /// disposing. Both leave the field null.
        /// </summary>
        public UCDocEdit2 _DocEdit;
        /// <summary>
        /// Declaration data from the fiscal-accounting or reports service. OpenDocument and the
        /// Reload methods may swap in a newly opened or filled instance, so code must re-read this
        /// field after any reload rather than keep an older reference.
        /// </summary>
        private ZDocumentImplData _Doc;

        /// <summary>
        /// Drives the period and year tool-strip combos. Its PerType and PerDate give the period
        /// used to open, create and reload documents. The PerType and PerDate properties of this
        /// class instead report the period stored in the loaded document.
        /// </summary>
        private PerCombo _PerCombo;

        /// <summary>
        /// A counter, not a flag: while it is above zero the combo handler returns at once, so
        /// combo values set from code do not reopen the document. tsPeriod_SelectedIndexChanged
        /// sets it back to zero outright rather than decrementing it.
        /// </summary>
        private int _LockRefresh;

        /// <summary>
        /// Whether the lower property panel is expanded. ShowProps and HideProps test it, so each
        /// acts only on a real change of state and repeated calls do nothing.
        /// </summary>
        private bool _PropsVisible;

        /// <summary>
        /// Height that ShowProps restores. HideProps stores the current height here before
        /// collapsing, so a height set with the splitter survives a hide followed by a show.
        /// </summary>
        private int _PropsHeight = 200;

        /// <summary>
        /// Tab caption, set from the char code of the matching document description. The Caption
        /// setter ignores assignments, so only the form lookups change it.
        /// </summary>
        private string _Caption = string.Empty;

        /// <summary>
        /// Form code the tab was opened for. The period handler replaces it when the new period
        /// maps to a different form code, and Run compares it when looking for a tab to reuse.
        /// </summary>
        private long _FormCode;

        /// <summary>
        /// Kind description whose document list contains the current form. GetCurRstType reads it,
        /// the Reload methods use it to decide IsFull, and OpenDocument uses it to find the News
        /// form code when it creates a declaration.
        /// </summary>
        private VATKindInfo _KindInfo;

        /// <summary>
        /// Description of the current form. Its ExportKind decides whether a reload happens and
        /// which Reload method runs. CloseDocument clears it, and OpenDocument looks it up again.
        /// </summary>
        private VATDocInfo _DocInfo;

        /// <summary>
        /// Field names that the service reports as having amounts for this card. Entries are
        /// compared with the upper-cased field name, so only upper-case entries can match. It is
        /// null before CheckRkWithAmounts runs and again after ResetRkWithAmounts.
        /// </summary>
        private List<string> _RkWithAmounts;

        /// <summary>
        /// Hidden rich text box that the constructor creates without a parent in this code.
        /// tcProps_ActiveTabChanged uses it only as a text buffer for the error list.
        /// </summary>
        private RichTextBox rtPropsText;

        /// <summary>
        /// Set when an opened document is blocked. RefreshView then disables the actions tab, and
        /// ShowProps selects the props tab instead. No code in this class resets it, so it stays
        /// set for the life of the control.
        /// </summary>
        private bool _DisableActionTab;

        /// <summary>
        /// Stays true until the first RefreshView has run. RefreshView therefore takes its
        /// first-run branch only once.
        /// </summary>
        private bool _FirstRun = true;

        /// <summary>
        /// One-shot timer created in UCVAT_Load. After 150 ms it focuses the editor and disables
        /// itself.
        /// </summary>
        private System.Windows.Forms.Timer _DelayTimer;

        /// <summary>
        /// Flags passed to every SubSystemAccess.IsAccess check in this class. When the check
        /// fails, the document and editor are made read-only, and the edit, recalculate, save and
        /// delete commands do nothing.
        /// </summary>
        private SubSystems _subSystem = SubSystems.F05NarahuvanniaAbonetskaPlata | SubSystems.I03NarahuvanniaPodatkiv | SubSystems.M01NarahuvanniaPodatkiv | SubSystems.P04MonetarnzobovyazannyaNarahuvannyaPodatkiv;

        /// <summary>
        /// Maps a field name to a position in the template help data. It is loaded lazily from the
        /// reports service, reloaded when a stored position yields no data, and cleared by
        /// DeleteDocEdit.
        /// </summary>
        private Dictionary<string, long> _FieldHelpPos = new Dictionary<string, long>();

        /// <summary>
        /// Designer container. Dispose treats a non-null value as the signal to also tear down the
        /// editor.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Splitter above the property panel. It is shown only while the panel is expanded.
        /// </summary>
        private Splitter spProps;

        private UltraToolbarsManager tbMgrProps;

        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        private ToolStrip toolStrip1;

        private ToolStripLabel toolStripLabel1;

        private ToolStripComboBox tsPeriod;

        private ToolStripComboBox tsYear;

        private UltraTabPageControl ultraTabPageControl3;

        /// <summary>
        /// List on the props tab. FillProps reloads it through the props-tab helper.
        /// </summary>
        private UltraListView lwProps;

        private Panel panel1;

        /// <summary>
        /// Host panel; the editor is docked to fill its client area.
        /// </summary>
        private UltraPanel pnlDoc;

        private UltraTabPageControl ultraTabPageControl2;

        /// <summary>
        /// Check protocol list. Items built from error entries carry the entry in Tag, so
        /// activating an item can move the editor to the field.
        /// </summary>
        private UltraListView lwErrors;

        private Panel pnlProps;

        /// <summary>
        /// Lower tab control. The designer creates tabs keyed actions, props, errors and comment.
        /// FillProps reloads tabs through the helper, and a helpfields tab may be inserted after
        /// props.
        /// </summary>
        private UltraTabControl tcProps;

        private UltraTabPageControl ultraTabPageControl1;

        private Panel tableLayoutPanel1;

        /// <summary>
        /// Shows the state text built by FillActions.
        /// </summary>
        private UltraFormattedLinkLabel lblState;

        private UltraLabel ultraLabel1;

        private Panel panel2;

        /// <summary>
        /// Shows the action links built by FillActions. A click goes to lblAction_LinkClicked,
        /// which dispatches on the link reference.
        /// </summary>
        private UltraFormattedLinkLabel lblAction;

        private UltraLabel ultraLabel2;

        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left;

        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right;

        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top;

        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom;

        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Details button. Its Name is also used to find the matching main-window menu tool, which
        /// the amount logic enables, disables and hides.
        /// </summary>
        private ToolStripButton tsDetails;

        private UltraTabPageControl ultraTabPageControl4;

        /// <summary>
        /// Notes editor on the comment tab. When it loses focus, its Leave handler writes the text
        /// back to the document.
        /// </summary>
        private RichTextBox rtNotesText;
        private Label label1;
        /// <summary>
        /// Maps toolbar tool keys to the image names passed to MenuUtils.ChangeImagesForToolBar.
        /// The export tool uses an image name that differs from its key.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
    {
      {
        "print",
        "print"
      },
      {
        "export",
        "export_to_word"
      }
    };

        /// <summary>
        /// Only reports whether a declaration is loaded. CloseDocument leaves _Doc assigned, so
        /// this stays true after the editor has been closed.
        /// </summary>
        public bool IsVATDoc => _Doc != null;

        /// <summary>
        /// Form code of the loaded declaration, or 0 with none. It can differ from _FormCode after
        /// the period handler has changed _FormCode and before OpenDocument finishes.
        /// </summary>
        public long FormCode => (_Doc != null) ? _Doc.FormCode : 0;

        /// <summary>
        /// True when NaklFunction.IsRDForm accepts the loaded form code. GetCurRstType checks this
        /// before any period test.
        /// </summary>
        public bool IsRVODDoc
        {
            get
            {
                if (_Doc == null)
                {
                    return false;
                }

                return NaklFunction.IsRDForm(_Doc.FormCode);
            }
        }

        /// <summary>
        /// Period type stored in the document card, not the combo selection. Defaults to Month with
        /// no document. Run compares it when looking for a tab to reuse.
        /// </summary>
        public EPeriodType PerType
        {
            get
            {
                if (_Doc == null)
                {
                    return EPeriodType.Month;
                }

                return (EPeriodType)_Doc.FCardData.PERTYPE;
            }
        }

        /// <summary>
        /// Period date from the document card. With no document it is DateTime.MinValue, so a tab
        /// without a document never matches a Run request for a real period. GetCurRstType also
        /// reads it.
        /// </summary>
        public DateTime PerDate
        {
            get
            {
                if (_Doc == null)
                {
                    return DateTime.MinValue;
                }

                return _Doc.FCardData.PERDATE;
            }
        }

        /// <summary>
        /// Card code of the loaded document, or 0 when none is loaded.
        /// </summary>
        public long CardCode
        {
            get
            {
                if (_Doc == null)
                {
                    return 0L;
                }

                return _Doc.FCardCode;
            }
        }

        /// <summary>
        /// Builds the UI and resolves _KindInfo, _DocInfo and _Caption for the form, but opens no
        /// document. perDateByRstType, not perDate, chooses which single period-dependent kind set
        /// is added to the search. perDate and perType only seed the combos.
        /// </summary>
        public UCVAT(long form, EPeriodType perType, DateTime perDate, DateTime perDateByRstType)
        {
            _FormCode = form;
            // Held for the whole setup because InitCombos selects combo items. Without the lock,
            // tsPeriod_SelectedIndexChanged would fire and open a document before the control is
            // ready.
            _LockRefresh++;
            try
            {
                InitializeComponent();
                // Created standalone and kept hidden; it serves only as a text buffer for
                // tcProps_ActiveTabChanged.
                rtPropsText = new RichTextBox();
                rtPropsText.Visible = false;
                // Starts with no tab selected to match the collapsed panel. UCVAT_Load then
                // shrinks the panel to the tab header height.
                tcProps.SelectedTab = null;
                tcProps.ActiveTab = null;
                lwProps.DrawFilter = new EvreTix.Doc.DocPropsDrawFilter();
                _PerCombo = new PerCombo();
                // Fills tsPeriod and tsYear for the requested period. Later opens and reloads read
                // the period back from _PerCombo.
                _PerCombo.InitCombos(perDate, perType, tsPeriod, tsYear, false, 0, null);
                // Kind sets searched for the form code. The listed sets are always searched, in
                // this order. Exactly one more set, chosen by perDateByRstType, is appended at the
                // end.
                List<VATKindInfo[]> kindSets = new List<VATKindInfo[]>
                {
                    VATKindInfo.VATS_01112024,
                    VATKindInfo.VATS_01082023,
                    VATKindInfo.VATS_01052023,
                    VATKindInfo.VATS_01032021,
                    VATKindInfo.VATS_01012020,
                    VATKindInfo.VATS_01062018,
                    VATKindInfo.VATS_01032017,
                    VATKindInfo.VATS_01082016,
                    VATKindInfo.VATS_01012016
                };
                // The chain tests thresholds from highest to lowest and stops at the first one the
                // date reaches, so only one set is added. A date below every threshold adds
                // VATKindInfo.VATS.
                if (perDateByRstType >= NaklFunction.Date01022015)
                {
                    kindSets.Add(VATKindInfo.VATS_01022015);
                }
                else if (perDateByRstType >= NaklFunction.Date01122014)
                {
                    kindSets.Add(VATKindInfo.VATS_01122014);
                }
                else if (perDateByRstType >= NaklFunction.Date01012014)
                {
                    kindSets.Add(VATKindInfo.VATS_01012014);
                }
                else if (perDateByRstType >= NaklFunction.Date01032013)
                {
                    kindSets.Add(VATKindInfo.VATS_01032013);
                }
                else if (perDateByRstType >= NaklFunction.Date01032012)
                {
                    kindSets.Add(VATKindInfo.VATS_01032012);
                }
                else if (perDateByRstType >= NaklFunction.Date01012012)
                {
                    kindSets.Add(VATKindInfo.VATS_01012012);
                }
                else
                {
                    kindSets.Add(VATKindInfo.VATS);
                }
                // The break leaves only the innermost loop, so scanning goes on through every
                // later kind and set, and the last match in list order wins. Example: a form code
                // present in a fixed set and in the appended set ends up with the appended set's
                // kind and description.
                foreach (VATKindInfo[] kindSet in kindSets)
                {
                    foreach (VATKindInfo kindInfo in kindSet)
                    {
                        foreach (VATDocInfo docInfo in kindInfo.DocsInfo)
                        {
                            if (docInfo.FormCode == (int)_FormCode)
                            {
                                _KindInfo = kindInfo;
                                _DocInfo = docInfo;
                                _Caption = docInfo.CharCode;
                                break;
                            }
                        }
                    }
                }
                // Custom tab painting. It needs tcProps, so it must come after
                // InitializeComponent.
                tcProps.DrawFilter = new TabDrawFilter();
                MenuUtils.ChangeImagesForToolBarOld(tbMgrProps, false);
            }
            finally
            {
                _LockRefresh--;
            }
            // Outside interop mode, the props toolbar gets a draw filter with a white background;
            // in interop mode the default drawing is kept.
            if (Client.Globals.InteropMode != PrgInteropMode.Interop)
            {
                tbMgrProps.DrawFilter = new ColorToolbarDrawFilter(Color.White);
            }
            // Replaces toolbar images, using _customRes to map tool keys to image names.
            MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes, false);
            // The details button gets an SVG bitmap at size 36, and a fill variant is shown while
            // the pointer is over it.
            System.Drawing.Image normalImage = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "document_view", 36);
            System.Drawing.Image hoverImage = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "document_view_Fill", 36);
            tsDetails.Image = normalImage;
            EnableHoverImageSwap(tsDetails, normalImage, hoverImage);
        }

        /// <summary>
        /// Menu entry point. Each RunFiscalAccVAT method passes one fixed form code to Run, which
        /// checks blank access and opens the previous calendar month.
        /// </summary>
        public static void RunFiscalAccVATMain(IMainWindow w)
        {
            Run(w, 25260L);
        }

        public static void RunFiscalAccVATMainD1(IMainWindow w)
        {
            Run(w, 25261L);
        }

        public static void RunFiscalAccVATMainD2(IMainWindow w)
        {
            Run(w, 25262L);
        }

        public static void RunFiscalAccVATMainD3(IMainWindow w)
        {
            Run(w, 25270L);
        }

        public static void RunFiscalAccVATMainD4(IMainWindow w)
        {
            Run(w, 25269L);
        }

        public static void RunFiscalAccVATMainD5(IMainWindow w)
        {
            Run(w, 25265L);
        }

        public static void RunFiscalAccVATMainD6(IMainWindow w)
        {
            Run(w, 25268L);
        }

        public static void RunFiscalAccVATMainMsg(IMainWindow w)
        {
            Run(w, 12666L);
        }

        public static void RunFiscalAccVATMainST(IMainWindow w)
        {
            Run(w, 12667L);
        }

        public static void RunFiscalAccVATMainACC(IMainWindow w)
        {
            Run(w, 12669L);
        }

        /// <summary>
        /// Entry points of another group with the same pattern; only the form code differs.
        /// </summary>
        public static void RunFiscalAccVATReduced(IMainWindow w)
        {
            Run(w, 13235L);
        }

        public static void RunFiscalAccVATReducedD1(IMainWindow w)
        {
            Run(w, 13239L);
        }

        public static void RunFiscalAccVATReducedD2(IMainWindow w)
        {
            Run(w, 13242L);
        }

        public static void RunFiscalAccVATReducedD3(IMainWindow w)
        {
            Run(w, 12672L);
        }

        public static void RunFiscalAccVATReducedD4(IMainWindow w)
        {
            Run(w, 13246L);
        }

        public static void RunFiscalAccVATReducedD5(IMainWindow w)
        {
            Run(w, 13284L);
        }

        public static void RunFiscalAccVATReducedD7(IMainWindow w)
        {
            Run(w, 13283L);
        }

        public static void RunFiscalAccVATReducedD10(IMainWindow w)
        {
            Run(w, 13285L);
        }

        public static void RunFiscalAccVATReducedURSD(IMainWindow w)
        {
            Run(w, 13287L);
        }

        public static void RunFiscalAccVATReducedUR(IMainWindow w)
        {
            Run(w, 11781L);
        }

        /// <summary>
        /// Same pattern for another group; each method adds nothing beyond its form code.
        /// </summary>
        public static void RunFiscalAccVATAgricultural(IMainWindow w)
        {
            Run(w, 13236L);
        }

        public static void RunFiscalAccVATAgriculturalD1(IMainWindow w)
        {
            Run(w, 13240L);
        }

        public static void RunFiscalAccVATAgriculturalD2(IMainWindow w)
        {
            Run(w, 13243L);
        }

        public static void RunFiscalAccVATAgriculturalD3(IMainWindow w)
        {
            Run(w, 13277L);
        }

        public static void RunFiscalAccVATAgriculturalD4(IMainWindow w)
        {
            Run(w, 13247L);
        }

        public static void RunFiscalAccVATAgriculturalD7(IMainWindow w)
        {
            Run(w, 13278L);
        }

        public static void RunFiscalAccVATAgriculturalD5(IMainWindow w)
        {
            Run(w, 13279L);
        }

        public static void RunFiscalAccVATAgriculturalD10(IMainWindow w)
        {
            Run(w, 13280L);
        }

        public static void RunFiscalAccVATAgriculturalURSD(IMainWindow w)
        {
            Run(w, 13281L);
        }

        public static void RunFiscalAccVATAgriculturalUR(IMainWindow w)
        {
            Run(w, 11788L);
        }

        /// <summary>
        /// Same pattern for another group; the form code alone selects the declaration.
        /// </summary>
        public static void RunFiscalAccVATMilkMeat(IMainWindow w)
        {
            Run(w, 11282L);
        }

        public static void RunFiscalAccVATMilkMeatD1(IMainWindow w)
        {
            Run(w, 11287L);
        }

        public static void RunFiscalAccVATMilkMeatD2(IMainWindow w)
        {
            Run(w, 11291L);
        }

        public static void RunFiscalAccVATMilkMeatD3(IMainWindow w)
        {
            Run(w, 11295L);
        }

        public static void RunFiscalAccVATMilkMeatD7(IMainWindow w)
        {
            Run(w, 11473L);
        }

        public static void RunFiscalAccVATMilkMeatD4(IMainWindow w)
        {
            Run(w, 11472L);
        }

        public static void RunFiscalAccVATMilkMeatURSD(IMainWindow w)
        {
            Run(w, 11345L);
        }

        public static void RunFiscalAccVATMilkMeatUR(IMainWindow w)
        {
            Run(w, 11346L);
        }

        /// <summary>
        /// Same pattern for the last group; Run does all the work.
        /// </summary>
        public static void RunFiscalAccVATIndividual(IMainWindow w)
        {
            Run(w, 25273L);
        }

        public static void RunFiscalAccVATIndividualD1(IMainWindow w)
        {
            Run(w, 25274L);
        }

        public static void RunFiscalAccVATIndividualD2(IMainWindow w)
        {
            Run(w, 25275L);
        }

        public static void RunFiscalAccVATIndividualD3(IMainWindow w)
        {
            Run(w, 25281L);
        }

        public static void RunFiscalAccVATIndividualD4(IMainWindow w)
        {
            Run(w, 25280L);
        }

        public static void RunFiscalAccVATIndividualD5(IMainWindow w)
        {
            Run(w, 23853L);
        }

        public static void RunFiscalAccVATIndividualD6(IMainWindow w)
        {
            Run(w, 23854L);
        }

        public static void RunFiscalAccVATIndividualST(IMainWindow w)
        {
            Run(w, 12723L);
        }

        public static void RunFiscalAccVATIndividualACC(IMainWindow w)
        {
            Run(w, 12724L);
        }

        /// <summary>
        /// Asks the client blank-access service about the form. On refusal it shows a message box
        /// and returns false, so Run opens nothing and does not change any tab.
        /// </summary>
        private static bool CheckBlankAccess(long formcode)
        {
            bool flag = Client.BlankAccess.CheckBlankAccess(formcode, false);
            if (!flag)
            {
                MsgBox.Show("Заборонена робота з модулем, оскільки відсутній доступ до асоційованого бланку");
            }

            return flag;
        }

        /// <summary>
        /// Opens a form for the previous calendar month, using that month both as the period and as
        /// the date that selects the kind set.
        /// </summary>
        internal static void Run(IMainWindow w, long form)
        {
            if (!CheckBlankAccess(form))
            {
                return;
            }
            // Day 1 of the current month, moved back one month. Example: on any day of month 5
            // this gives day 1 of month 4. In month 1, AddMonths(-1) rolls back to month 12 of the
            // previous year.
            DateTime dateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
            Run(w, form, EPeriodType.Month, dateTime, dateTime);
        }

        /// <summary>
        /// Reuses an open tab only when the form code, period type and period date all match;
        /// otherwise it creates and links a new control. A reused tab is reopened for the period,
        /// so its document and status are read again before activation.
        /// </summary>
        internal static void Run(IMainWindow w, long form, EPeriodType perType, DateTime perDate, DateTime perDateByRstType)
        {
            UCVAT uCVAT = null;
            // A listed control may sit inside a UCVAT, so its parent chain is walked upward until
            // a UCVAT is found or the chain ends.
            foreach (UserControl tabUserControl in w.TabUserControls)
            {
                for (Control control = tabUserControl; control != null; control = control.Parent)
                {
                    if (control is UCVAT)
                    {
                        UCVAT uCVAT2 = control as UCVAT;
                        // Compares _FormCode, which the period handler may have changed, with the
                        // period stored in the loaded document rather than in the combos.
                        if (uCVAT2._FormCode == form && uCVAT2.PerType == perType && uCVAT2.PerDate == perDate)
                        {
                            uCVAT = uCVAT2;
                            break;
                        }
                    }
                }

                // Leaves the outer loop too once a match is found, so the first matching tab wins.
                if (uCVAT != null)
                {
                    break;
                }
            }

            if (uCVAT == null)
            {
                uCVAT = new UCVAT(form, perType, perDate, perDateByRstType);
                w.LinkControl(uCVAT);
            }
            else
            {
                // A reused tab reopens the document, which refreshes its send status and editor
                // before activation.
                uCVAT.ReopenDoc(perType, perDate);
            }

            w.ActivateControl(uCVAT);
        }

        /// <summary>
        /// Opens a tab for a document loaded elsewhere. It copies the form code and period,
        /// disposes the passed instance so the tab opens its own, and selects the kind set by the
        /// form's declaration start date, falling back to the period date.
        /// </summary>
        internal static void Run(ZDocumentImplData doc)
        {
            long formCode = doc.FormCode;
            EPeriodType perType = (EPeriodType)doc.FCardData.PERTYPE;
            DateTime pERDATE = doc.FCardData.PERDATE;
            DateTime? dateBegDeclarByFormCode = NaklFunction.GetDateBegDeclarByFormCode(formCode);
            // Disposed before Run, so only the tab's own instance stays open. The caller must not
            // use doc after this call; setting the parameter to null affects only the local copy.
            doc.Dispose();
            doc = null;
            Run(Client.Globals.MainWindow, formCode, perType, pERDATE, dateBegDeclarByFormCode.HasValue ? dateBegDeclarByFormCode.Value : pERDATE);
        }

        /// <summary>
        /// Lets the editor veto closing. On consent it detaches the cell handler and disposes the
        /// editor, leaving _Doc assigned. With no editor, closing is always allowed.
        /// </summary>
        public bool CloseQuery()
        {
            if (_DocEdit != null)
            {
                if (_DocEdit.CloseQuery())
                {
                    _DocEdit.OnSelectedCellChanged -= DocEdit_OnSelectedCellChanged;
                    _DocEdit.Dispose();
                    _DocEdit = null;
                    return true;
                }
                return false;
            }
            return true;
        }

        public string Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
            }
        }

        /// <summary>
        /// The first call opens the document. Each call then re-reads the send status, recomputes
        /// read-only state, refreshes the editor and rebuilds the action links. Props are refilled
        /// on every call except the first with a known form, because OpenDocument has just filled
        /// them.
        /// </summary>
        public void RefreshView()
        {
            if (_FirstRun && _DocInfo != null)
            {
                ShowItemDoc(_DocInfo);
            }
            if (_Doc != null)
            {
                // The send status can change outside this tab, so it is fetched from the reports
                // service on every refresh.
                _Doc.FDocSendStt = (DocSendStt)MELVILIAEnvironment.GetObject<IReps>().GetDocSendStt(_Doc.FCardCode);
                if (_DocEdit != null)
                {
                    // Read-only when the document is blocked, when the send status is anything but
                    // zero, or without subsystem access.
                    _DocEdit.ReadOnly = (_Doc.IsBlocked || (int)_Doc.FDocSendStt != 0 || !SubSystemAccess.IsAccess(_subSystem));
                    if (tcProps.Tabs.Exists("actions"))
                    {
                        // The actions tab stays disabled for a document found blocked when it was
                        // opened.
                        tcProps.Tabs["actions"].Enabled = !_DisableActionTab;
                    }

                    _DocEdit.RefreshView();
                    _DocEdit.RefreshDocument();
                }
                // Ensures the help-fields tab exists for templates with help fields. On later
                // runs, FillProps below removes it and recreates it again.
                CheckCreateHelpFieldsTab();
            }
            string actions = FillActions();
            if (_DocEdit != null)
            {
                _DocEdit.SetActions(actions);
            }
            // Skipped only on the first run with a known form, where OpenDocument has already
            // called FillProps.
            if (!_FirstRun || _DocInfo == null)
            {
                FillProps();
            }
            _FirstRun = false;
        }

        /// <summary>
        /// Syncs main-window menu tools with this tab. The details tool follows the current cell
        /// for ByData and ByAccounting forms and is hidden for other kinds. The dataset viewer is
        /// shown only when Client.Globals.InZvit is set, copy is always hidden, and export follows
        /// the export-to-tax permission.
        /// </summary>
        public void UpdateMenu()
        {
            ToolBase menuItemByName = Client.Globals.MainWindow.GetMenuItemByName(tsDetails.Name);
            if (menuItemByName != null && _DocInfo != null)
            {
                if (_DocInfo.ExportKind == VATExportKind.ByData || _DocInfo.ExportKind == VATExportKind.ByAccounting)
                {
                    CellInfo curCellInfo = null;
                    if (_DocEdit != null)
                    {
                        curCellInfo = _DocEdit.CurrentCellInfo;
                    }
                    SetRkWithAmountsEnabled(curCellInfo);
                }
                else
                {
                    menuItemByName.SharedProps.Visible = false;
                }
            }
            // The editor applies its own menu and operation state after the details tool has been
            // set.
            if (_DocEdit != null)
            {
                _DocEdit.UpdateMenu();
                _DocEdit.RefreshControlStateOperation();
            }
            // The dataset, copy and export tools are set even when no document is loaded.
            menuItemByName = Client.Globals.MainWindow.GetMenuItemByName("view_doc_datasets");
            if (menuItemByName != null)
            {
                menuItemByName.SharedProps.Visible = Client.Globals.InZvit;
            }
            menuItemByName = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (menuItemByName != null)
            {
                menuItemByName.SharedProps.Visible = false;
            }
            menuItemByName = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (menuItemByName != null)
            {
                menuItemByName.SharedProps.Enabled = SubSystemAccess.IsAccess(_subSystem, SettingsType.EnabledMenuExportDataToTax);
            }
        }

        /// <summary>
        /// Opens or creates the declaration for formCode and the combo period. It resolves the date
        /// that selects the kind set, ensures kind info exists, opens or creates the document,
        /// rebuilds the editor when the form or period changed, reloads from registers when the
        /// state allows, then saves once and refreshes menus, actions and props. A code of zero or
        /// less only closes the current document.
        /// </summary>
        private void OpenDocument(int formCode)
        {
            if (formCode <= 0)
            {
                CloseDocument();
                return;
            }
            Cursor = Cursors.WaitCursor;
            DateTime dateTime;
            try
            {
                // Date that selects the period-dependent kind set: the form's declaration start
                // date if known, otherwise the combo period date. If this lookup throws, the
                // document is closed and nothing is opened.
                DateTime? dateBegDeclarByFormCode = NaklFunction.GetDateBegDeclarByFormCode(formCode);
                dateTime = (dateBegDeclarByFormCode.HasValue ? dateBegDeclarByFormCode.Value : _PerCombo.PerDate);
            }
            catch
            {
                CloseDocument();
                return;
            }
            try
            {
                IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
                // Missing kind info, as after CloseDocument, is looked up in the first fixed set
                // only. The break again ends only the inner loop, so the last match in that set
                // wins.
                if (_KindInfo == null || _DocInfo == null)
                {
                    VATKindInfo[] vATS_ = VATKindInfo.VATS_01112024;
                    foreach (VATKindInfo vATKindInfo in vATS_)
                    {
                        foreach (VATDocInfo docsInfo in vATKindInfo.DocsInfo)
                        {
                            if (docsInfo.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo;
                                _DocInfo = docsInfo;
                                _Caption = docsInfo.CharCode;
                                break;
                            }
                        }
                    }
                }
                // flag is true when no declaration exists yet for this firm, form and period. It
                // then means create, and later it forces a reload without asking.
                bool flag = !objObject.IsVATDocExists(Client.Globals.CurrentFirm, formCode, _PerCombo.PerType, _PerCombo.PerDate);
                if (!flag)
                {
                    // Opens only when nothing is loaded. An instance of another form or period is
                    // replaced further down.
                    if (_Doc == null)
                    {
                        _Doc = objObject.OpenVATDoc(Client.Globals.CurrentFirm, formCode, _PerCombo.PerType, _PerCombo.PerDate);
                        if (_Doc != null && _Doc.IsBlocked)
                        {
                            MsgBox.Show(DocEdit.BlockDocMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _Doc.ReadOnly = true;
                            _DisableActionTab = true;
                        }
                        if (_Doc != null && !SubSystemAccess.IsAccess(_subSystem))
                        {
                            _Doc.ReadOnly = true;
                        }
                    }
                    // A sent document gets its signing data once, loaded without the blob. An
                    // unsent one has any stored signing data cleared.
                    if ((int)_Doc.FDocSendStt != 0)
                    {
                        if (_Doc.FDocSignData == null)
                        {
                            RepDS.DOCSIGNDataTable documentSigningDataWithoutBlob = ObjHelper.GetReps.GetDocumentSigningDataWithoutBlob(_Doc.FCardCode);
                            if (documentSigningDataWithoutBlob.Count > 0)
                            {
                                _Doc.FDocSignData = documentSigningDataWithoutBlob[0];
                            }
                        }
                    }
                    else
                    {
                        _Doc.FDocSignData = null;
                    }
                }
                // Rebuilds when creating, when nothing is loaded, or when the loaded document
                // belongs to another form, another period type, or another period day (time of day
                // is ignored).
                if (flag || _Doc == null || _Doc.FormCode != formCode || (_Doc.FCardData.PERDATE.Date != _PerCombo.PerDate.Date || _Doc.FCardData.PERTYPE != (int)_PerCombo.PerType))
                {
                    if (flag)
                    {
                        // A new declaration is created with the form code of the kind's News
                        // document, or 0 if the kind has none.
                        long DocFormCodeNews = 0L;
                        foreach (VATDocInfo docsInfo2 in _KindInfo.DocsInfo)
                        {
                            if (docsInfo2.DocType == VATDocType.News)
                            {
                                DocFormCodeNews = docsInfo2.FormCode;
                                break;
                            }
                        }
                        _Doc = objObject.CreateVATDoc(Client.Globals.CurrentFirm, formCode, _PerCombo.PerType, _PerCombo.PerDate, DocFormCodeNews);
                    }
                    else
                    {
                        _Doc = objObject.OpenVATDoc(Client.Globals.CurrentFirm, formCode, _PerCombo.PerType, _PerCombo.PerDate);
                    }
                    // Writable by default. Below, a blocked document is made read-only and sets
                    // _DisableActionTab, and missing access also makes it read-only.
                    _Doc.ReadOnly = false;
                    if (_Doc != null && _Doc.IsBlocked)
                    {
                        MsgBox.Show(DocEdit.BlockDocMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _Doc.ReadOnly = true;
                        _DisableActionTab = true;
                    }
                    if (_Doc != null && !SubSystemAccess.IsAccess(_subSystem))
                    {
                        _Doc.ReadOnly = true;
                    }
                    // Closes the old editor. This also nulls _KindInfo and _DocInfo, which the
                    // scans below fill again.
                    CloseDocument();
                    // Same search as in the constructor, with breaks that end only the inner loop.
                    // Every fixed set is scanned in order, and each later match overwrites the
                    // earlier one. Then one period set, chosen by the threshold chain on dateTime,
                    // has the last word.
                    VATKindInfo[] vATS = VATKindInfo.VATS_01112024;
                    foreach (VATKindInfo vATKindInfo3 in vATS)
                    {
                        foreach (VATDocInfo docsInfo4 in vATKindInfo3.DocsInfo)
                        {
                            if (docsInfo4.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo3;
                                _DocInfo = docsInfo4;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01082023;
                    foreach (VATKindInfo vATKindInfo4 in vATS)
                    {
                        foreach (VATDocInfo docsInfo5 in vATKindInfo4.DocsInfo)
                        {
                            if (docsInfo5.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo4;
                                _DocInfo = docsInfo5;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01052023;
                    foreach (VATKindInfo vATKindInfo5 in vATS)
                    {
                        foreach (VATDocInfo docsInfo6 in vATKindInfo5.DocsInfo)
                        {
                            if (docsInfo6.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo5;
                                _DocInfo = docsInfo6;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01032021;
                    foreach (VATKindInfo vATKindInfo6 in vATS)
                    {
                        foreach (VATDocInfo docsInfo7 in vATKindInfo6.DocsInfo)
                        {
                            if (docsInfo7.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo6;
                                _DocInfo = docsInfo7;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01012020;
                    foreach (VATKindInfo vATKindInfo7 in vATS)
                    {
                        foreach (VATDocInfo docsInfo8 in vATKindInfo7.DocsInfo)
                        {
                            if (docsInfo8.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo7;
                                _DocInfo = docsInfo8;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01062018;
                    foreach (VATKindInfo vATKindInfo8 in vATS)
                    {
                        foreach (VATDocInfo docsInfo9 in vATKindInfo8.DocsInfo)
                        {
                            if (docsInfo9.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo8;
                                _DocInfo = docsInfo9;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01032017;
                    foreach (VATKindInfo vATKindInfo9 in vATS)
                    {
                        foreach (VATDocInfo docsInfo10 in vATKindInfo9.DocsInfo)
                        {
                            if (docsInfo10.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo9;
                                _DocInfo = docsInfo10;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01082016;
                    foreach (VATKindInfo vATKindInfo10 in vATS)
                    {
                        foreach (VATDocInfo docsInfo11 in vATKindInfo10.DocsInfo)
                        {
                            if (docsInfo11.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo10;
                                _DocInfo = docsInfo11;
                                break;
                            }
                        }
                    }
                    vATS = VATKindInfo.VATS_01012016;
                    foreach (VATKindInfo vATKindInfo11 in vATS)
                    {
                        foreach (VATDocInfo docsInfo12 in vATKindInfo11.DocsInfo)
                        {
                            if (docsInfo12.FormCode == (int)_FormCode)
                            {
                                _KindInfo = vATKindInfo11;
                                _DocInfo = docsInfo12;
                                break;
                            }
                        }
                    }
                    // Only the first threshold that dateTime reaches is searched; thresholds run
                    // from highest to lowest. A date below all of them searches VATKindInfo.VATS.
                    if (dateTime >= NaklFunction.Date01022015)
                    {
                        vATS = VATKindInfo.VATS_01022015;
                        foreach (VATKindInfo vATKindInfo12 in vATS)
                        {
                            foreach (VATDocInfo docsInfo13 in vATKindInfo12.DocsInfo)
                            {
                                if (docsInfo13.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo12;
                                    _DocInfo = docsInfo13;
                                    break;
                                }
                            }
                        }
                    }
                    else if (dateTime >= NaklFunction.Date01122014)
                    {
                        vATS = VATKindInfo.VATS_01122014;
                        foreach (VATKindInfo vATKindInfo13 in vATS)
                        {
                            foreach (VATDocInfo docsInfo14 in vATKindInfo13.DocsInfo)
                            {
                                if (docsInfo14.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo13;
                                    _DocInfo = docsInfo14;
                                    break;
                                }
                            }
                        }
                    }
                    else if (dateTime >= NaklFunction.Date01012014)
                    {
                        vATS = VATKindInfo.VATS_01012014;
                        foreach (VATKindInfo vATKindInfo14 in vATS)
                        {
                            foreach (VATDocInfo docsInfo15 in vATKindInfo14.DocsInfo)
                            {
                                if (docsInfo15.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo14;
                                    _DocInfo = docsInfo15;
                                    break;
                                }
                            }
                        }
                    }
                    else if (dateTime >= NaklFunction.Date01032013)
                    {
                        vATS = VATKindInfo.VATS_01032013;
                        foreach (VATKindInfo vATKindInfo15 in vATS)
                        {
                            foreach (VATDocInfo docsInfo16 in vATKindInfo15.DocsInfo)
                            {
                                if (docsInfo16.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo15;
                                    _DocInfo = docsInfo16;
                                    break;
                                }
                            }
                        }
                    }
                    else if (dateTime >= NaklFunction.Date01032012)
                    {
                        vATS = VATKindInfo.VATS_01032012;
                        foreach (VATKindInfo vATKindInfo16 in vATS)
                        {
                            foreach (VATDocInfo docsInfo17 in vATKindInfo16.DocsInfo)
                            {
                                if (docsInfo17.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo16;
                                    _DocInfo = docsInfo17;
                                    break;
                                }
                            }
                        }
                    }
                    else if (dateTime >= NaklFunction.Date01012012)
                    {
                        vATS = VATKindInfo.VATS_01012012;
                        foreach (VATKindInfo vATKindInfo17 in vATS)
                        {
                            foreach (VATDocInfo docsInfo18 in vATKindInfo17.DocsInfo)
                            {
                                if (docsInfo18.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo17;
                                    _DocInfo = docsInfo18;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        vATS = VATKindInfo.VATS;
                        foreach (VATKindInfo vATKindInfo18 in vATS)
                        {
                            foreach (VATDocInfo docsInfo19 in vATKindInfo18.DocsInfo)
                            {
                                if (docsInfo19.FormCode == (int)_FormCode)
                                {
                                    _KindInfo = vATKindInfo18;
                                    _DocInfo = docsInfo19;
                                    break;
                                }
                            }
                        }
                    }
                    // The editor is built over the new document; CreateDocEdit also loads the
                    // amount fields and the action links.
                    CreateDocEdit(_Doc);
                }
                // Reloads only forms that are not Static, and only in the Loaded, Checked or
                // Signed states. A new declaration reloads without a prompt, while an existing one
                // is refreshed only if stale and after asking. A null description passes this
                // test, but ReloadDoc returns for it.
                VATDocInfo docInfo = _DocInfo;
                if ((docInfo == null || docInfo.ExportKind != VATExportKind.Static) && (_Doc.FDocState == DocState.Loaded || _Doc.FDocState == DocState.Checked || _Doc.FDocState == DocState.Signed))
                {
                    if (flag)
                    {
                        ReloadDoc(askReload: false, force: true);
                    }
                    else
                    {
                        ReloadDoc(askReload: true, force: false);
                    }
                }
                // Covers the path where the same form and period were already loaded but no editor
                // exists, for example after ReopenDoc closed it.
                if (_DocEdit == null)
                {
                    CreateDocEdit(_Doc);
                }
                if (_DocEdit != null)
                {
                    _DocEdit.ReadOnly = (_Doc.IsBlocked || (int)_Doc.FDocSendStt != 0 || !SubSystemAccess.IsAccess(_subSystem));
                    // Auto-calculation is turned on, and a writable document is then saved once
                    // with checking.
                    _DocEdit.AutoCalcDocument = true;
                    if (!_DocEdit.ReadOnly)
                    {
                        _DocEdit.SaveDocument(doCheck: true);
                    }
                    _DocEdit.UpdateMenu();
                    _DocEdit.RefreshControlStateOperation();
                    RefreshImages();
                }
                string actions = FillActions();
                if (_DocEdit != null)
                {
                    _DocEdit.SetActions(actions);
                }
                FillProps();
            }
            finally
            {
                // Restores the normal cursor when the second block ends, whether it finishes
                // normally or throws.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes the signature images in the editor. For a sent document they come from its
        /// journal operations; for an unsent one an empty table is passed. The table is disposed
        /// once the editor has used it.
        /// </summary>
        private void RefreshImages()
        {
            DocJournalDS.CARDJOURNALOPERDataTable cardJournal;
            if ((int)_Doc.FDocSendStt > 0)
            {
                cardJournal = ObjHelper.GetReps.GetCardJournalWithoutDataLite(_Doc.FCardCode);
            }
            else
            {
                cardJournal = new DocJournalDS.CARDJOURNALOPERDataTable();
            }
            _DocEdit.RefreshDocSignImages(cardJournal);
            cardJournal.Dispose();
            cardJournal = null;
        }

        /// <summary>
        /// Shows a wait window while the editor exports to PDF. The finally block hides it even
        /// after the early return with no editor.
        /// </summary>
        private void exportPDF_Execute(ToolBase tool)
        {
            object obj = null;
            try
            {
                obj = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocPrint);
                (obj as UserControl).Refresh();
                if (_DocEdit == null)
                {
                    return;
                }
                _DocEdit.ExportToPDF();
            }
            finally
            {
                if (obj != null)
                {
                    Client.Globals.MainWindow.HideWait(obj);
                }
            }
        }

        /// <summary>
        /// Builds a new editor over _Doc and docks it into pnlDoc. It fills the error list, sets
        /// the script global PackDclr to 1, subscribes the editor events, then loads the amount
        /// fields and the action links. Callers delete any previous editor first; OpenDocument does
        /// this through CloseDocument.
        /// </summary>
        private void CreateDocEdit(ZDocumentImplData doc)
        {
            VATEditParams docEditParams = new VATEditParams();
            // Turns on auto-calculation in the document instance before the editor is constructed
            // over it.
            _Doc.GetDocumentInstance().AutoCalcEnabled = true;
            _DocEdit = new UCDocEdit2(_Doc, Client.Globals.MainWindow.MainWindowWidth, focus: true, docEditParams, null, new Padding(24, 24, 24, 24), (SubSystems)4097, DocOpenMode.Edit, true);
            _DocEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _DocEdit.Parent = pnlDoc.ClientArea;
            _DocEdit.Dock = DockStyle.Fill;
            _DocEdit.BringToFront();
            // The error list is rebuilt from scratch. Stored error entries are added, each with a
            // new GUID key and the entry in Tag. Without stored entries, one status line says
            // either that errors are absent (clear status) or that the document has not been
            // verified.
            lwErrors.Items.Clear();
            if (_Doc != null)
            {
                if (_Doc.ErrorInfo != null)
                {
                    lwErrors.BeginUpdate();
                    try
                    {
                        foreach (ErorrInfoImpl item in _Doc.ErrorInfo)
                        {
                            lwErrors.Items.Add(Guid.NewGuid().ToString("N"), item).Tag = item;
                        }
                    }
                    finally
                    {
                        lwErrors.EndUpdate();
                    }
                }
                else if (_DocEdit.Doc.FStatus == DocStatus.DOC_CLEAR)
                {
                    lwErrors.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.ErrorsAbsent);
                }
                else
                {
                    lwErrors.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.NoVerify);
                }
            }
            if (_DocEdit.VisualDoc != null)
            {
                // PackDclr is set to 1 in the script globals, and added when missing, so the
                // document scripts can read it.
                if (((Document)_DocEdit.VisualDoc).Script.GlobalVarList != null)
                {
                    if (((Document)_DocEdit.VisualDoc).Script.GlobalVarList.ContainsKey("PackDclr"))
                    {
                        ((Document)_DocEdit.VisualDoc).Script.GlobalVarList["PackDclr"] = 1;
                    }
                    else
                    {
                        ((Document)_DocEdit.VisualDoc).Script.GlobalVarList.Add("PackDclr", 1);
                    }
                }
                // Handlers are attached only when a visual document exists; DeleteDocEdit removes
                // all five.
                _DocEdit.OnSelectedCellChanged += DocEdit_OnSelectedCellChanged;
                _DocEdit.OnDocFieldChanged += DocEdit_OnDocFieldChanged;
                _DocEdit.OnClearErrorList += DocEdit_OnClearErrorList;
                _DocEdit.OnAddRangeErrorInfo += DocEdit_OnAddRangeErrorInfo;
                _DocEdit.OnUpdateErrorInfoView += DocEdit_OnUpdateErrorInfoView;
            }
            // Loads the amount field list and sets the details tool for the current cell before
            // the report is rebuilt.
            CheckRkWithAmounts();
            _DocEdit.RebuildReport();
            string actions = FillActions();
            _DocEdit.SetActions(actions);
        }

        /// <summary>
        /// Detaches all editor events and disposes the editor. When
        /// ResourceLifeTimeManager.IsNetRealization is set, IsBlocked is updated from whether the
        /// document's resource still exists. The help positions and amount fields are cleared, so
        /// the next editor loads them fresh.
        /// </summary>
        private void DeleteDocEdit()
        {
            if (_DocEdit != null)
            {
                _DocEdit.OnSelectedCellChanged -= DocEdit_OnSelectedCellChanged;
                _DocEdit.OnDocFieldChanged -= DocEdit_OnDocFieldChanged;
                _DocEdit.OnClearErrorList -= DocEdit_OnClearErrorList;
                _DocEdit.OnAddRangeErrorInfo -= DocEdit_OnAddRangeErrorInfo;
                _DocEdit.OnUpdateErrorInfoView -= DocEdit_OnUpdateErrorInfoView;
                _DocEdit.Dispose();
                _DocEdit = null;
            }
            // IsBlocked is recomputed here, so a later open sees whether the resource still
            // exists.
            if (_Doc != null && ResourceLifeTimeManager.IsNetRealization)
            {
                _Doc.IsBlocked = ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(_Doc.DocResourceID);
            }
            _FieldHelpPos.Clear();
            ResetRkWithAmounts();
        }

        /// <summary>
        /// Opens the register filter for a cell. Table number: empty or MAIN gives 0, TABn gives n
        /// (TAB3 gives 3, TABx gives 0), and anything else gives 0. For ByAccounting forms the
        /// field is A2 and the caption names the counterparty from the row's TABn_A2 column.
        /// Otherwise the field is the upper-cased cell name and the caption is its property
        /// description.
        /// </summary>
        private void ShowVATAmounts(CellInfo ci)
        {
            if (ci != null && ci.FieldName != null)
            {
                PropertyInfo propertyInfo;
                if (_DocEdit != null && _DocEdit.VisualDoc != null)
                {
                    propertyInfo = ((Document)_DocEdit.VisualDoc).GetPropertyInfo(ci.FieldName);
                }
                else
                {
                    propertyInfo = null;
                }
                int num;
                if (string.IsNullOrEmpty(ci.TableName) || string.Compare(ci.TableName, "MAIN", ignoreCase: true) == 0)
                {
                    num = 0;
                }
                else if (ci.TableName.StartsWith("TAB"))
                {
                    // A suffix that is not a number falls back to table 0.
                    if (!int.TryParse(ci.TableName.Substring(3), out num))
                    {
                        num = 0;
                    }
                }
                else
                {
                    num = 0;
                }
                string filedName;
                string strName;
                if (_DocInfo != null && _DocInfo.ExportKind == VATExportKind.ByAccounting)
                {
                    filedName = "A2";
                    // Counterparty value from the same row. Null or DBNull becomes empty text, so
                    // the caption is never null.
                    object obj = _Doc.GetDocumentInstance().GetTableField(ci.TableName, ci.Line, "TAB" + num.ToString() + "_A2", false);
                    if (obj == null || obj == DBNull.Value)
                    {
                        obj = string.Empty;
                    }
                    strName = string.Concat("Контрагент: ", obj);
                }
                else
                {
                    filedName = ci.FieldName.ToUpper();
                    strName = ((propertyInfo == null) ? string.Empty : propertyInfo.Description);
                }
                UCDocNaklRstMain5.RunFilter(Client.Globals.MainWindow, GetCurRstType(), _PerCombo.PerType, _PerCombo.PerDate, _Doc.FCardCode, filedName, num, ci.Line + ((num != 0) ? 1 : 0), strName);
            }
        }

        /// <summary>
        /// Asks the fiscal-accounting service which fields of this card have amounts, then updates
        /// the details tool for the current cell.
        /// </summary>
        private void CheckRkWithAmounts()
        {
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            _RkWithAmounts = objObject.GetDocRkWithAmounts(_Doc.FCardCode);
            CellInfo curCellInfo;
            if (_DocEdit != null)
            {
                curCellInfo = _DocEdit.CurrentCellInfo;
            }
            else
            {
                curCellInfo = null;
            }
            SetRkWithAmountsEnabled(curCellInfo);
        }

        /// <summary>
        /// Drops the list and disables the details tool. DeleteDocEdit calls it, so a new editor
        /// starts with nothing enabled.
        /// </summary>
        private void ResetRkWithAmounts()
        {
            _RkWithAmounts = null;
            ToolBase menuItemByName = Client.Globals.MainWindow.GetMenuItemByName(tsDetails.Name);
            if (menuItemByName != null)
            {
                menuItemByName.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the tool without a cell, a field name, kind info, the amount list, or a ByData
        /// or ByAccounting form. Otherwise the tool is shown. ByAccounting enables it in any table
        /// except MAIN, and ByData only when the upper-cased field name is in the list. Example: a
        /// ByData form with list [FLD1] enables it for cell fld1.
        /// </summary>
        private void SetRkWithAmountsEnabled(CellInfo ci)
        {
            ToolBase menuItemByName = Client.Globals.MainWindow.GetMenuItemByName(tsDetails.Name);
            if (menuItemByName != null)
            {
                if (ci == null || _KindInfo == null || _RkWithAmounts == null || ci == null || string.IsNullOrEmpty(ci.FieldName) || (_DocInfo.ExportKind != VATExportKind.ByData && _DocInfo.ExportKind != VATExportKind.ByAccounting))
                {
                    menuItemByName.SharedProps.Enabled = false;
                    return;
                }
                // Visibility is set here and in UpdateMenu; the disabling branch above leaves
                // visibility as it was.
                menuItemByName.SharedProps.Visible = true;
                if (_DocInfo.ExportKind == VATExportKind.ByAccounting)
                {
                    menuItemByName.SharedProps.Enabled = (ci.TableName != "MAIN");
                    return;
                }
                menuItemByName.SharedProps.Enabled = (_RkWithAmounts != null && _RkWithAmounts.IndexOf(ci.FieldName.ToUpper()) >= 0);
            }
        }

        /// <summary>
        /// Field paint handlers that set a fixed colour: green for foreground here, indigo for
        /// background below.
        /// </summary>
        private void VisualDoc_ForeFieldPaint(object sender, DocumentReportFieldPaintEventArgs args)
        {
            args.Color = Color.Green;
        }

        private void VisualDoc_BackFieldPaint(object sender, DocumentReportFieldPaintEventArgs args)
        {
            args.Color = Color.Indigo;
        }

        /// <summary>
        /// Updates the details tool first. Then, for templates with help fields and an existing
        /// help tab, it loads help for the field. Positions are loaded once, and if the stored
        /// position yields no data, they are reloaded and read again. The bytes are decoded as
        /// UTF-8 RTF into the tab's first control when it is a visible TextControl; load errors are
        /// ignored.
        /// </summary>
        private void DocEdit_OnSelectedCellChanged(CellInfo ci)
        {
            SetRkWithAmountsEnabled(ci);
            if (_DocEdit != null && _DocEdit.Doc != null && _DocEdit.Doc.FTmpl.ExistsHelpFields)
            {
                FindCustomTabComponent("helpfields", out UltraTab tab);
                if (tab != null)
                {
                    if (_FieldHelpPos.Count == 0)
                    {
                        _FieldHelpPos = ObjHelper.GetReps.GetHelpFieldsPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE);
                    }
                    byte[] array = null;
                    if (ci.FieldName != null && _FieldHelpPos.ContainsKey(ci.FieldName))
                    {
                        array = ObjHelper.GetReps.GetDataHelpFieldsFromPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[ci.FieldName]);
                        // A missing result suggests outdated positions, so the whole map is
                        // fetched again before the retry.
                        if (array == null)
                        {
                            _FieldHelpPos.Clear();
                            _FieldHelpPos = ObjHelper.GetReps.GetHelpFieldsPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE);
                            array = ObjHelper.GetReps.GetDataHelpFieldsFromPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[ci.FieldName]);
                        }
                    }
                    // The control is cleared even when the field has no help, so text from the
                    // previous field never stays.
                    if (tab.TabPage.Controls[0] is TextControl textControl)
                    {
                        textControl.Clear();
                        textControl.Text = string.Empty;
                        if (array != null && textControl.Visible)
                        {
                            try
                            {
                                // The handle is created on demand before Load, for a control that
                                // has not been shown yet.
                                if (!textControl.Created)
                                {
                                    textControl.CreateControl();
                                }
                                textControl.Load(Encoding.UTF8.GetString(array, 0, array.Length), StringStreamType.RichTextFormat);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any field edit requests save confirmation and clears the auto-create bit. FillActions
        /// then treats the document as hand-edited and may offer the recalculate link.
        /// </summary>
        private void DocEdit_OnDocFieldChanged(object sender, DocFieldChangedEventArgs e)
        {
            _Doc.AskBeforeSave = true;
            SetAutoCreateDocFlag(enable: false);
            UpdateMenu();
        }

        private void DocEdit_OnClearErrorList()
        {
            lwErrors.Items.Clear();
        }

        /// <summary>
        /// Appends errors. Each item gets a new GUID key and holds its entry in Tag for
        /// lwErrors_ItemActivated. Errors are red, warnings green, and other message types keep the
        /// default colour.
        /// </summary>
        private void DocEdit_OnAddRangeErrorInfo(ErorrInfo[] ci, UCDocEdit2.MessType messType)
        {
            lwErrors.BeginUpdate();
            try
            {
                foreach (ErorrInfo e in ci)
                {
                    UltraListViewItem ultraListViewItem = lwErrors.Items.Add(Guid.NewGuid().ToString("N"), e);
                    ultraListViewItem.Tag = e;
                    if (messType == UCDocEdit2.MessType.Error)
                    {
                        ultraListViewItem.Appearance.ForeColor = Color.Red;
                    }
                    if (messType == UCDocEdit2.MessType.Warning)
                    {
                        ultraListViewItem.Appearance.ForeColor = Color.Green;
                    }
                }
            }
            finally
            {
                lwErrors.EndUpdate();
            }
        }

        /// <summary>
        /// After a check, if the list has entries, the panel is expanded and the errors tab
        /// selected. With no entries a status line is added, and for a clear status a message box
        /// also reports that errors are absent.
        /// </summary>
        private void DocEdit_OnUpdateErrorInfoView(bool callFromSave)
        {
            if (lwErrors.Items.Count > 0)
            {
                ShowProps();
                ((UltraTabControlBase)tcProps).SelectedTab = tcProps.Tabs["errors"];
                ((UltraTabControlBase)tcProps).ActiveTab = tcProps.Tabs["errors"];
            }
            else if (_DocEdit.Doc.FStatus == DocStatus.DOC_CLEAR)
            {
                lwErrors.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.ErrorsAbsent);
                MsgBox.Show(DocEdit.ErrorsAbsent, MessageBoxIcon.Asterisk);
            }
            else
            {
                lwErrors.Items.Add(Guid.NewGuid().ToString("N"), DocEdit.NoVerify);
            }
        }

        /// <summary>
        /// Clears the kind and form description, gives the editor a chance to save through
        /// CloseQuery, then disposes it. _Doc stays assigned, so IsVATDoc remains true.
        /// </summary>
        private void CloseDocument()
        {
            _KindInfo = null;
            _DocInfo = null;
            if (_DocEdit != null && _Doc != null)
            {
                _DocEdit.CloseQuery();
            }
            DeleteDocEdit();
        }

        private void ShowItemDoc(VATDocInfo di)
        {
            if (di == null)
            {
                CloseDocument();
            }
            else
            {
                OpenDocument(di.FormCode);
            }
        }

        /// <summary>
        /// Collapses the panel to the tab header only, by setting its height to the tab control
        /// height minus the page height. Example: a 200-pixel panel with a 178-pixel page area
        /// keeps 22 pixels. The selection is cleared, so no tab appears active.
        /// </summary>
        private void HideProps()
        {
            if (_PropsVisible)
            {
                _PropsHeight = pnlProps.ClientSize.Height;
                pnlProps.ClientSize = new Size(pnlProps.ClientSize.Width, tcProps.Height - tcProps.TabPageSize.Height);
                panel2.Width = panel2.Parent.ClientSize.Width / 2;
                spProps.Visible = false;
                _PropsVisible = false;
                ((UltraTabControlBase)tcProps).SelectedTab = null;
                ((UltraTabControlBase)tcProps).ActiveTab = null;
            }
        }

        /// <summary>
        /// Restores the saved height and shows the splitter. For a blocked document it selects the
        /// props tab, because the actions tab is disabled there. The enumerator loop is a plain
        /// search by the key props.
        /// </summary>
        private void ShowProps()
        {
            if (!_PropsVisible)
            {
                pnlProps.ClientSize = new Size(pnlProps.ClientSize.Width, _PropsHeight);
                panel2.Width = panel2.Parent.ClientSize.Width / 2;
                spProps.Visible = true;
                _PropsVisible = true;
                if (_DisableActionTab)
                {
                    UltraTab ultraTab = null;
                    string key = "props";
                    if (!string.IsNullOrEmpty(key))
                    {
                        UltraTabsCollection.TabEnumerator enumerator = ((UltraTabControlBase)tcProps).Tabs.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                UltraTab current = enumerator.Current;
                                if (current.Key == key)
                                {
                                    ultraTab = current;
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            (enumerator as IDisposable)?.Dispose();
                        }
                    }
                    if (ultraTab != null)
                    {
                        ((UltraTabControlBase)tcProps).SelectedTab = ultraTab;
                        ultraTab.Active = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the active tab's content to a file the user picks. An .rtf name saves the rich
        /// text box directly; any other extension renders to PDF through a TextControl, which is
        /// disposed afterwards. The proposed name comes from the journal operation of the active
        /// tab. Save errors are shown in a message box.
        /// </summary>
        private void ExportProps()
        {
            bool rtfFormatfalse = true;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                try
                {
                    saveFileDialog.FileName = GetFileNameProto();
                    saveFileDialog.Filter = "Word|*.rtf|PDF|*.pdf";
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK && saveFileDialog.FileName.Length > 0)
                    {
                        // The extension is compared upper-cased, so .rtf and .RTF both choose RTF;
                        // every other extension, including one typed by hand, is saved as PDF.
                        rtfFormatfalse = ((Path.GetExtension(saveFileDialog.FileName).ToUpper() != ".RTF") ? false : true);
                        // Nothing is saved when the active tab has no content that GetContentRich
                        // can build.
                        if (!GetContentRich(false, rtfFormatfalse, out var rtfRet, out var txTextRet) || (rtfRet == null && txTextRet == null))
                        {
                            return;
                        }
                        try
                        {
                            if (rtfFormatfalse)
                            {
                                rtfRet.SaveFile(saveFileDialog.FileName);
                            }
                            else
                            {
                                txTextRet.Save(saveFileDialog.FileName, StreamType.AdobePDF);
                                txTextRet.Dispose();
                                txTextRet = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (txTextRet != null)
                            {
                                txTextRet.Dispose();
                            }
                            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                finally
                {
                    (saveFileDialog as IDisposable)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Proposes a file name from the journal record of the active tab's operation. It is empty
        /// when the tab has no operation data or the journal returns no record.
        /// </summary>
        private string GetFileNameProto()
        {
            string result = "";
            GalsaRixPropDataOper galsaRixPropDataOper = ((UltraTabControlBase)tcProps).ActiveTab.Tag as GalsaRixPropDataOper;
            if (galsaRixPropDataOper == null)
            {
                return result;
            }
            DocJournalDS.CARDJOURNALOPERDataTable cardJournalByCode = ObjHelper.GetReps.GetCardJournalByCode(galsaRixPropDataOper.OpCode);
            if (cardJournalByCode.Count != 0)
            {
                result = cardJournalByCode[0]["FILENAME"].ToString();
                // Strips the last four characters, meant for a three-letter extension and its dot.
                // Example: report.xml becomes report.
                result = result.Remove(result.Length - 4);
            }
            return result;
        }

        /// <summary>
        /// Depth-first search of a tab page for a list view and a rich text box. A later match
        /// overwrites an earlier one, and matched controls are not searched inside.
        /// </summary>
        private void GetTabContents(Control parent, ref ProtoTabContents tabContents)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is UltraListView)
                {
                    tabContents.ListView = (UltraListView)(object)control;
                }
                else if (control is RichTextBox)
                {
                    tabContents.RichText = (RichTextBox)(object)control;
                }
                else
                {
                    GetTabContents(control, ref tabContents);
                }
            }
        }

        /// <summary>
        /// Builds content for the active tab from its tag kind. Props and errors become plain text
        /// with a heading and the document name; operations give the message text after the Text
        /// line; notes give the tab's rich text box. Returns false without an active tab, without a
        /// property-data tag, or without a props list. When RTF is not wanted, the content is moved
        /// into a new TextControl and rtfRet is set to null.
        /// </summary>
        private bool GetContentRich(bool forPrint, bool rtfFormat, out RichTextBox rtfRet, out TextControl txTextRet)
        {
            rtfRet = null;
            txTextRet = null;
            if (((UltraTabControlBase)tcProps).ActiveTab == null)
            {
                return false;
            }
            GalsaRixPropData galsaRixPropData = ((UltraTabControlBase)tcProps).ActiveTab.Tag as GalsaRixPropData;
            if (galsaRixPropData == null)
            {
                return false;
            }
            if (galsaRixPropData.Kind == DocPropKind.Props)
            {
                ProtoTabContents tabContents = new ProtoTabContents();
                GetTabContents(((UltraTabControlBase)tcProps).ActiveTab.TabPage, ref tabContents);
                if (tabContents.ListView == null)
                {
                    return false;
                }
                rtfRet = new RichTextBox();
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Властивості документа\n");
                stringBuilder.Append(_DocEdit.Doc.FDocumentName);
                stringBuilder.Append("\n\n");
                UltraListViewItemsCollection.UltraListViewItemEnumerator enumerator = tabContents.ListView.Items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        UltraListViewItem current = enumerator.Current;
                        PropItemInfo propItemInfo = current.Tag as PropItemInfo;
                        stringBuilder.Append(current.Text);
                        if (propItemInfo != null)
                        {
                            stringBuilder.Append("  ");
                            stringBuilder.Append(propItemInfo.Value);
                        }
                        stringBuilder.Append("\n");
                    }
                }
                finally
                {
                    (enumerator as IDisposable)?.Dispose();
                }
                rtfRet.Clear();
                rtfRet.AppendText(stringBuilder.ToString());
            }
            else if (galsaRixPropData.Kind == DocPropKind.Errors)
            {
                rtfRet = new RichTextBox();
                StringBuilder stringBuilder2 = new StringBuilder();
                stringBuilder2.Append("Протокол перевірки документа\n");
                stringBuilder2.Append(_DocEdit.Doc.FDocumentName);
                stringBuilder2.Append("\n\n");
                UltraListViewItemsCollection.UltraListViewItemEnumerator itemEnumerator = lwErrors.Items.GetEnumerator();
                try
                {
                    while (itemEnumerator.MoveNext())
                    {
                        UltraListViewItem item = itemEnumerator.Current;
                        stringBuilder2.Append(item.Text);
                        stringBuilder2.Append(Environment.NewLine);
                    }
                }
                finally
                {
                    (itemEnumerator as IDisposable)?.Dispose();
                }
                rtfRet.Clear();
                rtfRet.AppendText(stringBuilder2.ToString());
            }
            else if (galsaRixPropData.Kind == DocPropKind.Operation)
            {
                ProtoTabContents tabContents2 = new ProtoTabContents();
                GetTabContents(((UltraTabControlBase)tcProps).ActiveTab.TabPage, ref tabContents2);
                ProtoTabData protoTabData = ((UltraTabControlBase)tcProps).ActiveTab.Tag as ProtoTabData;
                // Version marker: the Ukrainian word for version, then one or more number groups
                // each followed by a dot, then a final number, as in "версія 2.10". The copied
                // text ends at the first matching line.
                Regex regex = new Regex("версія (?:\\d{1,}\\.)+\\d{1,}");
                // Trimming applies unless the tag is ProtoTabData with a finished operation; such
                // tabs keep their whole rich text.
                if (protoTabData == null || protoTabData.ItemData.Status != DocSendStt.FINISHOPERATION)
                {
                    int num = 0;
                    string[] lines = tabContents2.RichText.Lines;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i] == "Текст:")
                        {
                            num = i;
                            break;
                        }
                    }
                    // num stays 0 both when no Text line exists and when it is the first line; the
                    // whole rich text is then used.
                    if (num > 0)
                    {
                        rtfRet = new RichTextBox();
                        // Copies the lines that follow the marker, skipping blank lines. It stops
                        // before a line starting with the additional-block resource text, or right
                        // after the first line that matches the version pattern.
                        int j = num + 1;
                        for (; j < lines.Length; j++)
                        {
                            if (lines[j].Trim().Length == 0)
                            {
                                continue;
                            }
                            if (lines[j].StartsWith(Resources.DocKvtAddBlock))
                            {
                                break;
                            }
                            rtfRet.AppendText(lines[j]);
                            rtfRet.AppendText(Environment.NewLine);
                            if (regex.IsMatch(lines[j]))
                            {
                                break;
                            }
                        }
                    }
                }
                // Falls back to the page's own rich text box when nothing was extracted.
                if (rtfRet == null)
                {
                    rtfRet = tabContents2.RichText;
                }
            }
            else if (galsaRixPropData.Kind == DocPropKind.Notes)
            {
                RichTextBox richTextBox = null;
                IEnumerator controlEnumerator = ((UltraTabControlBase)tcProps).ActiveTab.TabPage.Controls.GetEnumerator();
                try
                {
                    while (controlEnumerator.MoveNext())
                    {
                        richTextBox = ((Control)controlEnumerator.Current as RichTextBox);
                        if (richTextBox != null)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    (controlEnumerator as IDisposable)?.Dispose();
                }
                rtfRet = richTextBox;
            }
            // For PDF, the whole box is selected so its RTF can be read and loaded into a new
            // TextControl. Layout is suspended meanwhile, and the selection is cleared afterwards.
            if (!rtfFormat && txTextRet == null)
            {
                txTextRet = new TextControl();
                txTextRet.CreateControl();
                string text = null;
                try
                {
                    rtfRet.SuspendLayout();
                    rtfRet.SelectionStart = 0;
                    rtfRet.SelectionLength = rtfRet.TextLength;
                    text = rtfRet.SelectedRtf;
                    rtfRet.DeselectAll();
                    txTextRet.Load(text, StringStreamType.RichTextFormat);
                }
                finally
                {
                    rtfRet.ResumeLayout();
                }
                rtfRet = null;
            }
            return true;
        }

        /// <summary>
        /// Prints the active tab's content. With rtfFormat true, GetContentRich never builds a
        /// TextControl, so only rtfRet reaches the printer.
        /// </summary>
        private void PrintProps()
        {
            if (GetContentRich(true, true, out var rtfRet, out var txTextRet) && (rtfRet != null || txTextRet != null))
            {
                using (DogPrint dogPrint = new DogPrint(rtfRet))
                {
                    dogPrint.Print();
                }
            }
        }

        /// <summary>
        /// Refills the declaration from register data when forced or when the service reports it is
        /// no longer actual, for forms other than Static. With askReload, the user is asked unless
        /// the auto-create bit is set; answering no leaves the document as it was. After refilling,
        /// the bit is set, save confirmation is requested and the document is marked actual.
        /// </summary>
        private void ReloadDoc(bool askReload, bool force)
        {
            if (_Doc == null || _DocEdit == null)
            {
                return;
            }
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            if ((force || !objObject.IsVATDocActual(_Doc.FCardCode)) && !(_DocInfo == null || _DocInfo.ExportKind == VATExportKind.Static))
            {
                NaklGalsaRixType galsaRixType = GetCurRstType();
                if (!(askReload && !GetAutoCreateDocFlag() && MsgBox.Show(FiscalAccRes.ReloadQRY, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                {
                    // Dispatches by export kind; kinds without a case refill nothing but still get
                    // the bit and the actual mark below.
                    switch (_DocInfo.ExportKind)
                    {
                        case VATExportKind.ByData:
                            ReloadMainDoc(galsaRixType);
                            break;
                        case VATExportKind.EditData1:
                            ReloadDod1(galsaRixType);
                            break;
                        case VATExportKind.ByAccounting:
                            ReloadDod5(galsaRixType);
                            break;
                        case VATExportKind.EditData7:
                            ReloadDod6(galsaRixType);
                            break;
                        case VATExportKind.EditData10:
                            ReloadDod8(galsaRixType);
                            break;
                    }
                    if (_DocInfo.ExportKind != VATExportKind.Static)
                    {
                        SetAutoCreateDocFlag(enable: true);
                        _Doc.AskBeforeSave = true;
                        objObject.MarkVATDocActual(_Doc.FCardCode);
                    }
                    UpdateMenu();
                }
            }
        }

        /// <summary>
        /// Closes the tab. It is queued with BeginInvoke, so the close runs after the reload method
        /// that queued it has returned.
        /// </summary>
        private static void CloseThis(object o, EventArgs e)
        {
            Client.Globals.MainWindow.CloseControl((UserControl)o);
        }

        /// <summary>
        /// Refills a ByData declaration. It finds the register card for the period, clears and
        /// saves the editor's document, and runs VATReports.LoadDcl on a worker thread while the UI
        /// keeps pumping messages. It then reopens the document, adds rows to empty tables,
        /// recalculates the scripts, stores the doc_flags attribute as NewFlags, saves, and
        /// rebuilds the editor.
        /// </summary>
        private void ReloadMainDoc(NaklGalsaRixType naklRstType)
        {
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            long cardcodeByPeriodAndNaklType = MELVILIAEnvironment.GetObject<INakl>().GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)naklRstType, Client.Globals.IsCurrFirmJur);
            _DocEdit.ClearDocument(rebuild: false);
            _DocEdit.SaveDocument(true);
            bool flag = true;
            // With no register card and with subsystem access, the user decides: no closes the
            // tab, and yes skips loading and keeps the cleared document. Without access, the load
            // still runs, with card code 0.
            if (cardcodeByPeriodAndNaklType == 0 && SubSystemAccess.IsAccess(_subSystem))
            {
                if (MsgBox.Show(FiscalAccRes.RNNAbsent, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    this.BeginInvoke(new EventHandler(CloseThis), this);
                    return;
                }
                flag = false;
            }
            long fCardCode = _Doc.FCardCode;
            if (flag)
            {
                object obj = Client.Globals.MainWindow.ShowWait(FiscalAccRes.WaitLoadValues);
                try
                {
                    VATReports.LoadDclParams loadDclParams = new VATReports.LoadDclParams();
                    Thread thread = new Thread(VATReports.LoadDcl);
                    loadDclParams.FAIntf = objObject;
                    loadDclParams.DocCardCode = fCardCode;
                    loadDclParams.RstCardCode = cardcodeByPeriodAndNaklType;
                    loadDclParams.PerDate = _PerCombo.PerDate;
                    loadDclParams.PerType = _PerCombo.PerType;
                    loadDclParams.RstType = naklRstType;
                    thread.Start(loadDclParams);
                    // Waits in 100 ms steps and pumps the message loop so the wait window keeps
                    // painting. Other UI events can also run during the load.
                    while (!thread.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    Client.Globals.MainWindow.HideWait(obj);
                }
            }
            IReps objObject2 = MELVILIAEnvironment.GetObject<IReps>();
            DocAttributes docAttributes = new DocAttributes();
            objObject2.CloseDocument(fCardCode);
            _Doc = objObject2.OpenDocument(fCardCode, forDataEdit: true, docAttributes);
            _Doc.ReadOnly = false;
            AddEmptyRecToEmtyTables(_Doc);
            VisualDocument visualDocument = _Doc.GetDocumentInstance();
            visualDocument.AutoCalcEnabled = true;
            visualDocument.Script.isScriptAllow = true;
            visualDocument.Script.CalculateDocument();
            string attribute = visualDocument.GetAttribute("doc_flags");
            if (attribute == null || !int.TryParse(attribute, out var result))
            {
                // 4096 is the bit GetAutoCreateDocFlag tests, so a missing or non-numeric
                // attribute marks the document as auto-created.
                result = 4096;
            }
            _Doc.NewFlags = result;
            _Doc.SaveDocument(objObject2);
            DeleteDocEdit();
            CreateDocEdit(_Doc);
        }

        /// <summary>
        /// Refills an EditData1 form through VATReports.LoadDod1. The worker fills
        /// loadDocParams.DocData, which replaces _Doc when set. IsFull is true only for the Regular
        /// and RefundUsingCEC kinds. The error message, if any, is shown after the wait window
        /// closes.
        /// </summary>
        private void ReloadDod1(NaklGalsaRixType naklRstType)
        {
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            long cardcodeByPeriodAndNaklType = MELVILIAEnvironment.GetObject<INakl>().GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)naklRstType, Client.Globals.IsCurrFirmJur);
            _DocEdit.ClearDocument(rebuild: false);
            _DocEdit.SaveDocument(doCheck: false);
            bool flag = true;
            // Unlike ReloadMainDoc, this prompt appears regardless of subsystem access.
            if (cardcodeByPeriodAndNaklType == 0)
            {
                if (MsgBox.Show(FiscalAccRes.RNNAbsent, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    this.BeginInvoke(new EventHandler(CloseThis), this);
                    return;
                }
                flag = false;
            }
            long fCardCode = _Doc.FCardCode;
            if (flag)
            {
                object obj = Client.Globals.MainWindow.ShowWait(FiscalAccRes.WaitLoadValues);
                VATReports.LoadDocParams loadDocParams = new VATReports.LoadDocParams();
                try
                {
                    // LoadDod1 rethrows a failed fill; it is shown below, as a throw on this thread
                    // would end the client.
                    Thread thread = new Thread(p =>
                    {
                        try { VATReports.LoadDod1(p); }
                        catch (Exception ex) { loadDocParams.DocData = null; loadDocParams.ErrMsg = ex.Message; }
                    });
                    // The document is closed in the reports service before the worker loads it.
                    IReps objObject2 = MELVILIAEnvironment.GetObject<IReps>();
                    loadDocParams.DocCardCode = _Doc.FCardCode;
                    objObject2.CloseDocument(loadDocParams.DocCardCode);
                    loadDocParams.RstCardCode = cardcodeByPeriodAndNaklType;
                    loadDocParams.RstType = naklRstType;
                    loadDocParams.PerType = _PerCombo.PerType;
                    loadDocParams.PerDate = _PerCombo.PerDate;
                    loadDocParams.IsFull = (_KindInfo.Kind == VATKind.Regular || _KindInfo.Kind == VATKind.RefundUsingCEC);
                    thread.Start(loadDocParams);
                    while (!thread.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    Client.Globals.MainWindow.HideWait(obj);
                }
                // No data and no message: nothing is shown, and the previous _Doc object is kept.
                if (loadDocParams.DocData == null)
                {
                    if (!string.IsNullOrEmpty(loadDocParams.ErrMsg))
                    {
                        MsgBox.Show(loadDocParams.ErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    _Doc = loadDocParams.DocData;
                }
            }
            // Runs on both outcomes, so the editor is always rebuilt, over either the loaded or
            // the previous document.
            _Doc.ReadOnly = false;
            AddEmptyRecToEmtyTables(_Doc);
            DeleteDocEdit();
            CreateDocEdit(_Doc);
        }

        private void ReloadDod5(NaklGalsaRixType naklRstType)
        {
        }

        /// <summary>
        /// Same sequence as ReloadDod1 for EditData7 forms, with VATReports.LoadDod6 on the worker.
        /// A failure there is caught in the lambda and reported through ErrMsg instead of escaping
        /// the thread.
        /// </summary>
        private void ReloadDod6(NaklGalsaRixType naklRstType)
        {
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            long cardcodeByPeriodAndNaklType = MELVILIAEnvironment.GetObject<INakl>().GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)naklRstType, Client.Globals.IsCurrFirmJur);
            _DocEdit.ClearDocument(rebuild: false);
            _DocEdit.SaveDocument(doCheck: false);
            bool flag = true;
            if (cardcodeByPeriodAndNaklType == 0)
            {
                if (MsgBox.Show(FiscalAccRes.RNNAbsent, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    this.BeginInvoke(new EventHandler(CloseThis), this);
                    return;
                }
                flag = false;
            }
            long fCardCode = _Doc.FCardCode;
            if (flag)
            {
                object obj = Client.Globals.MainWindow.ShowWait(FiscalAccRes.WaitLoadValues);
                VATReports.LoadDocParams loadDocParams = new VATReports.LoadDocParams();
                try
                {
                    Thread thread = new Thread(p =>
                    {
                        try { VATReports.LoadDod6(p); }
                        catch (Exception ex) { loadDocParams.DocData = null; loadDocParams.ErrMsg = ex.Message; }
                    });
                    IReps objObject2 = MELVILIAEnvironment.GetObject<IReps>();
                    loadDocParams.DocCardCode = _Doc.FCardCode;
                    objObject2.CloseDocument(loadDocParams.DocCardCode);
                    loadDocParams.RstCardCode = cardcodeByPeriodAndNaklType;
                    loadDocParams.RstType = naklRstType;
                    loadDocParams.PerType = _PerCombo.PerType;
                    loadDocParams.PerDate = _PerCombo.PerDate;
                    loadDocParams.IsFull = (_KindInfo.Kind == VATKind.Regular || _KindInfo.Kind == VATKind.RefundUsingCEC);
                    thread.Start(loadDocParams);
                    while (!thread.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    Client.Globals.MainWindow.HideWait(obj);
                }
                if (loadDocParams.DocData == null)
                {
                    if (!string.IsNullOrEmpty(loadDocParams.ErrMsg))
                    {
                        MsgBox.Show(loadDocParams.ErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    _Doc = loadDocParams.DocData;
                }
            }
            _Doc.ReadOnly = false;
            AddEmptyRecToEmtyTables(_Doc);
            DeleteDocEdit();
            CreateDocEdit(_Doc);
        }

        /// <summary>
        /// Same sequence for EditData10 forms, with VATReports.LoadDod8 on the worker; its failure
        /// also comes back through ErrMsg.
        /// </summary>
        private void ReloadDod8(NaklGalsaRixType naklRstType)
        {
            IFiscalAcc objObject = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            long cardcodeByPeriodAndNaklType = MELVILIAEnvironment.GetObject<INakl>().GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)naklRstType, Client.Globals.IsCurrFirmJur);
            _DocEdit.ClearDocument(rebuild: false);
            _DocEdit.SaveDocument(doCheck: false);
            bool flag = true;
            if (cardcodeByPeriodAndNaklType == 0)
            {
                if (MsgBox.Show(FiscalAccRes.RNNAbsent, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    this.BeginInvoke(new EventHandler(CloseThis), this);
                    return;
                }
                flag = false;
            }
            long fCardCode = _Doc.FCardCode;
            if (flag)
            {
                object obj = Client.Globals.MainWindow.ShowWait(FiscalAccRes.WaitLoadValues);
                VATReports.LoadDocParams loadDocParams = new VATReports.LoadDocParams();
                try
                {
                    Thread thread = new Thread(p =>
                    {
                        try { VATReports.LoadDod8(p); }
                        catch (Exception ex) { loadDocParams.DocData = null; loadDocParams.ErrMsg = ex.Message; }
                    });
                    IReps objObject2 = MELVILIAEnvironment.GetObject<IReps>();
                    loadDocParams.DocCardCode = _Doc.FCardCode;
                    objObject2.CloseDocument(loadDocParams.DocCardCode);
                    loadDocParams.RstCardCode = cardcodeByPeriodAndNaklType;
                    loadDocParams.RstType = naklRstType;
                    loadDocParams.PerType = _PerCombo.PerType;
                    loadDocParams.PerDate = _PerCombo.PerDate;
                    loadDocParams.IsFull = (_KindInfo.Kind == VATKind.Regular || _KindInfo.Kind == VATKind.RefundUsingCEC);
                    thread.Start(loadDocParams);
                    while (!thread.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally
                {
                    Client.Globals.MainWindow.HideWait(obj);
                }
                if (loadDocParams.DocData == null)
                {
                    if (!string.IsNullOrEmpty(loadDocParams.ErrMsg))
                    {
                        MsgBox.Show(loadDocParams.ErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    _Doc = loadDocParams.DocData;
                }
            }
            _Doc.ReadOnly = false;
            AddEmptyRecToEmtyTables(_Doc);
            DeleteDocEdit();
            CreateDocEdit(_Doc);
        }

        /// <summary>
        /// Runs the editor's document check when an editor exists.
        /// </summary>
        private void CheckDoc()
        {
            if (_DocEdit != null)
            {
                _DocEdit.CheckDocument(true);
            }
        }

        /// <summary>
        /// Chooses the register type from kind and period. RD forms use the RVOD group. Other forms
        /// are tested from the newest threshold down to the ZVIT, RST, RST3 and RST_O groups. The
        /// RST3 test needs month 3 or later, so earlier months in its year range fall to RST_O.
        /// Without kind info, or for an unmatched kind, CN_VAT_ZVIT_MAIN is returned.
        /// </summary>
        private NaklGalsaRixType GetCurRstType()
        {
            if (_KindInfo != null)
            {
                if (IsRVODDoc)
                {
                    switch (_KindInfo.Kind)
                    {
                        case VATKind.Regular:
                            return NaklGalsaRixType.CN_VAT_RVOD_MAIN;
                        case VATKind.Reduced:
                            return NaklGalsaRixType.CN_VAT_RVOD_REDUCED;
                        case VATKind.Agricultural:
                            return NaklGalsaRixType.CN_VAT_RVOD_AGR;
                        case VATKind.MilkMeat:
                            return NaklGalsaRixType.CN_VAT_RVOD_MM;
                        case VATKind.Individual:
                            return NaklGalsaRixType.CN_VAT_RVOD_IND;
                    }
                }
                else if (PerDate >= NaklFunction.Date01122014)
                {
                    switch (_KindInfo.Kind)
                    {
                        case VATKind.Regular:
                            return NaklGalsaRixType.CN_VAT_ZVIT_MAIN;
                        case VATKind.Reduced:
                            return NaklGalsaRixType.CN_VAT_ZVIT_REDUCED;
                        case VATKind.Agricultural:
                            return NaklGalsaRixType.CN_VAT_ZVIT_AGR;
                        case VATKind.MilkMeat:
                            return NaklGalsaRixType.CN_VAT_ZVIT_MM;
                        case VATKind.Individual:
                            return NaklGalsaRixType.CN_VAT_ZVIT_IND;
                    }
                }
                else if (PerDate.Year >= 2014)
                {
                    switch (_KindInfo.Kind)
                    {
                        case VATKind.Regular:
                            return NaklGalsaRixType.CN_VAT_RST_MAIN;
                        case VATKind.Reduced:
                            return NaklGalsaRixType.CN_VAT_RST_REDUCED;
                        case VATKind.Agricultural:
                            return NaklGalsaRixType.CN_VAT_RST_AGR;
                        case VATKind.MilkMeat:
                            return NaklGalsaRixType.CN_VAT_RST_MM;
                        case VATKind.Individual:
                            return NaklGalsaRixType.CN_VAT_RST_IND;
                    }
                }
                else if (PerDate.Year >= 2013 && PerDate.Month >= 3)
                {
                    switch (_KindInfo.Kind)
                    {
                        case VATKind.Regular:
                            return NaklGalsaRixType.CN_VAT_RST3_MAIN;
                        case VATKind.Reduced:
                            return NaklGalsaRixType.CN_VAT_RST3_REDUCED;
                        case VATKind.Agricultural:
                            return NaklGalsaRixType.CN_VAT_RST3_AGR;
                        case VATKind.MilkMeat:
                            return NaklGalsaRixType.CN_VAT_RST3_MM;
                        case VATKind.Individual:
                            return NaklGalsaRixType.CN_VAT_RST3_IND;
                    }
                }
                else
                {
                    switch (_KindInfo.Kind)
                    {
                        case VATKind.Regular:
                            return NaklGalsaRixType.CN_VAT_RST_O_MAIN;
                        case VATKind.Reduced:
                            return NaklGalsaRixType.CN_VAT_RST_O_REDUCED;
                        case VATKind.Agricultural:
                            return NaklGalsaRixType.CN_VAT_RST_O_AGR;
                        case VATKind.MilkMeat:
                            return NaklGalsaRixType.CN_VAT_RST_O_MM;
                        case VATKind.Individual:
                            return NaklGalsaRixType.CN_VAT_RST_O_IND;
                    }
                }
            }
            return NaklGalsaRixType.CN_VAT_ZVIT_MAIN;
        }

        /// <summary>
        /// Builds two texts, the state for lblState and the action links for lblAction, and returns
        /// the links for the editor. With no saved card, only the new-document title, Check and,
        /// with media access, MakeReports appear. Saved documents get links based on send status,
        /// document status, sign and send permissions, hand-edit state and scripts.
        /// </summary>
        private string FillActions()
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            if (_Doc == null || _Doc.FCardCode == 0L)
            {
                stringBuilder.Append(DocEditAction.TitleNew);
                stringBuilder2.Append(DocEditAction.DOT);
                stringBuilder2.Append(DocEditAction.Check);
                if (SubSystemAccess.IsAccess(_subSystem, SettingsType.InOutMediaAccess))
                {
                    stringBuilder2.Append(DocEditAction.BR);
                    stringBuilder2.Append(DocEditAction.DOT);
                    stringBuilder2.Append(DocEditAction.MakeReports);
                }
            }
            else
            {
                IReps objObject = MELVILIAEnvironment.GetObject<IReps>();
                IFiscalAcc objObject2 = MELVILIAEnvironment.GetObject<IFiscalAcc>();
                int docStatuses = objObject.GetDocStatus(_Doc.FCardCode);
                bool flag = false;
                // Operation mask and subsystem values are passed to the helper as given. strStatus
                // receives the helper's actionsCaption output and is used only as the fallback
                // state text.
                EnableOperations eOp = (EnableOperations)61;
                RepDS.CARDRow fCardData = _Doc.FCardData;
                string strActionNext;
                string strStatus;
                string strAction;
                DocPropsHelper.SetDefaultActionLabels(cardCode: _Doc.FCardCode, 
															 formCode: Convert.ToInt64(_Doc.FormCode), 
                                                             sendStt: _Doc.FDocSendStt, 
                                                             docStatus: (DocStatus)docStatuses, 
                                                             enableOp: eOp, 
                                                             readOnly: _Doc.ReadOnly, 
                                                             hasAdditionalScripts: false, 
                                                             isFSSMainForm: false, 
                                                             allowSendWithError: false, 
                                                             emailable: (_Doc.FTmpl.FTmplData.EMAILABLE != 0), 
                                                             inTrash: (fCardData.INTRASH > 0), 
                                                             idRepCode: fCardData.IsIDREPCODENull() ? 0 : fCardData.IDREPCODE, 
                                                             moveType: fCardData.MOVETYPE, 
                                                             isDocument: false, 
                                                             forOpenedDoc: false, 
                                                             docStateName: out strActionNext, 
                                                             actionsCaption: out strStatus, 
                                                             actionNames: out strAction,
                                                             (SubSystems)4097);
                DocSendStt docSendStt = _Doc.FDocSendStt;
                // Send status zero means unsent. Only then does the document status choose the
                // title and check link.
                if ((int)docSendStt == 0)
                {
                    switch (docStatuses)
                    {
                        // Statuses 1 and 5 both show the new-document title.
                        case 1:
                        case 5:
                            stringBuilder.Append(DocEditAction.TitleNew);
                            stringBuilder2.Append(DocEditAction.DOT);
                            stringBuilder2.Append(DocEditAction.Check);
                            if (SubSystemAccess.IsAccess(_subSystem, SettingsType.InOutMediaAccess))
                            {
                                stringBuilder2.Append(DocEditAction.BR);
                                stringBuilder2.Append(DocEditAction.DOT);
                                stringBuilder2.Append(DocEditAction.MakeReports);
                            }
                            flag = true;
                            break;
                        case 4:
                            stringBuilder.Append(DocEditAction.TitleImported);
                            stringBuilder2.Append(DocEditAction.DOT);
                            stringBuilder2.Append(DocEditAction.Check);
                            if (SubSystemAccess.IsAccess(_subSystem, SettingsType.InOutMediaAccess))
                            {
                                stringBuilder2.Append(DocEditAction.BR);
                                stringBuilder2.Append(DocEditAction.DOT);
                                stringBuilder2.Append(DocEditAction.MakeReports);
                            }
                            flag = true;
                            break;
                        case 2:
                            stringBuilder.Append(DocEditAction.TitleChecked);
                            stringBuilder2.Append(DocEditAction.DOT);
                            stringBuilder2.Append(DocEditAction.CheckedCheck);
                            if (SubSystemAccess.IsAccess(_subSystem, SettingsType.InOutMediaAccess))
                            {
                                stringBuilder2.Append(DocEditAction.BR);
                                stringBuilder2.Append(DocEditAction.DOT);
                                stringBuilder2.Append(DocEditAction.MakeReports);
                            }
                            flag = true;
                            break;
                        case 3:
                            stringBuilder.Append(DocEditAction.TitleError);
                            stringBuilder2.Append(DocEditAction.DOT);
                            stringBuilder2.Append(DocEditAction.ErrorCheck);
                            if (SubSystemAccess.IsAccess(_subSystem, SettingsType.InOutMediaAccess))
                            {
                                stringBuilder2.Append(DocEditAction.BR);
                                stringBuilder2.Append(DocEditAction.DOT);
                                stringBuilder2.Append(DocEditAction.MakeReports);
                            }
                            flag = true;
                            break;
                    }
                }
                else if (((int)docSendStt >= 1 && (int)docSendStt <= 3) || (int)docSendStt == 12)
                {
                    // Sent statuses 1 to 3 and 12 offer the Edit link, with access, to return the
                    // document to editing.
                    if (SubSystemAccess.IsAccess(_subSystem))
                    {
                        stringBuilder2.Append(DocEditAction.DOT);
                        stringBuilder2.Append(DocEditAction.Edit);
                    }
                }
                if (objObject2.CanSignAnyVATDoc(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, (EPeriodType)_Doc.FCardData.PERTYPE, _Doc.FCardData.PERDATE) && SubSystemAccess.IsAccess(_subSystem, SettingsType.SigningDocs))
                {
                    stringBuilder2.Append(DocEditAction.BR);
                    stringBuilder2.Append(DocEditAction.DOT);
                    stringBuilder2.Append(DocEditAction.SingDocs);
                }
                if (objObject2.CanSendAnyVATDoc(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, (EPeriodType)_Doc.FCardData.PERTYPE, _Doc.FCardData.PERDATE) && SubSystemAccess.IsAccess(_subSystem, SettingsType.SigningDocs))
                {
                    stringBuilder2.Append(DocEditAction.BR);
                    stringBuilder2.Append(DocEditAction.DOT);
                    stringBuilder2.Append(DocEditAction.SendDocs);
                }
                // flag is true only for an unsent document with one of the listed statuses. With
                // the auto-create bit cleared, a non-static form is shown as hand-edited and
                // offered a recalculation.
                if (flag && _DocInfo != null && _DocInfo.ExportKind != VATExportKind.Static && !GetAutoCreateDocFlag())
                {
                    stringBuilder.Append(DocEditAction.BR);
                    stringBuilder.Append(FiscalAccRes.HandEdited);
                    if (SubSystemAccess.IsAccess(_subSystem))
                    {
                        stringBuilder2.Append(DocEditAction.BR);
                        stringBuilder2.Append(DocEditAction.DOT);
                        stringBuilder2.Append(FiscalAccRes.RecalDoc);
                    }
                }
                if (_DocEdit != null && _DocEdit.ScriptsMenu != null && _DocEdit.ScriptsMenu.MenuItems.Count > 0)
                {
                    stringBuilder2.Append(DocEditAction.BR);
                    stringBuilder2.Append(DocEditAction.DOT);
                    stringBuilder2.Append(DocEditAction.RunScript);
                    stringBuilder2.Append(DocEditAction.BR);
                }
                // Any other status leaves the state empty, so the helper's caption is shown
                // instead.
                if (stringBuilder.Length == 0)
                {
                    stringBuilder.Append(strStatus);
                }
            }
            ((UltraFormattedTextEditorBase)lblState).Value = stringBuilder.ToString();
            ((UltraFormattedTextEditorBase)lblAction).Value = stringBuilder2.ToString();
            return stringBuilder2.ToString();
        }

        /// <summary>
        /// Prefers the flags in the editor's visual document, then the card flags, then 0.
        /// </summary>
        private int GetDocFlags()
        {
            int result;
            if (_DocEdit != null)
            {
                result = _DocEdit.FlagsFromVisualDoc();
            }
            else if (_Doc != null && _Doc.FCardData != null)
            {
                result = _Doc.FCardData.FLAGS;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Writes flags to the editor or else to the card, always sets NewFlags, then rebuilds the
        /// action links and menus.
        /// </summary>
        private void SetDocFlags(int newFlags)
        {
            if (_DocEdit != null)
            {
                _DocEdit.FlagsToVisualDoc((DocFlags)newFlags);
            }
            else if (_Doc != null && _Doc.FCardData != null)
            {
                _Doc.FCardData.FLAGS = newFlags;
            }
            _Doc.NewFlags = newFlags;
            string actions = FillActions();
            if (_DocEdit != null)
            {
                _DocEdit.SetActions(actions);
            }
            UpdateMenu();
        }

        /// <summary>
        /// Auto-create bit 4096: set after a register reload and cleared by any field edit.
        /// </summary>
        private bool GetAutoCreateDocFlag()
        {
            return (GetDocFlags() & 4096) != 0;
        }

        private void SetAutoCreateDocFlag(bool enable)
        {
            int num = GetDocFlags();
            if (enable)
            {
                num |= 4096;
            }
            else
            {
                // -4097 is the bitwise complement of 4096, so only that bit is cleared. Example:
                // flags 4097 become 1.
                num &= -4097;
            }
            SetDocFlags(num);
        }

        /// <summary>
        /// Adds one blank row to each empty table and accepts it so it is not a pending change.
        /// Only when a row was added is the dataset written back and the scripts recalculated.
        /// </summary>
        private static void AddEmptyRecToEmtyTables(ZDocumentImplData docData)
        {
            DataSet documentDS = docData.GetDocumentDS();
            bool flag = false;
            foreach (DataTable table in documentDS.Tables)
            {
                if (table.Rows.Count == 0)
                {
                    DataRow row = table.NewRow();
                    table.Rows.Add(row);
                    table.AcceptChanges();
                    flag = true;
                }
            }
            if (flag)
            {
                docData.SetDocumentDS(documentDS);
                VisualDocument visualDocument = docData.GetDocumentInstance();
                visualDocument.Script.isScriptAllow = true;
                visualDocument.AutoCalcEnabled = true;
                visualDocument.Script.CalculateDocument();
            }
        }

        /// <summary>
        /// Keeps the normal image in Tag and swaps images on mouse enter and leave. Nothing is
        /// wired if any argument is null, and Tag must stay free for this purpose.
        /// </summary>
        private void EnableHoverImageSwap(ToolStripButton btn, System.Drawing.Image normalImg, System.Drawing.Image hoverImg)
        {
            if (btn == null || normalImg == null || hoverImg == null)
            {
                return;
            }
            btn.Tag = normalImg;
            btn.MouseEnter += delegate
            {
                btn.Image = hoverImg;
            };
            btn.MouseLeave += delegate
            {
                btn.Image = (System.Drawing.Image)btn.Tag;
            };
        }

        /// <summary>
        /// Walks from the clicked element up through its parents. A click on an enabled tab item or
        /// tab button expands the panel; clicks elsewhere change nothing.
        /// </summary>
        private void tcProps_MouseClick(object sender, MouseEventArgs e)
        {
            for (UIElement element = tcProps.UIElement.ElementFromPoint(e.Location); element != null; element = element.Parent)
            {
                TabItemButtonUIElement buttonElement = element as TabItemButtonUIElement;
                TabItemUIElement tabElement = element as TabItemUIElement;
                ITabItem tabItem = null;
                if (buttonElement != null)
                {
                    tabItem = buttonElement.TabItem;
                }
                else if (tabElement != null)
                {
                    tabItem = tabElement.TabItem;
                }
                if (tabItem != null && element.Enabled)
                {
                    ShowProps();
                    return;
                }
            }
        }

        /// <summary>
        /// Props toolbar commands: close collapses the panel, export saves and print prints the
        /// active tab's content.
        /// </summary>
        private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "close")
            {
                HideProps();
            }
            else if (e.Tool.Key == "export")
            {
                ExportProps();
            }
            else if (e.Tool.Key == "print")
            {
                PrintProps();
            }
        }

        /// <summary>
        /// Handles both combos. It maps the tab's form to the same kind and document type for the
        /// new period. If such a form exists, it closes the current document and opens that form;
        /// otherwise it reports that and resets the combos to the loaded document's period.
        /// </summary>
        private void tsPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh != 0)
            {
                return;
            }
            VATDocType docType = VATKindInfo.GetDocTypeByFormCode(_FormCode);
            VATKind kind = VATKindInfo.GetVATKindByFormCode(_FormCode);
            int formCode = VATKindInfo.GetFormCodeVATDocByPerDateAndDocType(_PerCombo.PerDate, kind, docType);
            if (formCode > 0)
            {
                CloseDocument();
                _FormCode = formCode;
                OpenDocument((int)_FormCode);
            }
            else
            {
                MsgBox.Show(FiscalAccRes.NoVATDocInPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Lock raised so the combo reset does not re-enter this handler.
                _LockRefresh++;
                _PerCombo.ReInitCombos(PerDate, PerType);
                Client.Globals.MainWindow.MergeMenu(this);
            }
            // Set to zero rather than decremented, which also drops the increment made above.
            _LockRefresh = 0;
        }

        private void tsDetails_Click(object sender, EventArgs e)
        {
            if (_DocEdit != null)
            {
                ShowVATAmounts(_DocEdit.CurrentCellInfo);
            }
        }

        /// <summary>
        /// Dispatches action links by LinkRef. MakeReports, SignDocs and SendDocs find the register
        /// card for the period and call VATReports, then re-read the send status and refresh.
        /// RecalVATDoc forces a reload without asking, and Check runs the document check. Edit
        /// clears signing and resets the status for the card and its packet. RunScript shows the
        /// script menu at the pointer.
        /// </summary>
        private void lblAction_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            if (e.LinkRef == "MakeReports")
            {
                INakl nakl = MELVILIAEnvironment.GetObject<INakl>();
                NaklGalsaRixType rstType = GetCurRstType();
                long rstCardCode = nakl.GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)rstType, Client.Globals.IsCurrFirmJur, false);
                VATReports.MakeReports(_DocInfo.FormCode, _PerCombo.PerType, _PerCombo.PerDate, rstCardCode, rstType, null, false);
                IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                _Doc.FDocSendStt = (DocSendStt)reps.GetDocSendStt(_Doc.FCardCode);
                if (_DocEdit != null)
                {
                    _DocEdit.ReadOnly = (_Doc.IsBlocked || (int)_Doc.FDocSendStt != 0 || !SubSystemAccess.IsAccess(_subSystem));
                    _DocEdit.RefreshDocument();
                }
                FillProps();
                string actions = FillActions();
                if (_DocEdit != null)
                {
                    _DocEdit.SetActions(actions);
                }
            }
            else if (e.LinkRef == "RecalVATDoc")
            {
                ReloadDoc(askReload: false, force: true);
            }
            else if (e.LinkRef == "Check")
            {
                CheckDoc();
            }
            else if (e.LinkRef == "SignDocs")
            {
                INakl nakl = MELVILIAEnvironment.GetObject<INakl>();
                NaklGalsaRixType rstType = GetCurRstType();
                long rstCardCode = nakl.GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)rstType, Client.Globals.IsCurrFirmJur, false);
                VATReports.SignReports(_DocInfo.FormCode, _PerCombo.PerType, _PerCombo.PerDate, rstCardCode, rstType);
                if (_DocEdit != null)
                {
                    IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                    _Doc.FDocSendStt = (DocSendStt)reps.GetDocSendStt(_Doc.FCardCode);
                    // After signing, read-only state here depends only on the send status.
                    _DocEdit.ReadOnly = (int)_Doc.FDocSendStt != 0;
                    _DocEdit.RefreshDocument();
                    FillProps();
                    string actions = FillActions();
                    _DocEdit.SetActions(actions);
                }
            }
            else if (e.LinkRef == "SendDocs")
            {
                INakl nakl = MELVILIAEnvironment.GetObject<INakl>();
                NaklGalsaRixType rstType = GetCurRstType();
                long rstCardCode = nakl.GetCardcodeByPeriodAndNaklType(_PerCombo.PerDate, (int)_PerCombo.PerType, Client.Globals.CurrentFirm, (int)rstType, Client.Globals.IsCurrFirmJur, false);
                VATReports.SendReports(_DocInfo.FormCode, _PerCombo.PerType, _PerCombo.PerDate, rstCardCode, rstType);
                IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                _Doc.FDocSendStt = (DocSendStt)reps.GetDocSendStt(_Doc.FCardCode);
                if (_DocEdit != null)
                {
                    _DocEdit.ReadOnly = (int)_Doc.FDocSendStt != 0;
                    _DocEdit.RefreshDocument();
                }
                FillProps();
                string actions = FillActions();
                if (_DocEdit != null)
                {
                    _DocEdit.SetActions(actions);
                }
            }
            else if (e.LinkRef == "Edit")
            {
                if (_Doc != null)
                {
                    IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                    // default(DocSendStt) is the zero status, which the rest of this class treats
                    // as unsent and editable.
                    DocSendStt newSendStt = default(DocSendStt);
                    List<long> cardCodes = new List<long>();
                    cardCodes.Add(_Doc.FCardCode);
                    // The other form cards of the same packet are reset as well, so the whole
                    // packet returns to editing.
                    List<long> packetCardCodes = reps.GetCardcodesPacketFormWithoutCurrent(_Doc.FCardCode);
                    if (packetCardCodes != null)
                    {
                        cardCodes.AddRange(packetCardCodes);
                    }
                    foreach (long cardCode in cardCodes)
                    {
                        // Journal signatures are deleted only when a registry entry was removed;
                        // the zero status is saved for every card either way.
                        if (reps.DeleteFromDocSigningReestr(null, cardCode))
                        {
                            reps.DeleteFromCardJournalAllSign(cardCode);
                        }
                        reps.SaveDocSTT(cardCode, (int)newSendStt);
                    }
                    _Doc.FDocSendStt = newSendStt;
                    if (_DocEdit != null)
                    {
                        RefreshImages();
                        _DocEdit.ReadOnly = false;
                        _DocEdit.RefreshDocument();
                    }
                    FillProps();
                    string actions = FillActions();
                    if (_DocEdit != null)
                    {
                        _DocEdit.SetActions(actions);
                    }
                }
            }
            else if (e.LinkRef == DocActions.RunScript.ToString() && _DocEdit != null)
            {
                _DocEdit.ScriptsMenu.Show(_DocEdit, _DocEdit.PointToClient(Cursor.Position));
            }
            // Stops the label from following the link itself.
            e.OpenLink = false;
        }

        /// <summary>
        /// With access, saves through SaveCurDoc, asking first if an edit or reload requested
        /// confirmation.
        /// </summary>
        private void save_Execute(ToolBase tb)
        {
            if (SubSystemAccess.IsAccess(_subSystem))
            {
                SaveCurDoc(_Doc.AskBeforeSave);
            }
        }

        private void find_Execute(ToolBase tool)
        {
            if (_DocEdit != null)
            {
                _DocEdit.Find();
            }
        }

        private void print_Execute(ToolBase tool)
        {
            if (_DocEdit != null && SubSystemAccess.IsAccess(_subSystem, SettingsType.EnabledMenuPrint))
            {
                _DocEdit.PrintDocument();
            }
        }

        /// <summary>
        /// Copies the toggle state of the tool into the editor's auto-calculation.
        /// </summary>
        private void autocalc_doc_Execute(ToolBase tool)
        {
            StateButtonTool stateButtonTool = tool as StateButtonTool;
            if (_DocEdit != null && stateButtonTool != null)
            {
                _DocEdit.AutoCalcDocument = stateButtonTool.Checked;
            }
        }

        private void check_doc_Execute(ToolBase tool)
        {
            CheckDoc();
        }

        private void recalc_doc_Execute(ToolBase tool)
        {
            if (_DocEdit != null && SubSystemAccess.IsAccess(_subSystem))
            {
                _DocEdit.CalcDocument();
            }
        }

        /// <summary>
        /// Posts the editor's pending data before the system fields are refreshed.
        /// </summary>
        private void refresh_sysfld_Execute(ToolBase tool)
        {
            if (_DocEdit != null && SubSystemAccess.IsAccess(_subSystem))
            {
                _DocEdit.PostDocumentData();
                _DocEdit.RefreshSysFields(true);
            }
        }

        private void view_doc_datasets_Execute(ToolBase tool)
        {
            if (_DocEdit != null && _DocEdit.Doc != null)
            {
                _DocEdit.Doc.vDocumentDS = null;
                using (EvreTix.Doc.FormViewDocDatasets formViewDocDatasets = new EvreTix.Doc.FormViewDocDatasets(_DocEdit.Doc.GetDocumentDS()))
                {
                    formViewDocDatasets.ShowDialog(this);
                }
            }
        }

        private void vbscript_edit_Execute(ToolBase tool)
        {
            if (_Doc != null && SubSystemAccess.IsAccess(_subSystem))
            {
                EvreTix.Doc.FormVBScriptEditor.RunVBScriptEditor(_Doc);
            }
        }

        private void show_blank_Execute(ToolBase tool)
        {
            if (_Doc != null)
            {
                UCBlankView.Run(Client.Globals.MainWindow, _Doc.FormCode);
            }
        }

        private void eform_Execute(ToolBase tool)
        {
            if (_DocEdit != null)
            {
                _DocEdit.eform_Execute(tool);
            }
        }

        private void export_Execute(ToolBase tool)
        {
            if (_DocEdit != null && SubSystemAccess.IsAccess(_subSystem, SettingsType.EnabledMenuExportDataToTax))
            {
                _DocEdit.ExportDocument();
            }
        }

        private void del_Execute(ToolBase tool)
        {
            if (_DocEdit != null && SubSystemAccess.IsAccess(_subSystem))
            {
                _DocEdit.del_Execute(tool);
            }
        }

        /// <summary>
        /// Moves the editor to the activated error. Selection is then drawn in light gray with the
        /// item's own text colour, so red and green entries keep their colour when selected.
        /// </summary>
        private void lwErrors_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            ErorrInfo errorInfo = e.Item.Tag as ErorrInfo;
            if (errorInfo != null && _DocEdit != null)
            {
                _DocEdit.SelecterErrorChanged(errorInfo);
            }
            UltraListView listView = sender as UltraListView;
            if (listView != null)
            {
                listView.UseAppStyling = false;
                listView.ItemSettings.HideSelection = false;
                listView.ItemSettings.SelectedAppearance.BackColor = Color.LightGray;
                listView.ItemSettings.ActiveAppearance.BackColor = Color.LightGray;
                listView.ItemSettings.SelectedAppearance.ForeColor = e.Item.Appearance.ForeColor;
                listView.ItemSettings.ActiveAppearance.ForeColor = e.Item.Appearance.ForeColor;
            }
        }

        /// <summary>
        /// Reopens the loaded form for a new period. It turns off the save prompt, closes the
        /// editor, resets the combos and the matching main-window combo tools under lock, refreshes
        /// the status from the server and opens again. Does nothing if no document has ever been
        /// loaded.
        /// </summary>
        public void ReopenDoc(EPeriodType perType, DateTime perDate)
        {
            if (_Doc != null)
            {
                // Read before CloseDocument, because the reopen goes by this code and not by
                // _FormCode.
                int formCode = _Doc.FormCode;
                _Doc.AskBeforeSave = false;
                CloseDocument();
                // Lock held while combos and tool indexes are set, so the period handler does not
                // open a document in between.
                _LockRefresh++;
                _PerCombo.InitCombos(perDate, perType, tsPeriod, tsYear, false, 0, null);
                ComboBoxTool comboBoxTool = Client.Globals.MainWindow.GetComboBoxToolByName(tsPeriod.Name);
                if (comboBoxTool != null)
                {
                    comboBoxTool.SelectedIndex = tsPeriod.SelectedIndex;
                }
                comboBoxTool = Client.Globals.MainWindow.GetComboBoxToolByName(tsYear.Name);
                if (comboBoxTool != null)
                {
                    comboBoxTool.SelectedIndex = tsYear.SelectedIndex;
                }
                _LockRefresh--;
                // Status is refreshed on the old instance, so OpenDocument sees the current send
                // state if it keeps that instance.
                if (ObjHelper.GetReps.GetDocStatuses(_Doc.FCardCode, out int sendStt, out int status))
                {
                    _Doc.FStatus = (DocStatus)status;
                    _Doc.FDocSendStt = (DocSendStt)sendStt;
                }
                OpenDocument(formCode);
                // OpenDocument builds the editor only on some paths; this makes sure one exists.
                if (_DocEdit == null)
                {
                    CreateDocEdit(_Doc);
                }
            }
        }

        /// <summary>
        /// Moves focus into the editor, flushes the notes box, and saves only when the editor
        /// reports changes. askBeforeSave applies to this save only, and the flag is set back to
        /// false afterwards.
        /// </summary>
        public void SaveCurDoc(bool askBeforeSave)
        {
            if (_DocEdit != null)
            {
                _DocEdit.SetFocus();
            }
            // If the notes box still has focus, its Leave handler is run by hand so the note
            // reaches the document before saving.
            if (rtNotesText.Focused)
            {
                rtNotesText_Leave(rtNotesText, null);
            }
            if (_Doc != null && _DocEdit != null && _DocEdit.DocumentChanged)
            {
                _Doc.AskBeforeSave = askBeforeSave;
                _DocEdit.SaveDocument(true, true);
                _Doc.AskBeforeSave = false;
                UpdateMenu();
            }
        }

        /// <summary>
        /// Rebuilds the property tabs. Form info comes from the service, or from the template if
        /// the service has none. It loads the document props and operations for the current user,
        /// reloads the tabs, fills lwProps and the notes box, and recreates the help tab. Without a
        /// document only lwProps is cleared; if no prop info is returned it stops.
        /// </summary>
        private void FillProps()
        {
            if (_Doc == null)
            {
                lwProps.Items.Clear();
                return;
            }
            FormInfo formInfo = new FormInfo();
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            if (!reps.GetFormInfo((long)_Doc.FTmpl.FTmplData.CODE, (EPeriodType)_Doc.FCardData.PERTYPE, _Doc.FCardData.PERDATE, out formInfo, out DateTime? formDateEnd))
            {
                formInfo.Code = (long)_Doc.FTmpl.FTmplData.CODE;
                formInfo.CharCode = _Doc.FTmpl.FTmplData.CHARCODE;
                formInfo.Name = _Doc.FTmpl.FTmplData.NAME;
            }
            RstDocPropInfo rstDocPropInfo = reps.GetRstDocPropInfo(_Doc.FCardCode, (int)Client.Globals.UserID);
            if (rstDocPropInfo == null)
            {
                return;
            }
            // The help tab is removed before the helper reloads the tabs and is recreated by
            // CheckCreateHelpFieldsTab at the end.
            int helpFieldsIndex = tcProps.Tabs.IndexOf("helpfields");
            if (helpFieldsIndex >= 0)
            {
                tcProps.Tabs.RemoveAt(helpFieldsIndex);
            }
            GalsaRixHelper.LoadPropsTabs(tcProps, tbMgrProps, (EPeriodType)_Doc.FCardData.PERTYPE, _Doc.FCardData.PERDATE, formInfo, rstDocPropInfo.CardTable, rstDocPropInfo.OperTable, true, true, true, true, ZFormPartSubSys.All);
            // Tabs[1] is taken by position as the props tab, matching the designer order.
            GalsaRixHelper.ReloadPropsTab(tcProps.Tabs[1], lwProps, ZFormPartSubSys.None);
            int commentIndex = tcProps.Tabs.IndexOf("comment");
            if (commentIndex >= 0)
            {
                GalsaRixHelper.ReloadNotesTab(tcProps.Tabs[commentIndex], rtNotesText);
            }
            CheckCreateHelpFieldsTab();
        }

        /// <summary>
        /// Export and print are disabled on the actions and help tabs. The errors tab copies the
        /// list text into rtPropsText. An operation tab shows its journal data in the page's rich
        /// text box, creating one if the page has none.
        /// </summary>
        private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            rtPropsText.Text = string.Empty;
            if (e.Tab.Key == "actions" || e.Tab.Key == "helpfields")
            {
                tbMgrProps.Tools["export"].SharedProps.Enabled = false;
                tbMgrProps.Tools["print"].SharedProps.Enabled = false;
                return;
            }
            tbMgrProps.Tools["export"].SharedProps.Enabled = true;
            tbMgrProps.Tools["print"].SharedProps.Enabled = true;
            if (e.Tab.Key == "errors")
            {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (UltraListViewItem item in lwErrors.Items)
                {
                    stringBuilder.Append(item.Text);
                    stringBuilder.Append("\r\n");
                }
                rtPropsText.Text = stringBuilder.ToString();
                return;
            }
            GalsaRixPropDataOper galsaRixPropDataOper = e.Tab.Tag as GalsaRixPropDataOper;
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            if (galsaRixPropDataOper == null || galsaRixPropDataOper.OpRow == null)
            {
                return;
            }
            // Journal data is fetched on first view, and the change is accepted so the row does
            // not count as modified.
            if (galsaRixPropDataOper.OpRow.IsDATAFILENull())
            {
                galsaRixPropDataOper.OpRow.DATAFILE = reps.GetCardJournalData(galsaRixPropDataOper.OpCode);
                galsaRixPropDataOper.OpRow.AcceptChanges();
            }
            RichTextBox richTextBox = null;
            foreach (Control control in e.Tab.TabPage.Controls)
            {
                richTextBox = control as RichTextBox;
                if (richTextBox != null)
                {
                    break;
                }
            }
            if (richTextBox == null)
            {
                richTextBox = new RichTextBox();
                richTextBox.Parent = e.Tab.TabPage;
                richTextBox.Dock = DockStyle.Fill;
            }
            DocPropsHelper.FillOper(richTextBox, galsaRixPropDataOper.CardTable[0].CODE, null, null, galsaRixPropDataOper.OpRow);
        }

        /// <summary>
        /// Creates the help tab once per template with help fields. A link to the general help is
        /// added when the main help entry exists, above a TextControl that
        /// DocEdit_OnSelectedCellChanged fills per field.
        /// </summary>
        private void CheckCreateHelpFieldsTab()
        {
            if (_DocEdit == null || _DocEdit.Doc == null || !_DocEdit.Doc.FTmpl.ExistsHelpFields)
            {
                return;
            }
            FindCustomTabComponent("helpfields", out UltraTab tab);
            if (tab == null)
            {
                tab = CreateCustomTab("helpfields", "Довідка щодо заповнення полів");
                if (_FieldHelpPos.Count == 0)
                {
                    _FieldHelpPos = ObjHelper.GetReps.GetHelpFieldsPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE);
                }
                // The general-help link is added only when the position map holds the main entry
                // that linkH_LinkClicked reads.
                if (_FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
                {
                    LinkLabel linkLabel = new LinkLabel();
                    linkLabel.LinkClicked += linkH_LinkClicked;
                    string text = "Загальна довідка по бланку → читати";
                    linkLabel.Text = text;
                    linkLabel.Font = new System.Drawing.Font("Arial", 12f);
                    linkLabel.Padding = new Padding(12, linkLabel.Padding.Top, linkLabel.Padding.Right, linkLabel.Padding.Bottom);
                    linkLabel.Dock = DockStyle.Top;
                    // The link covers only the last six characters of the text.
                    linkLabel.Links[0].Start = text.Length - 6;
                    linkLabel.Links[0].Length = 6;
                    tab.TabPage.Controls.Add(linkLabel);
                }
                TextControl textControl = new TextControl();
                textControl.Dock = DockStyle.Fill;
                textControl.Font = new System.Drawing.Font("Arial", 10f);
                textControl.Location = new Point(0, 60);
                textControl.Name = "textControl";
                textControl.Padding = new Padding(8);
                textControl.ViewMode = (TXTextControl.ViewMode)1024;
                textControl.EditMode = (TXTextControl.EditMode)3;
                tab.TabPage.Controls.Add(textControl);
                textControl.BringToFront();
            }
        }

        /// <summary>
        /// A left click opens the general template help in its own view, titled with the char code
        /// in brackets followed by the name.
        /// </summary>
        private void linkH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
            {
                EvreTix.Doc.UCDocHelpFieldsView.Run(ObjHelper.GetReps.GetDataHelpFieldsFromPos((int)_DocEdit.Doc.FTmpl.FTmplData.CODE, _FieldHelpPos[ZDocHelpFields.HFldMainName]), string.Format("[{0}] {1}", _DocEdit.Doc.FTmpl.FTmplData.CHARCODE, _DocEdit.Doc.FTmpl.FTmplData.NAME), (int)_DocEdit.Doc.FTmpl.FTmplData.CODE);
            }
        }

        /// <summary>
        /// Selecting the help tab reloads help for the current cell, because
        /// DocEdit_OnSelectedCellChanged loads text only into a visible control.
        /// </summary>
        private void tcProps_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab != null && e.Tab.Key != null && e.Tab.Key.Contains("helpfields") && _DocEdit != null && _DocEdit.Doc != null && _DocEdit.CurrentCellInfo != null && _DocEdit.Doc.FTmpl.ExistsHelpFields)
            {
                DocEdit_OnSelectedCellChanged(_DocEdit.CurrentCellInfo);
            }
        }

        /// <summary>
        /// Finds only tabs made by CreateCustomTab, whose tag kind is Custom, with the given key;
        /// tab is null otherwise.
        /// </summary>
        private void FindCustomTabComponent(string tabKey, out UltraTab tab)
        {
            tab = null;
            if (string.IsNullOrEmpty(tabKey))
            {
                return;
            }
            foreach (UltraTab item in tcProps.Tabs)
            {
                ProtoTabData protoTabData = item.Tag as ProtoTabData;
                if (protoTabData != null && protoTabData.Kind == ProtoTabKind.Custom && item.Key == tabKey)
                {
                    tab = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Inserts the tab right after props when props exists and is not last; otherwise it
        /// appends. Example: with tabs actions, props, errors and comment, the index is 2 and the
        /// new tab sits before errors.
        /// </summary>
        private UltraTab CreateCustomTab(string key, string caption)
        {
            int index = tcProps.Tabs.IndexOf("props") + 1;
            UltraTab tab = null;
            // Index 0 means props is missing and an index equal to the count means props is last;
            // in both cases the tab is appended.
            if (index > 0 && index <= tcProps.Tabs.Count - 1)
            {
                tab = tcProps.Tabs.Insert(index, key, caption);
            }
            else
            {
                tab = tcProps.Tabs.Add(key, caption);
            }
            ProtoTabData protoTabData = new ProtoTabData();
            protoTabData.Kind = ProtoTabKind.Custom;
            protoTabData.ItemData = null;
            tab.Tag = protoTabData;
            tab.TabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tab.Appearance.Image = Resources.empty16x161;
            return tab;
        }

        /// <summary>
        /// Collapses the panel to the tab header while hidden, sizes the actions column to half the
        /// width, and starts the one-shot focus timer.
        /// </summary>
        private void UCVAT_Load(object sender, EventArgs e)
        {
            if (!_PropsVisible)
            {
                tcProps.Parent.ClientSize = new Size(tcProps.Parent.ClientSize.Width, tcProps.Height - tcProps.TabPageSize.Height);
            }
            panel2.Width = panel2.Parent.ClientSize.Width / 2;
            _DelayTimer = new System.Windows.Forms.Timer();
            _DelayTimer.Enabled = false;
            _DelayTimer.Interval = 150;
            _DelayTimer.Tick += delegate
            {
                _DelayTimer.Enabled = false;
                // The control may have been disposed before the timer fires.
                if (IsDisposed)
                {
                    return;
                }
                if (_DocEdit != null)
                {
                    _DocEdit.SetFocus();
                }
            };
            _DelayTimer.Enabled = true;
        }

        private void add_rec_Execute(ToolBase tool)
        {
            if (_DocEdit != null)
            {
                _DocEdit.add_rec_Execute(tool);
            }
        }

        private void del_rec_Execute(ToolBase tool)
        {
            if (_DocEdit != null)
            {
                _DocEdit.del_rec_Execute(tool);
            }
        }

        private void copy_rec_Execute(ToolBase tool)
        {
            if (_DocEdit != null)
            {
                _DocEdit.copy_rec_Execute(tool);
            }
        }

        /// <summary>
        /// Keeps the actions column at half the available width on every resize.
        /// </summary>
        private void UCVAT_SizeChanged(object sender, EventArgs e)
        {
            panel2.Width = panel2.Parent.ClientSize.Width / 2;
        }

        /// <summary>
        /// Every key press on the tab control is marked handled, so the control does not act on
        /// keys.
        /// </summary>
        private void tcProps_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Copies a changed note into the document. When editable, it sets Notation and sets
        /// FCtrlSum to -1 without saving. When read-only, it sets Notation and, if the user agrees,
        /// writes the NOTATION card field directly through the reports service.
        /// </summary>
        private void rtNotesText_Leave(object sender, EventArgs e)
        {
            int ctrlSum = -1;
            if (_DocEdit != null && _DocEdit.Doc != null)
            {
                if (!_DocEdit.Doc.ReadOnly && _DocEdit.Doc.Notation != rtNotesText.Text)
                {
                    _DocEdit.Doc.Notation = rtNotesText.Text;
                    _DocEdit.Doc.FCtrlSum = ctrlSum;
                    return;
                }
                if (_DocEdit.Doc.ReadOnly && _DocEdit.Doc.Notation != rtNotesText.Text)
                {
                    _DocEdit.Doc.Notation = rtNotesText.Text;
                    if (MsgBox.Show("Зберегти зміни?", "Примітка", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Dictionary<string, object> fields = new Dictionary<string, object>();
                        fields.Add("NOTATION", rtNotesText.Text);
                        MELVILIAEnvironment.GetObject<IReps>().SaveCardFieldsData(_DocEdit.Doc.FCardCode, fields);
                    }
                }
            }
        }

        /// <summary>
        /// The editor and its handlers are removed before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DeleteDocEdit();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tool strip with period, year and details; the document panel; and the
        /// lower panel with the actions, props, errors and comment tabs. Tab pages start at height
        /// 0 because the panel begins collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool buttonTool1 = new ButtonTool("export");
            ButtonTool buttonTool2 = new ButtonTool("print");
            LabelTool labelTool1 = new LabelTool("caption");
            ButtonTool buttonTool3 = new ButtonTool("close");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool4 = new ButtonTool("close");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            LabelTool labelTool2 = new LabelTool("caption");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool5 = new ButtonTool("export");
            ButtonTool buttonTool6 = new ButtonTool("print");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            ultraTabPageControl1 = new UltraTabPageControl();
            tableLayoutPanel1 = new Panel();
            lblState = new UltraFormattedLinkLabel();
            ultraLabel1 = new UltraLabel();
            label1 = new Label();
            panel2 = new Panel();
            lblAction = new UltraFormattedLinkLabel();
            ultraLabel2 = new UltraLabel();
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            tbMgrProps = new UltraToolbarsManager(components);
            ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            ultraTabPageControl3 = new UltraTabPageControl();
            lwProps = new UltraListView();
            ultraTabPageControl2 = new UltraTabPageControl();
            lwErrors = new UltraListView();
            ultraTabPageControl4 = new UltraTabPageControl();
            rtNotesText = new RichTextBox();
            spProps = new Splitter();
            toolStrip1 = new ToolStrip();
            toolStripLabel1 = new ToolStripLabel();
            tsPeriod = new ToolStripComboBox();
            tsYear = new ToolStripComboBox();
            toolStripSeparator1 = new ToolStripSeparator();
            tsDetails = new ToolStripButton();
            pnlProps = new Panel();
            tcProps = new UltraTabControl();
            panel1 = new Panel();
            pnlDoc = new UltraPanel();
            ultraTabPageControl1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)tbMgrProps).BeginInit();
            ultraTabPageControl3.SuspendLayout();
            ((ISupportInitialize)lwProps).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)lwErrors).BeginInit();
            ultraTabPageControl4.SuspendLayout();
            toolStrip1.SuspendLayout();
            pnlProps.SuspendLayout();
            ((ISupportInitialize)tcProps).BeginInit();
            tcProps.SuspendLayout();
            panel1.SuspendLayout();
            pnlDoc.SuspendLayout();
            SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(tableLayoutPanel1);
            ultraTabPageControl1.Controls.Add(panel2);
            ultraTabPageControl1.Controls.Add(_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left);
            ultraTabPageControl1.Controls.Add(_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right);
            ultraTabPageControl1.Controls.Add(_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom);
            ultraTabPageControl1.Controls.Add(_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top);
            ultraTabPageControl1.Location = new Point(1, 1);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new Size(712, 0);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Controls.Add(lblState);
            tableLayoutPanel1.Controls.Add(ultraLabel1);
            tableLayoutPanel1.Controls.Add(label1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 31);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Size = new Size(512, 0);
            tableLayoutPanel1.TabIndex = 15;
            // 
            // lblState
            // 
            appearance1.ForeColor = SystemColors.WindowText;
            lblState.ActiveLinkAppearance = appearance1;
            appearance2.BackColor = SystemColors.Window;
            appearance2.FontData.SizeInPoints = 10f;
            appearance2.ForeColor = SystemColors.WindowText;
            appearance2.TextVAlignAsString = "Top";
            lblState.Appearance = appearance2;
            lblState.BorderStyle = UIElementBorderStyle.None;
            lblState.Dock = DockStyle.Fill;
            lblState.ImeMode = ImeMode.NoControl;
            appearance3.ForeColor = SystemColors.WindowText;
            lblState.LinkAppearance = appearance3;
            lblState.Location = new Point(0, 40);
            lblState.Margin = new Padding(0);
            lblState.Name = "lblState";
            lblState.Padding = new Size(8, 8);
            lblState.Size = new Size(511, 0);
            lblState.TabIndex = 5;
            lblState.TabStop = true;
            lblState.Value = "";
            appearance4.ForeColor = SystemColors.WindowText;
            lblState.VisitedLinkAppearance = appearance4;
            // 
            // ultraLabel1
            // 
            appearance5.BackColor = SystemColors.Window;
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.SizeInPoints = 10f;
            appearance5.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance5;
            ultraLabel1.Dock = DockStyle.Top;
            ultraLabel1.Location = new Point(0, 0);
            ultraLabel1.Margin = new Padding(0);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Padding = new Size(8, 8);
            ultraLabel1.Size = new Size(511, 40);
            ultraLabel1.TabIndex = 6;
            ultraLabel1.Text = "Стан звіту:";
            ultraLabel1.UseAppStyling = false;
            // 
            // label1
            // 
            label1.BackColor = Color.FromArgb(221, 222, 223);
            label1.Dock = DockStyle.Right;
            label1.Location = new Point(511, 0);
            label1.Name = "label1";
            label1.Size = new Size(1, 0);
            label1.TabIndex = 7;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblAction);
            panel2.Controls.Add(ultraLabel2);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(512, 31);
            panel2.Name = "panel2";
            panel2.Size = new Size(200, 0);
            panel2.TabIndex = 20;
            // 
            // lblAction
            // 
            appearance6.ForeColor = SystemColors.WindowText;
            lblAction.ActiveLinkAppearance = appearance6;
            appearance7.BackColor = SystemColors.Window;
            appearance7.FontData.SizeInPoints = 10f;
            appearance7.ForeColor = SystemColors.WindowText;
            appearance7.TextVAlignAsString = "Top";
            lblAction.Appearance = appearance7;
            lblAction.BorderStyle = UIElementBorderStyle.None;
            lblAction.Dock = DockStyle.Fill;
            lblAction.ImeMode = ImeMode.NoControl;
            appearance8.ForeColor = SystemColors.WindowText;
            lblAction.LinkAppearance = appearance8;
            lblAction.Location = new Point(0, 40);
            lblAction.Margin = new Padding(0);
            lblAction.Name = "lblAction";
            lblAction.Padding = new Size(8, 8);
            lblAction.ScrollBarDisplayStyle = (Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle)0;
            lblAction.Size = new Size(200, 0);
            lblAction.TabIndex = 4;
            lblAction.TabStop = true;
            lblAction.Value = "1231231";
            appearance9.ForeColor = SystemColors.WindowText;
            lblAction.VisitedLinkAppearance = appearance9;
            lblAction.LinkClicked += lblAction_LinkClicked;
            // 
            // ultraLabel2
            // 
            appearance10.BackColor = SystemColors.Window;
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.SizeInPoints = 10f;
            appearance10.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance10;
            ultraLabel2.Dock = DockStyle.Top;
            ultraLabel2.Location = new Point(0, 0);
            ultraLabel2.Margin = new Padding(0);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Padding = new Size(8, 8);
            ultraLabel2.Size = new Size(200, 40);
            ultraLabel2.TabIndex = 7;
            ultraLabel2.Text = "Оберіть дію:";
            ultraLabel2.UseAppStyling = false;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left
            // 
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Location = new Point(0, 31);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left";
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Size = new Size(0, 0);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ToolbarsManager = tbMgrProps;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // tbMgrProps
            // 
            appearance11.FontData.Name = "Verdana";
            appearance11.FontData.SizeInPoints = 9f;
            tbMgrProps.Appearance = appearance11;
            tbMgrProps.DesignerFlags = 1;
            tbMgrProps.DockWithinContainer = ultraTabSharedControlsPage1;
            tbMgrProps.LockToolbars = true;
            tbMgrProps.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, labelTool1, buttonTool3 });
            ultraToolbar1.Text = "UltraToolbar1";
            tbMgrProps.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            tbMgrProps.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ButtonFace;
            tbMgrProps.ToolbarSettings.Appearance = appearance12;
            tbMgrProps.ToolbarSettings.BorderStyleDocked = (UIElementBorderStyle)9;
            tbMgrProps.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            appearance13.Image = Resources.closesmall;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool4.SharedPropsInternal.DisplayStyle = (ToolDisplayStyle)5;
            appearance14.TextHAlignAsString = "Left";
            labelTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            labelTool2.SharedPropsInternal.Spring = true;
            tbMgrProps.Tools.AddRange(new ToolBase[] { buttonTool4, labelTool2, buttonTool5, buttonTool6 });
            tbMgrProps.UseAppStyling = false;
            tbMgrProps.ToolClick += tbMgrProps_ToolClick;
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(712, 0);
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right
            // 
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Location = new Point(712, 31);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right";
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Size = new Size(0, 0);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ToolbarsManager = tbMgrProps;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom
            // 
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Location = new Point(0, 0);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom";
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Size = new Size(712, 0);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ToolbarsManager = tbMgrProps;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top
            // 
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top";
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Size = new Size(712, 31);
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ToolbarsManager = tbMgrProps;
            _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            ultraTabPageControl3.Controls.Add(lwProps);
            ultraTabPageControl3.Location = new Point(-10000, -10000);
            ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTabPageControl3.Size = new Size(712, 0);
            // 
            // lwProps
            // 
            lwProps.BorderStyle = UIElementBorderStyle.None;
            lwProps.Dock = DockStyle.Fill;
            lwProps.ItemSettings.AllowEdit = DefaultableBoolean.False;
            lwProps.ItemSettings.SelectionType = (Infragistics.Win.UltraWinListView.SelectionType)2;
            lwProps.Location = new Point(0, 0);
            lwProps.Name = "lwProps";
            lwProps.ShowGroups = false;
            lwProps.Size = new Size(712, 0);
            lwProps.TabIndex = 20;
            lwProps.Text = "lwProps";
            lwProps.View = (UltraListViewStyle)2;
            lwProps.ViewSettingsList.ImageSize = new Size(0, 24);
            lwProps.ViewSettingsList.MultiColumn = false;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(lwErrors);
            ultraTabPageControl2.Location = new Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new Size(712, 0);
            // 
            // lwErrors
            // 
            lwErrors.BorderStyle = UIElementBorderStyle.None;
            lwErrors.Dock = DockStyle.Fill;
            lwErrors.Location = new Point(0, 0);
            lwErrors.Name = "lwErrors";
            lwErrors.Size = new Size(712, 0);
            lwErrors.TabIndex = 20;
            lwErrors.View = (UltraListViewStyle)2;
            lwErrors.ViewSettingsList.ImageSize = new Size(0, -1);
            lwErrors.ViewSettingsList.MultiColumn = false;
            lwErrors.ItemActivated += lwErrors_ItemActivated;
            // 
            // ultraTabPageControl4
            // 
            ultraTabPageControl4.Controls.Add(rtNotesText);
            ultraTabPageControl4.Location = new Point(-10000, -10000);
            ultraTabPageControl4.Name = "ultraTabPageControl4";
            ultraTabPageControl4.Size = new Size(712, 0);
            // 
            // rtNotesText
            // 
            rtNotesText.Dock = DockStyle.Fill;
            rtNotesText.Location = new Point(0, 0);
            rtNotesText.Name = "rtNotesText";
            rtNotesText.Size = new Size(712, 0);
            rtNotesText.TabIndex = 25;
            rtNotesText.Text = "";
            rtNotesText.Leave += rtNotesText_Leave;
            // 
            // spProps
            // 
            spProps.BackColor = SystemColors.Window;
            spProps.Dock = DockStyle.Bottom;
            spProps.Location = new Point(0, 467);
            spProps.Name = "spProps";
            spProps.Size = new Size(716, 3);
            spProps.TabIndex = 3;
            spProps.TabStop = false;
            spProps.Visible = false;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripLabel1, tsPeriod, tsYear, toolStripSeparator1, tsDetails });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(716, 25);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(45, 22);
            toolStripLabel1.Text = "Період";
            // 
            // tsPeriod
            // 
            tsPeriod.Name = "tsPeriod";
            tsPeriod.Size = new Size(121, 25);
            tsPeriod.SelectedIndexChanged += tsPeriod_SelectedIndexChanged;
            // 
            // tsYear
            // 
            tsYear.Name = "tsYear";
            tsYear.Size = new Size(75, 25);
            tsYear.SelectedIndexChanged += tsPeriod_SelectedIndexChanged;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsDetails
            // 
            tsDetails.ImageTransparentColor = Color.Magenta;
            tsDetails.Name = "tsDetails";
            tsDetails.Size = new Size(149, 22);
            tsDetails.Text = "Розшифровка показника";
            tsDetails.Click += tsDetails_Click;
            // 
            // pnlProps
            // 
            pnlProps.Controls.Add(tcProps);
            pnlProps.Dock = DockStyle.Bottom;
            pnlProps.Location = new Point(0, 470);
            pnlProps.Name = "pnlProps";
            pnlProps.Size = new Size(716, 22);
            pnlProps.TabIndex = 12;
            // 
            // tcProps
            // 
            appearance16.BackColor = SystemColors.ButtonFace;
            tcProps.Appearance = appearance16;
            tcProps.Controls.Add(ultraTabSharedControlsPage1);
            tcProps.Controls.Add(ultraTabPageControl1);
            tcProps.Controls.Add(ultraTabPageControl2);
            tcProps.Controls.Add(ultraTabPageControl3);
            tcProps.Controls.Add(ultraTabPageControl4);
            tcProps.Dock = DockStyle.Fill;
            tcProps.Location = new Point(0, 0);
            tcProps.Name = "tcProps";
            tcProps.ScrollButtonTypes = (ScrollButtonTypes)2;
            tcProps.SharedControls.AddRange(new Control[] { _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left, _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right, _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom, _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top });
            tcProps.SharedControlsPage = ultraTabSharedControlsPage1;
            tcProps.Size = new Size(716, 22);
            tcProps.SpaceAfterTabs = new DefaultableInteger(80);
            appearance17.BackColor = SystemColors.ButtonFace;
            tcProps.TabHeaderAreaAppearance = appearance17;
            tcProps.TabIndex = 12;
            tcProps.TabOrientation = (TabOrientation)3;
            ultraTab1.Key = "actions";
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "Наступні дії";
            ultraTab2.Key = "props";
            ultraTab2.TabPage = ultraTabPageControl3;
            ultraTab2.Text = "Властивості";
            ultraTab3.Key = "errors";
            ultraTab3.TabPage = ultraTabPageControl2;
            ultraTab3.Text = "Протокол перевірки";
            ultraTab4.Key = "comment";
            ultraTab4.TabPage = ultraTabPageControl4;
            ultraTab4.Text = "Примітка";
            tcProps.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3, ultraTab4 });
            tcProps.ActiveTabChanged += tcProps_ActiveTabChanged;
            tcProps.SelectedTabChanged += tcProps_SelectedTabChanged;
            tcProps.KeyDown += tcProps_KeyDown;
            tcProps.MouseClick += tcProps_MouseClick;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ButtonFace;
            panel1.Controls.Add(pnlDoc);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 25);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(8, 0, 8, 8);
            panel1.Size = new Size(716, 442);
            panel1.TabIndex = 13;
            // 
            // pnlDoc
            // 
            appearance18.BackColor = SystemColors.AppWorkspace;
            pnlDoc.Appearance = appearance18;
            pnlDoc.BorderStyle = UIElementBorderStyle.Solid;
            pnlDoc.Dock = DockStyle.Fill;
            pnlDoc.Location = new Point(8, 0);
            pnlDoc.Name = "pnlDoc";
            pnlDoc.Size = new Size(700, 434);
            pnlDoc.TabIndex = 0;
            // 
            // UCVAT
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Controls.Add(spProps);
            Controls.Add(pnlProps);
            Name = "UCVAT";
            Size = new Size(716, 492);
            Load += UCVAT_Load;
            SizeChanged += UCVAT_SizeChanged;
            ultraTabPageControl1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((ISupportInitialize)tbMgrProps).EndInit();
            ultraTabPageControl3.ResumeLayout(false);
            ((ISupportInitialize)lwProps).EndInit();
            ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)lwErrors).EndInit();
            ultraTabPageControl4.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            pnlProps.ResumeLayout(false);
            ((ISupportInitialize)tcProps).EndInit();
            tcProps.ResumeLayout(false);
            panel1.ResumeLayout(false);
            pnlDoc.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
