/*
 * Shows a grid tree of report cards for one month and year, and runs the actions on them: edit,
 * create, sign, send to a chosen receiver, and send to the Pension Fund of Ukraine. The
 * constructor restores the per-firm settings from the user config while updateLock is held. These
 * are the last period, the collapsed card codes and three auto-calc menu toggles. It then builds
 * the properties panel, whose Action event dispatches named actions to the handlers here. Card and
 * form codes come from the grid's active cell, or else its active row. The send and change paths
 * work on the loaded parent document held in DocYrl. Each send checks licensing, picks a receiver,
 * and runs between DocSigner.BeginCryptoTrans and EndCryptoTrans in a try/finally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;

using MELVILIA.Config;

using ZvitData;

using ZvitClientInterface;

using ZvitShared.Client;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;

namespace EvreTix.TELDANEX.Contribution
{
    public partial class UCContribution : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Keys in the config under this control's type name. A stored integer of 1 checks the
        /// matching autoCalcTab menu button and any other integer unchecks it. A missing key checks
        /// it, and a non-integer value leaves the button as it was.
        /// </summary>
        private const string SET_AUTOCAL1 = "autocalc1";
        private const string SET_AUTOCAL2 = "autocalc2";
        private const string SET_AUTOCAL3 = "autocalc3";

        /// <summary>
        /// Built in the constructor as the current firm code plus "_lastPerDate", so each firm
        /// restores its own last period.
        /// </summary>
        private string SET_LASTPERDATE;
        /// <summary>
        /// Built as the firm code plus "_collapseCode". Its value is a semicolon-separated list of
        /// card codes that is read into collapseCards.
        /// </summary>
        private string SET_COLLAPSE;

        private IMainWindow _MainWindow;
        private PerCombo perCombos;

        private bool updateLock;
        private bool RefreshGrd = false;

        private long _CurCardCode;

        /// <summary>
        /// Period start chosen at construction and used to seed the period combos. RecalTab1 and
        /// RecalTab2 compare this field against DTContributionFrom01_12, while the PerDate property
        /// reads the live combo selection.
        /// </summary>
        private DateTime perDate;
        private EPeriodType perType;

        private IPropsTabViewer _PropsTabViewer;
        private List<string> AccListDisabledBotton;

        private bool isReadonly;
        private bool accEditDocument;
        private bool accExport;
        private const SubSystems _SubSystem = SubSystems.Contribution;
        /// <summary>
        /// Card codes read from the SET_COLLAPSE setting; entries that do not parse as long are
        /// dropped.
        /// </summary>
        private List<long> collapseCards;
        /// <summary>
        /// Parent document that SendCorp, SendToPdr and change_doc_Execute read from. It has to be
        /// loaded before any of those actions is invoked.
        /// </summary>
        private ZDocumentImplData DocYrl;
        private bool licInfoLoaded;
        private bool isPayExists;
        private GalsaRixNavParams _NAV_PARAMS;

        /// <summary>
        /// Created once in the constructor around UpdateProgressBar.
        /// </summary>
        private UpdateProgressBarDelegate _updateProgressBarDelegate;

        private ConsolidationProperty cp;
        private object _wait_object;
        private int editFlag;
        private bool isExecute;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTree;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private System.Windows.Forms.BindingSource docTreeBS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.Windows.Forms.Panel panelOper;
        private System.Windows.Forms.Splitter propsSplitter;

        #region privinteties

        private GridController _GrdController = null;

        /// <summary>
        /// Reports the stored edit right only while the control is not read-only. The setter stores
        /// the raw right, so clearing isReadonly later restores it without another access lookup.
        /// </summary>
        private bool AccEditDocument
        {
            get
            {
                return accEditDocument && !isReadonly;
            }
            set
            {
                accEditDocument = value;
            }
        }

        /// <summary>
        /// Same rule as AccEditDocument: the raw export right is masked by isReadonly on every
        /// read.
        /// </summary>
        private bool AccExport
        {
            get
            {
                return accExport && !isReadonly;
            }
            set
            {
                accExport = value;
            }
        }

        /// <summary>
        /// Resolves the CARDCODE of the top-level row. When the active row is a child, its parent's
        /// cell is used instead. The active cell takes precedence over the active row, and with
        /// neither the result is 0. Example: an active cell on a child row whose parent holds 57
        /// gives 57.
        /// </summary>
        private long CurrYrlCardCode
        {
            get
            {
                long cc = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        cc = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        cc = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }
                    return cc;
                }

                if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.ParentRow == null)
                    {
                        cc = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        cc = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }

                return cc;
            }
        }

        /// <summary>
        /// Unlike CurrYrlCardCode, reads the active row's own CARDCODE and returns 0 for a null or
        /// DBNull value instead of converting it. When an active cell exists but its row's value is
        /// empty, the active row is not consulted.
        /// </summary>
        private long CurrCardCode
        {
            get
            {
                long cc = 0;
                
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != null && ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                        cc = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                else if (ugDocTree.ActiveRow != null && ugDocTree.ActiveRow.Cells["CARDCODE"].Value != null && ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    cc = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }


                return cc;
            }
        }

        /// <summary>
        /// FORMCODE of the active cell's row, or else of the active row; 0 when neither exists.
        /// </summary>
        private long CurrFormCode
        {
            get
            {
                long fc = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    fc = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    fc = Convert.ToInt64(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }

                return fc;
            }
        }

        /// <summary>
        /// Reads the combos on each access, so it follows the user's current month and year
        /// selection.
        /// </summary>
        private DateTime PerDate
        {
            get
            {
                return perCombos.PerDate;
            }
        }

        private EPeriodType PerType
        {
            get
            {
                return perCombos.PerType;
            }
        }

        /// <summary>
        /// Picks a config key by period. The E01 key applies from DTContributionFrom01_12, the D01
        /// key from DTContributionFrom09_11, and the C01 key otherwise. The result is true only
        /// when the editor form's stored value for that key is exactly "0". A missing key, an empty
        /// value or any exception from reading the config yields false.
        /// </summary>
        private bool RecalTab1
        {
            get
            {
                bool r = false;

                string s = "pens-auto-calc_E0401C01";

                if (perDate >= ContibutionFunc.DTContributionFrom01_12)
                {
                    s = "pens-auto-calc_E0401E01";
                }
                else
                {
                    if (PerDate >= ContibutionFunc.DTContributionFrom09_11)
                    {
                        s = "pens-auto-calc_E0401D01";
                    }
                }

                string targetForm = string.Empty;
                // The editor settings live under the form name of the current view mode, so the
                // same key can differ between the modern and classic editors.
                if (ZvitClientInterface.Client.Globals.ModernView)
                {
                    targetForm = "UCDocEdit2";
                }
                else
                    targetForm = "UCDocEdit";

                try
                {
                    Dictionary<string, string> dict = UserConfig.GetConfig(targetForm);
                    if (dict.ContainsKey(s))
                    {
                        string v = dict[s];
                        if (!String.IsNullOrEmpty(v))
                            r = v == "0";
                    }
                }
                catch
                {
                }

                return r;
            }
        }

        /// <summary>
        /// Same lookup as RecalTab1, using the E0402 key family.
        /// </summary>
        private bool RecalTab2
        {
            get
            {
                bool r = false;

                string s = "pens-auto-calc_E0402C01";

                if (perDate >= ContibutionFunc.DTContributionFrom01_12)
                {
                    s = "pens-auto-calc_E0402E01";
                }
                else
                {
                    if (PerDate >= ContibutionFunc.DTContributionFrom09_11)
                    {
                        s = "pens-auto-calc_E0402D01";
                    }
                }

                string targetForm = string.Empty;
                if (ZvitClientInterface.Client.Globals.ModernView)
                {
                    targetForm = "UCDocEdit2";
                }
                else
                    targetForm = "UCDocEdit";

                try
                {
                    Dictionary<string, string> dict = UserConfig.GetConfig(targetForm);
                    if (dict.ContainsKey(s))
                    {
                        string v = dict[s];
                        if (!String.IsNullOrEmpty(v))
                            r = v == "0";
                    }
                }
                catch
                {
                }

                return r;
            }
        }

        /// <summary>
        /// Like RecalTab1 but with only two key variants. D01 applies from DTContributionFrom09_11
        /// and C01 before it, and both use the PerDate property.
        /// </summary>
        private bool RecalTab3
        {
            get
            {
                bool r = false;
                string s = "pens-auto-calc_E0403C01";

                if (PerDate >= ContibutionFunc.DTContributionFrom09_11)
                {
                    s = "pens-auto-calc_E0403D01";
                }

                string targetForm = string.Empty;
                if (ZvitClientInterface.Client.Globals.ModernView)
                {
                    targetForm = "UCDocEdit2";
                }
                else
                    targetForm = "UCDocEdit";

                try
                {
                    Dictionary<string, string> dict = UserConfig.GetConfig(targetForm);
                    if (dict.ContainsKey(s))
                    {
                        string v = dict[s];
                        if (!String.IsNullOrEmpty(v))
                            r = v == "0";
                    }
                }
                catch
                {
                }

                return r;
            }
        }

        /// <summary>
        /// State of the autoCalcTab1 menu button, or true when the main window has no such button.
        /// </summary>
        private bool AutoCalcTab1
        {
            get
            {
                bool r = true;
                ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab1");
                if (tool != null)
                {
                    r = (tool as StateButtonTool).Checked;
                }

                return r;
            }
        }

        /// <summary>
        /// Returns false, whatever the button shows, when Globals.IsCurrFirmJur is false and the
        /// period is on or after Date01_2016. Otherwise it returns the autoCalcTab2 button state,
        /// or true when the button is absent.
        /// </summary>
        private bool AutoCalcTab2
        {
            get
            {
                bool r = true;

                if (ZvitClientInterface.Client.Globals.IsCurrFirmJur || PerDate < ZvitInterface.ZMonthPersValidate.Date01_2016) // если не ФЛ
                {
                    ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab2");
                    if (tool != null)
                    {
                        r = (tool as StateButtonTool).Checked;
                    }
                }
                else
                    r = false;

                return r;
            }
        }

        /// <summary>
        /// Same rule as AutoCalcTab2, applied to the autoCalcTab3 button.
        /// </summary>
        private bool AutoCalcTab3
        {
            get
            {
                bool r = true;

                if (ZvitClientInterface.Client.Globals.IsCurrFirmJur || PerDate < ZvitInterface.ZMonthPersValidate.Date01_2016) // если не ФЛ
                {
                    ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab3");
                    if (tool != null)
                    {
                        r = (tool as StateButtonTool).Checked;
                    }
                }
                else
                    r = false;

                return r;
            }
        }

        private int _ORG_TYPE_TELDANEX = -1;
        /// <summary>
        /// Lazily loads the organisation's ORG_TYPE_TELDANEX value and caches it, with -1 meaning not
        /// loaded yet. When the organisation is not found, the value becomes 0. When the column is
        /// null, the value stays -1, so the lookup runs again on the next read.
        /// </summary>
        private int ORG_TYPE_TELDANEX
        {
            get
            {
                if (_ORG_TYPE_TELDANEX < 0)
                {
                    ZvitData.OrgDS ods = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);
                    if (ods != null && ods.ORG.Count > 0)
                    {
                        if (!ods.ORG[0].IsORG_TYPE_TELDANEXNull())
                        {
                            _ORG_TYPE_TELDANEX = ods.ORG[0].ORG_TYPE_TELDANEX;
                        }
                        ods.Dispose();
                    }
                    else
                        _ORG_TYPE_TELDANEX = 0;
                }

                return _ORG_TYPE_TELDANEX;
            }
        }

        private IContribution contrib;
        /// <summary>
        /// Resolves IContribution from the environment on first use and reuses that instance
        /// afterwards.
        /// </summary>
        private IContribution iContribution
        {
            get
            {
                if (contrib == null)
                    contrib = MELVILIAEnvironment.GetObject<IContribution>();

                return contrib;
            }
        }

        private IReps reps;
        /// <summary>
        /// Lazily resolves IReps once. It serves every document open, child-card lookup and
        /// send-status read in this control.
        /// </summary>
        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.GetObject<IReps>();
                }

                return reps;
            }
        }

        #endregion

        public UCContribution(IMainWindow w)
        {
            long CurrentFirm = ZvitClientInterface.Client.Globals.CurrentFirm;
            // Both setting keys are prefixed with the firm code so that settings saved for one
            // firm do not leak into another.
            this.SET_LASTPERDATE = CurrentFirm.ToString() + "_" + "lastPerDate";
            CurrentFirm = ZvitClientInterface.Client.Globals.CurrentFirm;
            this.SET_COLLAPSE = CurrentFirm.ToString() + "_" + "collapseCode";
            this.accEditDocument = true;
            this.accExport = true;

            InitializeComponent();

            // Replaces the grid's default drawing of selection with GridSelectionDrawFilter.
            ugDocTree.DrawFilter = new GridSelectionDrawFilter();

            updateLock = true; // На период инициализации отменяем выполнение обработчиков событий объектов

            _MainWindow = w;
            collapseCards = new List<long>();
            _updateProgressBarDelegate = new UpdateProgressBarDelegate(UpdateProgressBar);

            perCombos = new PerCombo();

            // Settings are read under the runtime type name of this control. The auto-calc keys
            // are not firm-prefixed, so they are shared across firms.
            Dictionary<string, string> dict = UserConfig.GetConfig(this.GetType().Name);

            #region Загружаем настройки

            string s;

            if (dict.ContainsKey(SET_LASTPERDATE))
            {
                s = dict[SET_LASTPERDATE];
                // An unparsable stored date is ignored, and perDate then stays at
                // DateTime.MinValue, which triggers the default below.
                if (DateTime.TryParse(s, out DateTime dt))
                {
                    perDate = dt;
                }
            }

            if (perDate == DateTime.MinValue)
            {
                // The default is the first day of the previous month. Run in any March, it gives 1
                // February of the same year; in January, it gives 1 December of the previous year.
                perDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
                if (perDate < new DateTime(2010, 1, 1)) // минимальная допустимая дата 01.01.2010
                    perDate = new DateTime(2010, 1, 1);
            }

            perType = EPeriodType.Month;

            // Both combos are unhooked from their shared handler before they are filled, so
            // InitMonYearCombos does not fire period-change logic mid-setup. They are re-hooked
            // right after.
            tsComboPeriod.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);

            // The first year passed here, 2010, matches the date floor applied above, so the
            // restored period always lies within the combo range.
            perCombos.InitMonYearCombos(perDate, perType, tsComboPeriod, tsComboYear, true, 2010);

            tsComboPeriod.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);

            // Example: a stored value of "12;x;34" fills collapseCards with 12 and 34 and drops
            // "x". An empty value leaves the list empty.
            if (dict.ContainsKey(SET_COLLAPSE))
            {
                s = dict[SET_COLLAPSE];
                if (!string.IsNullOrEmpty(s))
                {
                    collapseCards.Clear();
                    string[] cards = s.Split(';');
                    foreach (string card in cards)
                    {
                        if (long.TryParse(card, out long cd))
                        {
                            collapseCards.Add(cd);
                        }
                    }
                }
            }

            // Each auto-calc toggle is applied to its menu button only if the button exists. A key
            // that is present but not an integer leaves the button in its current state rather
            // than defaulting it to checked.
            if (dict.ContainsKey(SET_AUTOCAL1))
            {
                s = dict[SET_AUTOCAL1];
                if (int.TryParse(s, out int i))
                {
                    ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab1");
                    if (tool != null)
                    {
                        (tool as StateButtonTool).Checked = (i == 1);
                    }
                }
            }
            else
            {
                ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab1");
                if (tool != null)
                {
                    (tool as StateButtonTool).Checked = true;
                }
            }

            if (dict.ContainsKey(SET_AUTOCAL2))
            {
                s = dict[SET_AUTOCAL2];
                if (int.TryParse(s, out int i))
                {
                    ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab2");
                    if (tool != null)
                    {
                        (tool as StateButtonTool).Checked = (i == 1);
                    }
                }
            }
            else
            {
                ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab2");
                if (tool != null)
                {
                    (tool as StateButtonTool).Checked = true;
                }
            }

            if (dict.ContainsKey(SET_AUTOCAL3))
            {
                s = dict[SET_AUTOCAL3];
                if (int.TryParse(s, out int i))
                {
                    ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab3");
                    if (tool != null)
                    {
                        (tool as StateButtonTool).Checked = (i == 1);
                    }
                }
            }
            else
            {
                ToolBase tool = _MainWindow.GetMenuItemByName("autoCalcTab3");
                if (tool != null)
                {
                    (tool as StateButtonTool).Checked = true;
                }
            }

            #endregion

            updateLock = false;    // После инициализации включаем выполнение обработчиков событий

            // На этот момент совершенно точно будет создана панель ucProp, ее и будем показывать в панели Oper
            _PropsTabViewer = new UCPropsTab(null, this.propsSplitter, this) { Dock = DockStyle.Fill, Parent = this.panelOper };
            ((UCPropsTab)_PropsTabViewer).EnableAppendixTab = false;

            // Only in modern view is the properties panel filled with next actions and wired to
            // _PropsTabViewer_Action. In classic view the panel and splitter are hidden, and
            // panel-driven actions cannot arrive.
            if (ZvitClientInterface.Client.Globals.ModernView)
            {
                FillNextActionTab();
                _PropsTabViewer.Action += _PropsTabViewer_Action;
                _PropsTabViewer.SubSystemColor = _MainWindow.GetSubSysColor(_SubSystem);
            }
            else
            {
                panelOper.Visible = false;
                propsSplitter.Visible = false;
            }

            // Only a warning: construction continues and the pre-2011 period stays selected.
            if (PerDate.Year < 2011)
            {
                MsgBox.Show(EvreTix.Properties.MonthPers.WrongSCPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Access rights are fetched last, after the panel is built, and stored through the
            // setters as raw rights.
            AccExport = SubSystemAccess.IsAccess(SubSystems.Contribution, SettingsType.Export, false);
            AccEditDocument = SubSystemAccess.IsAccess(SubSystems.Contribution, SettingsType.Edit, false);

            FillListAccessDisabledButton();
            _NAV_PARAMS = new GalsaRixNavParams();
            // Navigation parameters are rebuilt for the current firm and its legal-entity flag,
            // with ZFormPartSubSys.Unknow as the form-part subsystem.
            _NAV_PARAMS.Rebuild(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZFormPartSubSys.Unknow);
        }

        /// <summary>
        /// Maps action names raised by the properties panel to this control's handlers and marks
        /// each recognised action as performed. Unknown names fall through and leave Perfomed
        /// untouched, so the panel can handle them itself. "SendAgain" and "Send" share the same
        /// handler.
        /// </summary>
        private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            switch (e.Name)
            {
                case "Edit":
                    change_doc_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Sign":
                    sign_reestr_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Create":
                    {
                        long fc = 0;
                        long cc = 0;

                        // Periods before Date01_2016 use the fixed form code 11766. From then on,
                        // ContibutionFunc.GetYrl4ByPeriod picks the code from the period and the
                        // firm's legal-entity flag.
                        int f_code = 11766;
                        if (PerDate >= ZMonthPersValidate.Date01_2016)
                        {
                            f_code = ContibutionFunc.GetYrl4ByPeriod(PerDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
                        }

                        // Creates the card for the period currently in the combos and returns its
                        // card code in cc. That new card is opened next and shown restricted to
                        // copy operations.
                        CreateYrlAndDoc(f_code, true, perCombos.PerDate, perCombos.PerType, ref fc, out cc);

                        ZDocumentImplData ddoc = Reps.OpenDocument(cc, false);
                        ddoc.EnableOp = EnableOperations.Copy;
                        DocManager.OpenDocView(ddoc, SubSystems.Contribution);

                        e.Perfomed = true;
                        break;
                    }
                case "SendAgain":
                case "Send":
                    send_Execute(null);
                    e.Perfomed = true;
                    break;
                case "SendToPdr":
                    SendToPdr();
                    e.Perfomed = true;
                    break;
                case "SendToCorp":
                    SendCorp();
                    e.Perfomed = true;
                    break;
                case "CheckMail":
                    ZvitClientInterface.Utils.GetMailer().Receive(false);
                    e.Perfomed = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends DocYrl, plus its child cards for certain form codes, through PrivateSendDocuments,
        /// but only when the chosen receiver type is PCorp. Any other receiver type results in no
        /// send.
        /// </summary>
        private void SendCorp()
        {
            MailAddrType mat = MailAddrType.TELDANEX;
            string address = null;
            long rcvID = 0;

            KeyChkResult res;
            IProtect iProtect = MELVILIAEnvironment.GetObject<IProtect>();
            // The license check covers the document's own template and period, so the result can
            // differ from the period selected in the combos.
            res = iProtect.CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.Reports, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Online);

            if (res == KeyChkResult.Ok)
            {
                // In online mode the FORM2 module also has to be runnable. If it is not, the
                // result is downgraded to WrongToken and the user gets the license warning.
                if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Online && !iProtect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.FORM2))
                    res = KeyChkResult.WrongToken;
            }

            if (res == KeyChkResult.Ok)
            {
                // A receiver is asked for only after all license checks pass. Cancelling the
                // dialog returns silently, with no crypto transaction begun.
                if (!EvreTix.Doc.DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out mat, out address, out rcvID))
                    return;
            }

            if (res != KeyChkResult.Ok)
            {
                // EXEChanged gets the CmplInvalid message; every other failed result shows the
                // generic license warning.
                bool corrupt = (res == KeyChkResult.EXEChanged);

                MsgBox.Show(corrupt ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The crypto transaction spans the whole send, and the finally block ends it even when
            // a send or document open throws.
            DocSigner.BeginCryptoTrans(false);

            try
            {
                if (mat == MailAddrType.PCorp)
                {
                    List<ZDocumentImplData> DocsReps = new List<ZDocumentImplData>() { DocYrl };

                    // Only these form codes have child cards that travel with the parent; for any
                    // other code just the parent is sent.
                    if (DocYrl.FormCode == 13119 ||
                        DocYrl.FormCode == 13148 ||
                        DocYrl.FormCode == 13423 ||
                        DocYrl.FormCode == 13433 ||
                        DocYrl.FormCode == 16151 ||
                        DocYrl.FormCode == 16194 ||
                        DocYrl.FormCode == 19738 ||
                        DocYrl.FormCode == 19776
                        )
                    {
                        // Child card codes come from GetCardCodesByIdParent. Null, DBNull and
                        // non-positive codes are skipped, and each child is appended after the
                        // parent, so the list is ordered parent first.
                        using (DataTable dt1 = Reps.GetCardCodesByIdParent(DocYrl.FCardCode))
                        {
                            foreach (DataRow dr in dt1.Rows)
                            {
                                if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                                {
                                    long ccode = Convert.ToInt64(dr["CODE"]);
                                    if (ccode > 0)
                                    {
                                        // Children here are opened with OpenDocumentForProp,
                                        // whereas SendToPdr opens them with OpenDocument in
                                        // read-write mode.
                                        ZDocumentImplData DocRepChild = Reps.OpenDocumentForProp(ccode, false);

                                        if (DocRepChild != null)
                                            DocsReps.Add(DocRepChild);
                                    }
                                }
                            }
                        }
                    }

                    DocManager.PrivateSendDocuments(rcvID, DocsReps, SubSystems.Reports);
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans();
            }
        }

        /// <summary>
        /// Sends the parent card, plus children for the same form-code set as SendCorp, to the
        /// Pension Fund through SendDocumentsToPdr. It then refreshes DocYrl's send status on
        /// success.
        /// </summary>
        private void SendToPdr()
        {
            MailAddrType mat = MailAddrType.BTPdr;
            string address = null;
            long rcvID = 0;

            KeyChkResult res;
            IProtect iProtect = MELVILIAEnvironment.GetObject<IProtect>();
            // Same license gate as SendCorp: a document-period check, then FORM2 in online mode.
            res = iProtect.CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.Reports, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Online);

            if (res == KeyChkResult.Ok)
            {
                if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Online && !iProtect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.FORM2))
                    res = KeyChkResult.WrongToken;
            }

            if (res == KeyChkResult.Ok)
            {
                // With SendRepsToMain set and a main-organisation address configured, that address
                // becomes the receiver without a dialog, provided CheckMainOrgMailAddr accepts it.
                // Otherwise the user picks a receiver, and cancelling returns before any crypto
                // work.
                if (ZvitClientInterface.Client.Globals.SendRepsToMain)
                {
                    if (ZvitClientInterface.Client.Globals.MainOrgMailAddr != 0)
                    {
                        if (!EvreTix.Doc.DocManager.CheckMainOrgMailAddr())
                            return;

                        rcvID = ZvitClientInterface.Client.Globals.MainOrgMailAddr;
                    }
                    else if (!EvreTix.Doc.DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out mat, out address, out rcvID))
                        return;
                }
                else
                {
                    if (!EvreTix.Doc.DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out mat, out address, out rcvID))
                        return;
                }
            }

            if (res != KeyChkResult.Ok)
            {
                bool corrupt = (res == KeyChkResult.EXEChanged);

                MsgBox.Show(corrupt ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DocSigner.BeginCryptoTrans(false);
            ZDocumentImplData Doc = null;
            List<ZDocumentImplData> childDocs = new List<ZDocumentImplData>();
            try
            {
                // Unlike SendCorp, this opens the parent card again as a separate read-write
                // instance. That instance, not DocYrl, is what gets sent, and the finally block
                // disposes it, along with the child documents opened in the loop.
                Doc = Reps.OpenDocument(DocYrl.FCardCode, true);

                List<ZDocumentImplData> DocsReps = new List<ZDocumentImplData>() { Doc };

                if (DocYrl.FormCode == 13119 ||
                    DocYrl.FormCode == 13148 ||
                    DocYrl.FormCode == 13423 ||
                    DocYrl.FormCode == 13433 ||
                    DocYrl.FormCode == 16151 ||
                        DocYrl.FormCode == 16194 ||
                        DocYrl.FormCode == 19738 ||
                        DocYrl.FormCode == 19776
                    )
                {
                    using (DataTable dt1 = Reps.GetCardCodesByIdParent(DocYrl.FCardCode))
                    {
                        foreach (DataRow dr in dt1.Rows)
                        {
                            if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                            {
                                long ccode = Convert.ToInt64(dr["CODE"]);
                                if (ccode > 0)
                                {
                                    // Children are opened read-write and also tracked in
                                    // childDocs, so the finally block can dispose them after the
                                    // send.
                                    ZDocumentImplData DocRepChild = Reps.OpenDocument(ccode, true);

                                    if (DocRepChild != null)
                                    {
                                        DocsReps.Add(DocRepChild);
                                        childDocs.Add(DocRepChild);
                                    }
                                }
                            }
                        }
                    }
                }

                // Массовая операция отправки документов в ПФУ
                if (EvreTix.Doc.DocManager.SendDocumentsToPdr(rcvID, DocsReps, MailHeader.KvtDocType.DocAnsw, true, SubSystems.Reports))
                {
                    // The status is read back from storage rather than taken from the send result.
                    // Enum.Parse on the numeric string maps the stored integer straight onto
                    // DocSendStt; for example, 3 becomes "3" and then (DocSendStt)3.
                    // FillNextActionTab then rebuilds the panel for the new state.
                    int _DocSendStt = Reps.GetDocSendStt(DocYrl.FCardCode);
                    DocYrl.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), _DocSendStt.ToString());
                    FillNextActionTab();
                }
            }
            finally
            {
                // The crypto transaction is ended before the documents are disposed.
                DocSigner.EndCryptoTrans();

                if (Doc != null)
                {
                    Doc.Dispose();
                    Doc = null;
                }

                foreach (ZDocumentImplData child in childDocs)
                    child.Dispose();
            }
        }

        private void expandAll_Execute(ToolBase tool)
        {
            // Passing true expands descendants in child bands too, not just the top-level rows.
            ugDocTree.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool)
        {
            // Passing true collapses nested rows as well as top-level rows.
            ugDocTree.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Stops when CheckActualForm(0) rejects the current form. Otherwise TELDANEXFunc.ChangeDoc
        /// runs with FillNextActionTab as its refresh callback, and afterwards DocYrl's send status
        /// is saved for the pack. Saving after ChangeDoc stores whatever status that call left, and
        /// RefreshGrid then reloads the tree to show it.
        /// </summary>
        private void change_doc_Execute(ToolBase tool)
        {
            if (!CheckActualForm(0))
                return;

            TELDANEXFunc.ChangeDoc(DocYrl, ugDocTree, FillNextActionTab);
            Reps.SavePackDocSTT(DocYrl.FCardCode, DocYrl.FDocSendStt);
            RefreshGrid();
        }
    }
}
