/*
 * A tab control that lists the pension-fund appendix 6 packages of the current firm for the year
 * picked in the toolbar combo. Each package is shown as a grid row with its child documents nested
 * under it. RefreshGrid rebuilds the grid from two tables joined by a CARDCODE→IDPARENT relation.
 * Activating a row stores the package in DocYrl, loads the card into the bottom props tab and sets
 * the state of the host's menu tools; the *_Execute tool handlers then act on that package.
 * send_Execute calls sign_reestr_Execute first when not every signature is made. The chosen year
 * and the collapsed packages are read from the user config in the constructor and written back in
 * CloseQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;

using TXTextControl;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ExeCryptor = ZvitInterface.ExeCryptor;

using ZvitData;
using static ZvitData.RepDS;

using ZvitClientInterface;

using ZvitShared;
using ZvitShared.Resource;
using ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;
using ZvitShared.Client;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Mail;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using MELVILIA.Config;

using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.TELDANEX.Appendixes.Appendix6
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCAppTELDANEX6 : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Host window passed to the constructor and used to find toolbar tools by name and to read
        /// the subsystem color. Several methods reach the same host through
        /// Client.Globals.MainWindow instead.
        /// </summary>
        private IMainWindow _MainWindow;

        /// <summary>
        /// Fixed at Month whatever year is selected, so every query, created card and copy uses a
        /// monthly period type, paired with the December date from PerDate.
        /// </summary>
        private EPeriodType PerType
        {
            get
            {
                return EPeriodType.Month;
            }
        }
        /// <summary>
        /// The period date is 1 December of the selected year; picking 2016 in the combo gives day
        /// 1 of month 12 of 2016. Every form-code choice below compares this value with the
        /// ZMonthPersValidate dates. The combo must hold a selection before this is read; the
        /// constructor sets one before any handler can run.
        /// </summary>
        private DateTime PerDate
        {
            get
            {
                return new DateTime(Convert.ToInt32(tsComboYear.SelectedItem), 12, 1);
            }
        }
        /// <summary>
        /// Lower bound for the year list and fallback year when the saved year is missing; set in
        /// the constructor before FillComboYear uses it.
        /// </summary>
        private readonly int beginYear;
        /// <summary>
        /// Card code last pushed into the props tab. AfterRowActivate compares it with the newly
        /// active card so that clicking around inside one row does not reload the same document.
        /// </summary>
        private long _CurCardCode;
        /// <summary>
        /// True only while RefreshGrid rebinds the grid and restores position and collapse state.
        /// ugDocTree_AfterRowExpanded returns early while it is set, so expansions made by the
        /// rebinding do not remove codes from collapseCards.
        /// </summary>
        private bool RefreshGrd;
        /// <summary>
        /// Names of tools the user lacks rights for. It stays null when every right is granted, and
        /// then UpdateAccessButtonTool and DocAddDisabledMenuItemsList do nothing.
        /// </summary>
        private List<string> AccListDisabledBotton;
        /// <summary>
        /// Card codes of top-level package rows the user has collapsed. Loaded from the config in
        /// the constructor, kept current by the collapse and expand handlers and reapplied after
        /// each rebind by refreshCollapsed.
        /// </summary>
        private List<long> collapseCards;
        /// <summary>
        /// Config keys are prefixed with the current firm id, so each firm keeps its own last year
        /// and collapse list; for firm 42 the keys are "42_lastPerDate" and "42_collapseCode".
        /// </summary>
        private string SET_LASTPERDATE;
        private string SET_COLLAPSE;
        private const SubSystems _SubSystem = SubSystems.AppTELDANEX6;
        /// <summary>
        /// Rights flags: the constructor sets both to true first and then replaces them with the
        /// real access checks. They gate the export tools and read-only mode in edit_Execute, and
        /// FillListAccessDisabledButton turns them into the list of hidden tools.
        /// </summary>
        private bool AccExport;
        private bool AccEditDocument;
        /// <summary>
        /// The package document of the active row, that is the top-level card, opened for
        /// properties. AfterRowActivate sets it and clears it to null when no package is active.
        /// Sign, send, delete and edit read its sign data, state and form code, and several methods
        /// load its sign row lazily when FDocSignData is null.
        /// </summary>
        private ZDocumentImplData DocYrl;
        /// <summary>
        /// Status map built once in the constructor; ugDocTree_InitializeRow walks its items to
        /// turn a row's server send state and status into the text of the STAN column.
        /// </summary>
        private GalsaRixNavParams _NAV_PARAMS;

        /// <summary>
        /// Card code of the package that owns the active position: the row's own CARDCODE when it
        /// is top-level, otherwise its parent's. An active cell wins over an active row, and 0 is
        /// returned when neither exists. RefreshGrid writes 0 into a missing package CARDCODE, so a
        /// top-level row always holds a number here.
        /// </summary>
        private long CurrYrlCardCode
        {
            get
            {
                long _CurrCardCode = 0;
                if(ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.ParentRow == null)
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                return _CurrCardCode;
            }
        }
        /// <summary>
        /// Card code of the active row itself, package or child. Child rows whose document has not
        /// been created yet carry no CARDCODE, and for them this returns 0, which AfterRowActivate
        /// uses to fall back to the package.
        /// </summary>
        private long CurrCardCode
        {
            get
            {
                long _CurrCardCode = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != null && ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != null && ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        _CurrCardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                }
                return _CurrCardCode;
            }
        }
        /// <summary>
        /// Form code of the active row itself, not of its package, so with a child row active it is
        /// the child's form. It is 0 when nothing is active.
        /// </summary>
        private long CurrFormCode
        {
            get
            {
                long _CurrFormCode = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    _CurrFormCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    _CurrFormCode= Convert.ToInt64(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                return _CurrFormCode;
            }
        }

        /// <summary>
        /// Grid layout helper created on the first RefreshGrid and reused afterwards; RefreshView
        /// saves the layout before rebinding, LoadView restores it after, and CloseQuery saves it
        /// again without a null check.
        /// </summary>
        private GridController _GrdController;

        public UCAppTELDANEX6(IMainWindow w)
		{
            // Must be set before FillComboYear and the year fallback below read it.
            beginYear = 2012;

            // Keys are built before the config is read, since both lookups below use them.
            SET_LASTPERDATE = Client.Globals.CurrentFirm.ToString() + "_lastPerDate";
            SET_COLLAPSE = Client.Globals.CurrentFirm.ToString() + "_collapseCode";

            // Provisional values; the two access checks after InitializeComponent overwrite both.
            AccExport = true;
            AccEditDocument = true;

			InitializeComponent();
			ugDocTree.DrawFilter = new GridSelectionDrawFilter();
            _MainWindow = w;
            // These startup checks pass false as the last argument, while the tool handlers pass
            // true to IsAccess for their own checks.
            AccEditDocument = SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, false);
            AccExport = SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, false);
            // The year list must exist before a saved year can be matched against it.
            FillComboYear();
            // Unhooked so that setting the year text below does not fire RefreshGrid before the
            // props tab, the collapse list and the navigation map exist; it is hooked again near
            // the end of the constructor.
            tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;

            // The props viewer fills the bottom panel and works with the splitter; it is created
            // even in classic view, where the panel and splitter are then hidden.
            _PropsTabViewer = new UCPropsTab(null, propsSplitter, this) { Dock = DockStyle.Fill, Parent = panelOper };
            (_PropsTabViewer as UCPropsTab).EnableAppendixTab = false;

            //юзеровські настройки
            collapseCards = new List<long>();

            // Settings are stored per control type name, with the firm-prefixed keys inside the
            // dictionary.
            Dictionary<string, string> UserConf = UserConfig.GetConfig(GetType().Name);
            // 0 means no usable saved year; a missing key or a value TryParse rejects leaves it at
            // 0.
            int _setLastPer = 0;
            if (UserConf.ContainsKey(SET_LASTPERDATE))
            {
                int.TryParse(UserConf[SET_LASTPERDATE], out _setLastPer);
            }
            if (UserConf.ContainsKey(SET_COLLAPSE))
            {
                // The collapse list is a semicolon-separated list of card codes, the format
                // written by CollapseRows; entries that do not parse are dropped, so "101;abc;205"
                // yields 101 and 205.
                string cardcodes = UserConf[SET_COLLAPSE];
                if (!string.IsNullOrEmpty(cardcodes))
                {
                    collapseCards.Clear();
                    string[] _cards = cardcodes.Split(new char[] { ';' });
                    foreach (string item in _cards)
                    {
                        long _cardcode;
                        if (long.TryParse(item, out _cardcode))
                        {
                            collapseCards.Add(_cardcode);
                        }
                    }
                }
            }

            //період
            if (_setLastPer > 0 && tsComboYear.Items.Contains(_setLastPer))
            {
                // The saved year is used only when it is still in the list; the items are boxed
                // ints, so Contains compares whole numbers. A saved year that dropped out of the
                // range falls back to the current year, never earlier than beginYear.
                tsComboYear.Text = _setLastPer.ToString();
            }
            else
            {
                tsComboYear.Text = DateTime.Now.Year < beginYear ? beginYear.ToString() : DateTime.Now.Year.ToString();
            }

            //панель внизу
            if (Client.Globals.ModernView)
            {
                // Only the modern view uses the bottom action panel; in classic view the panel and
                // splitter are hidden and FillNextActionTab returns at once.
                FillNextActionTab();
                _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);
                _PropsTabViewer.SubSystemColor = _MainWindow.GetSubSysColor(SubSystems.AppTELDANEX6);
            }
            else
            {
                panelOper.Visible = false;
                propsSplitter.Visible = false;
            }
            // Hooked again now that the initial year is set, so later user changes reload the
            // grid.
            tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;
            // Rights are read once here; UpdateMenu and ShowBtns apply the resulting list to the
            // host's tools each time they run.
            FillListAccessDisabledButton();
            _NAV_PARAMS = new GalsaRixNavParams();
            // The status map is built for the current firm and its juridical flag.
            _NAV_PARAMS.Rebuild(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, 0);
		}

        /// <summary>
        /// Keeps one instance per host: an existing tab of this type is reused, otherwise a new one
        /// is created and linked. In both cases it is then activated and colored.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl ctrl = null;
            foreach(UserControl uc in w.TabUserControls)
            {
                if (uc is UCAppTELDANEX6)
                {
                    ctrl = uc;
                    break;
                }
            }
            if (ctrl == null)
            {
                ctrl = new UCAppTELDANEX6(w);
                w.LinkControl(ctrl);
            }
            w.ActivateControl(ctrl);
            w.ApplySubSysSubColor(SubSystems.AppTELDANEX6, ctrl);
        }

        /// <summary>
        /// Dispatches actions raised by the props tab by name. Every handled name except Edit sets
        /// e.Perfomed; unknown names are ignored.
        /// </summary>
        void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            switch (e.Name)
            {
                case "Edit":
                {
                    // A blocked package is left as it is.
                    if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                        break;

                    #region проверка подписчиков
                    // Editing needs the signer check to pass for the active package.
                    if (!Utils.CheckSigners(CurrYrlCardCode, false))
                        break;
                    #endregion

                    #region Удаление документов из журнала подписей
                    // Removes the package from the signing registry and the sign journal. Status
                    // and send state are reset only when the registry removal reports true.
                    bool b_del = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, CurrYrlCardCode);
                    ObjHelper.GetReps.DeleteFromCardJournalAllSign(CurrYrlCardCode);
                    #endregion

                    #region Сброс интерфейса
                    if (b_del)
                    {
                        ObjHelper.GetReps.SaveDocStatus(CurrYrlCardCode, (int)DocStatus.Created);
                        ObjHelper.GetReps.SaveDocSTT(CurrYrlCardCode, (int)DocSendStt.NotSent);

                        //Возвращаем статус доков РРО Приложения 6
                        #region Сброс статуса, удаление сведений о подписи под РРО Приложения 6
                        if (DocYrl.FormCode == 13139 || DocYrl.FormCode == 13450 || DocYrl.FormCode == 16184 || DocYrl.FormCode == 19793)//"PFUFOR6_1", "PFUFOR6_12", "PFUFOR6_16", "PFUFOR6_18"
                        {
                            // For these four package forms the children are signed together with
                            // the package in sign_reestr_Execute, so each child with a positive
                            // code gets the same registry and journal cleanup and, when its
                            // removal reports true, the same reset.
                            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(CurrYrlCardCode))
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                    {
                                        long _cardcode = Convert.ToInt64(row["CODE"]);
                                        if (_cardcode > 0)
                                        {
                                            bool b = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, _cardcode);
                                            ObjHelper.GetReps.DeleteFromCardJournalAllSign(_cardcode);
                                            if (b)
                                            {
                                                ObjHelper.GetReps.SaveDocStatus(_cardcode, (int)DocStatus.Created);
                                                ObjHelper.GetReps.SaveDocSTT(_cardcode, (int)DocSendStt.NotSent);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // The in-memory package is brought in line with what was just saved, so
                        // menus, the action tab and later checks see the reset without reopening
                        // the card.
                        DocYrl.FDocSendStt = DocSendStt.NotSent;
                        DocYrl.FStatus = DocStatus.Created;
                        DocYrl.FDocSignData = null;


                        // The grid is reloaded before the action tab is rebuilt, so the tab reads
                        // the new row state.
                        RefreshGrid();
                        FillNextActionTab();
                    }
                    #endregion

                    break;
                }
                case "Create":

                    // yrlCardCode starts at 0, so CreateYrlAndDoc always makes a new package here.
                    // The form is 11829 before ZMonthPersValidate.Date01_2016 and the period's
                    // package form from then on. cardCode comes back as the package itself when
                    // that form counts as a package form, otherwise as a new child of it.
                    long yrlCardCode = 0;
                    long cardCode; int frmCode = 11829; 
                    if (PerDate >= ZMonthPersValidate.Date01_2016)
                    {
                        frmCode = ContibutionFunc.GetYrl6ByPeriod(PerDate);
                    }
                    this.CreateYrlAndDoc(frmCode, true, PerDate, PerType, ref yrlCardCode, out cardCode);
                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
                    // The new card opens with ReadOnly operations and is shown in the document
                    // view of this subsystem.
                    doc.EnableOp = EnableOperations.ReadOnly;
                    DocManager.OpenDocView(doc, SubSystems.AppTELDANEX6);
                    e.Perfomed = true;
                    break;
                case "Sign":
                    // Sign and both send actions reuse the toolbar handlers with a null tool
                    // argument.
                    sign_reestr_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Send":
                case "SendAgain":
                    send_Execute(null);
                    e.Perfomed = true;
                    break;
                case "CheckMail":
                    Utils.GetMailer().Receive(false);
                    e.Perfomed = true;
                    break;
                case "SendToCorp":
                    SendCorp();
                    e.Perfomed = true;
                    break;
            }
        }
        /// <summary>
        /// The license check here uses the AppTELDANEX5 subsystem. A receiver is asked for only after a
        /// valid check. Documents go out only when the chosen address type is FilialCorp.
        /// </summary>
        private void SendCorp()
        {
            #region получение почты для отправки
            // Defaults only; SelectReceiver overwrites all three when the license check passes.
            MailAddrType at = MailAddrType.FilialSabt;
            string endAddrText = null; long rcv = 0;

            ExeCryptor.KeyChkResult _KeyChkResult;
            ExeCryptor.IProtect protectService = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();
            _KeyChkResult = protectService.CanProcessDocDate(Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.AppTELDANEX5, Client.Globals.InteropMode == PrgInteropMode.Terminal);
            // In terminal mode a valid key also needs the right to run the TELDANEX module,
            // otherwise the result becomes NotLic.
            if (_KeyChkResult == ExeCryptor.KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.Terminal && !protectService.CanRunModule(Client.Globals.CurrentFirm, SubSystems.TELDANEX))
            {
                _KeyChkResult = ExeCryptor.KeyChkResult.NotLic;
            }

            // The receiver dialog is shown only after a passing check; cancelling it returns
            // without a message.
            if (_KeyChkResult == ExeCryptor.KeyChkResult.Ok && !DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out at, out endAddrText, out rcv))
            {
                return;
            }
            #endregion

            // CmplInvalid gets its own resource text; any other failed result shows the general
            // license warning.
            if (_KeyChkResult != ExeCryptor.KeyChkResult.Ok)
            {
                MsgBox.Show(_KeyChkResult == ExeCryptor.KeyChkResult.CmplInvalid
                    ? Properties.Resources.CmplInvalid
                    : LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region Отсылка Почты
            // The crypto transaction is opened before sending and always closed in finally, even
            // when sending throws.
            DocSigner.BeginCryptoTrans(false);
            try
            {
                if (at == MailAddrType.FilialCorp)
                {
                    List<ZvitInterface.ZDocumentImplData> lst = new List<ZvitInterface.ZDocumentImplData> { DocYrl };
                    // For the four package forms every child with a positive code is opened for
                    // properties and sent in the same list; codes that fail to open are skipped.
                    if (DocYrl.FormCode == 13139 || DocYrl.FormCode == 13450 || DocYrl.FormCode == 16184 || DocYrl.FormCode == 19793)
                    {
                        using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                {
                                    long _cardcode = Convert.ToInt64(row["CODE"]);
                                    if (_cardcode > 0)
                                    {
                                        ZDocumentImplData _Doc = ObjHelper.GetReps.OpenDocumentForProp(_cardcode, false);
                                        if(_Doc != null)
                                        {
                                            lst.Add(_Doc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The list is sent only for the FilialCorp address type; any other chosen type
                    // ends the transaction without sending.
                    DocManager.PrivateSendDocuments(rcv, lst, SubSystems.AppTELDANEX5);
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(null);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the status text and the list of suggested actions shown on the props tab's
        /// action pane.
        /// </summary>
        void FillNextActionTab()
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbStatus = new StringBuilder();
            #region Проверки для отображения вкладки "Дальнейшие действия"

            // Only the modern view has the action pane.
            if (!Client.Globals.ModernView)
                return;

            // With no package for the year, the pane shows the no-package status and one
            // suggestion, to create a package.
            if (DocYrl == null)
            {
                sbStatus.Append(Properties.MonthPers.NoPackage6);
                sb.Append(DocEditAction.DOT);
                sb.Append(Properties.MonthPers.CreatePackage);
                _PropsTabViewer.SetActionContent(sbStatus.ToString(), sb.ToString());
                return;
            }

            // The shared appendix 5/6 helper fills both builders for the active package, taking
            // the export and edit rights into account.
            TELDANEXFunc.FillNextActionTabAppendix5And6(CurrYrlCardCode, sb, sbStatus, AccExport, AccEditDocument);

            _PropsTabViewer.SetActionContent(sbStatus.ToString(), sb.ToString());

            // The props tab is refreshed only when it holds a document.
            if (_PropsTabViewer.DocData != null)
            {
                _PropsTabViewer.UpdatePropsTab();
            }

            #endregion
        }

        /// <summary>
        /// Lists the years from one before the start year up to next year. With WorkDateBeg in 2010
        /// and the current year 2024 the start is 2012, so the list runs 2011 to 2025; with
        /// WorkDateBeg in 2018 it runs 2017 to 2025.
        /// </summary>
        private void FillComboYear()
        {
            int yearStart;
            if (Client.Globals.WorkDateBeg.Year <= beginYear)
            {
                yearStart = beginYear;
            }
            else
            {
                yearStart = Client.Globals.WorkDateBeg.Year;
            }
            for (int i = yearStart - 1; i <= DateTime.Now.Year + 1; i++)
            {
                tsComboYear.Items.Add(i);
            }
        }

        #region ITabUserControl Members


        /// <summary>
        /// Called when this tab becomes active: shows the shared tools this control uses, replays
        /// row activation to set the per-row tool states, then applies the rights list last so that
        /// hidden tools stay hidden whatever the earlier steps enabled.
        /// </summary>
        public void UpdateMenu()
        {
            ToolBase _action;

            _action = _MainWindow.GetMenuItemByName("send");
            if (_action != null)
            {
                _action.SharedProps.Visible = true;
            }
            _action = _MainWindow.GetMenuItemByName("check_doc");
            if (_action != null)
            {
                _action.SharedProps.Visible = true;
            }
            _action = _MainWindow.GetButtonToolByName("save_crypt_doc");
            if (_action != null)
            {
                _action.SharedProps.Visible = true;
            }
            _action = _MainWindow.GetButtonToolByName("crtNaklFormFromTELDANEX");
            if (_action != null)
            {
                // The invoice-conversion tool is shown only when the InZvit flag is set.
                _action.SharedProps.Visible = Client.Globals.InZvit;
            }
            _action = Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (_action != null)
            {
                // The site exchange tools are shown only when CurrentFirmDept is an empty string.
                _action.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;
            }
            _action = Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (_action != null)
            {
                _action.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;
            }

            // Replays the activation handler with empty event arguments to set the row-dependent
            // tools for the current position.
            ugDocTree_AfterRowActivate(ugDocTree, new EventArgs());

            UpdateAccessButtonTool();
        }

        /// <summary>
        /// Saves the grid layout, the selected year and the collapsed packages, then always returns
        /// true, so closing is never refused. _GrdController must already exist here.
        /// </summary>
        public bool CloseQuery()
        {
            _GrdController.SaveViewFirstBand();

            Dictionary<string, string> UserConf = UserConfig.GetConfig(GetType().Name);
            if (!UserConf.ContainsKey(SET_LASTPERDATE))
            {
                // The key is added on first save and overwritten afterwards.
                UserConf.Add(SET_LASTPERDATE, PerDate.Year.ToString());
            }
            else
            {
                UserConf[SET_LASTPERDATE] = PerDate.Year.ToString();
            }
            if (!UserConf.ContainsKey(SET_COLLAPSE))
            {
                // The collapse list saved here is read from the grid's current rows by
                // CollapseRows, not from collapseCards.
                UserConf.Add(SET_COLLAPSE, CollapseRows);
            }
            else
            {
                UserConf[SET_COLLAPSE] = CollapseRows;
            }
            UserConfig.SaveConfig(GetType().Name, UserConf);

            return true;
        }

        /// <summary>
        /// Fixed tab caption; assignments are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Додаток 6.";
            }
            set
            {
                //nothing to do
            }
        }

        /// <summary>
        /// Reloads the grid for the current year while keeping the user's column layout: it is
        /// saved first so that RefreshGrid's LoadView restores it.
        /// </summary>
        public void RefreshView()
        {
            #region сохранение вида грида
            if (_GrdController != null)
            {
                _GrdController.SaveViewFirstBand();
            }
            #endregion

            // The helper is told the active package before the rows are rebuilt.
            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            RefreshGrid();

            // The card journal in the props tab is reloaded only in the modern view.
            if (_PropsTabViewer != null && Client.Globals.ModernView)
            {
                _PropsTabViewer.UpdateCardJournal();
            }
            ChangeSignDocMenuItems();
        }
        #endregion

        #region ITabPropsTab Members

        /// <summary>
        /// Bottom props tab; created in the constructor in both views and used by the action,
        /// activation and menu code.
        /// </summary>
        private IPropsTabViewer _PropsTabViewer;

        /// <summary>
        /// Send states NonSigned, DeclineSign and PackDecline give an empty text. The sign queue
        /// belongs to the firm and the AppTELDANEX6 part, not to this card.
        /// </summary>
        public string DocStateText
        {
            set
            {
                //nothing to do
            }
            get
            {
                ZDocumentImplData doc = null;
                // The sign queue is built for the firm and the AppTELDANEX6 part on every read,
                // even when no package is active.
                SignInfo[] SignInformation = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.AppTELDANEX6);
                string repNavigateText = string.Empty;
                // With no active package the text stays empty.
                if (CurrYrlCardCode > 0)
                {
                    // The package card is reopened for properties on every read rather than taken
                    // from DocYrl.
                    doc = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);
                    switch (doc.FDocSendStt)
                    {
                        case DocSendStt.NonSigned:
                        case DocSendStt.DeclineSign:
                        case DocSendStt.PackDecline:
                            break;
                        case DocSendStt.NotSent:
                            // An unsent package is described by its edit status; DocLocked and
                            // Created share one text, and statuses not listed leave the text
                            // empty.
                            switch (doc.FStatus)
                            {
                                case DocStatus.DocLocked:
                                case DocStatus.Created:
                                    repNavigateText = GalsaRix.RstNavOne2;
                                    break;
                                case DocStatus.Comleted:
                                    repNavigateText = GalsaRix.RstNavOne15;
                                    break;
                                case DocStatus.Checked:
                                    repNavigateText = GalsaRix.RstNavOne3;
                                    break;
                                case DocStatus.Accepted:
                                    repNavigateText = GalsaRix.RstNavOne4;
                                    break;
                            }
                            break;
                        // While the package is being signed the queue is checked in a fixed order,
                        // SignedUnknown, then WaitSign, then OtherRejected, and the first match
                        // wins; no match leaves the text empty.
                        case DocSendStt.PackInSigning:
                            //Ожидает подписания
                            if (SignInfo.ContainsState(SignInformation, DocSignState.SignedUnknown))
                            {
                                repNavigateText = GalsaRix.RstNavOne6;
                                break;
                            }
                            if (SignInfo.ContainsState(SignInformation, DocSignState.WaitSign))
                            {
                                repNavigateText = GalsaRix.RstNavOne7;
                                break;
                            }
                            if (SignInfo.ContainsState(SignInformation, DocSignState.OtherRejected))
                            {
                                repNavigateText = GalsaRix.RstNavOne8;
                                break;
                            }
                            break;
                        // A signed package waiting for dispatch still reports a pending or
                        // rejected signer first; only with neither does it get the dispatched
                        // text.
                        case DocSendStt.AwaitingDispatch:
                            //подписан
                            if (SignInfo.ContainsState(SignInformation, DocSignState.WaitSign))
                            {
                                repNavigateText = GalsaRix.RstNavOne7;
                                break;
                            }
                            if (SignInfo.ContainsState(SignInformation, DocSignState.OtherRejected))
                            {
                                repNavigateText = GalsaRix.RstNavOne8;
                                break;
                            }

                            repNavigateText = GalsaRix.RstNavOne9;
                            break;
                        // Fully signed: a rejection by another signer takes priority, otherwise
                        // the same text as a dispatched package is used.
                        case DocSendStt.Signed:
                            //Подписан весь
                            if (SignInfo.ContainsState(SignInformation, DocSignState.OtherRejected))
                            {
                                repNavigateText = GalsaRix.RstNavOne8;
                                break;
                            }

                            repNavigateText = GalsaRix.RstNavOne9;
                            break;
                        case DocSendStt.DispatchComplete:
                        case DocSendStt.PartDispatchComplete:
                            //Отправлен
                            repNavigateText = GalsaRix.RstNavOne9;
                            break;
                        case DocSendStt.EasyKindSending:
                            repNavigateText = GalsaRix.RstNavOne10;
                            break;
                        case DocSendStt.SignedByFront:
                            repNavigateText = GalsaRix.RstNavOne11;
                            break;
                        case DocSendStt.DispatchCompleteByFront:
                            repNavigateText = GalsaRix.RstNavOne12;
                            break;
                        case DocSendStt.RefusedFromAccepted:
                            repNavigateText = GalsaRix.RstNavOne13;
                            break;
                        case DocSendStt.CanceledByTheReceiver:
                            repNavigateText = GalsaRix.RstNavOne14;
                            break;
                    }
                }
                return repNavigateText;
            }
        }

        #endregion

        #region ITabProto Members
        /// <summary>
        /// The control shows a single page.
        /// </summary>
        public int VisiblePageCount
        {
            get
            {
                return 1;
            }

        }

        #endregion

        #region ITabErrorSelecter Members

        /// <summary>
        /// Error selection changes are not acted on here.
        /// </summary>
        public void SelecterErrorChanged(ErorrInfo ei)
        {
            //nothing to do;
        }

        /// <summary>
        /// The error tab is always allowed.
        /// </summary>
        public bool EnableErrorTab
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region ITabProto Members


        /// <summary>
        /// Protocol events are not acted on here.
        /// </summary>
        public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
            //do nothing
        }

        #endregion

        #region ITabPropsDocEditAdapter Members

        /// <summary>
        /// This control reacts to none of the adapter callbacks below; all five have empty bodies.
        /// </summary>
        public void RefreshDocSendStt()
        {
        }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }

        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
        }

        public void ActionExecute(string href)
        {
        }

        #endregion

        #region PropsTab

        /// <summary>
        /// Runs on every row activation: syncs the props tab and DocYrl with the new position, then
        /// sets the sign tools and the row-dependent menu tools.
        /// </summary>
        void ugDocTree_AfterRowActivate(object sender, EventArgs e)
        {
            // The shared helper is told which package is active before anything else runs.
            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            #region Обновление Таба с документом и информации в таблице "Карта Документа"
            #region Обновление Таба с документом
            // When a package is active the props tab shows the active row's own card, falling back
            // to the package when the row has no card; a child row with no document yet therefore
            // shows the package.
            if (CurrYrlCardCode > 0)
            {
                long _tmpCode = CurrYrlCardCode;
                if (CurrCardCode > 0)
                    _tmpCode = CurrCardCode;

                // Nothing is reloaded when the same card stays active.
                if (_CurCardCode != _tmpCode)
                {
                    _CurCardCode = _tmpCode;
                    if (_PropsTabViewer != null)
                    {
                        #region обновление проперти инфо таба
                        if (_CurCardCode > 0)
                        {
                            ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(_CurCardCode, false);
                            _PropsTabViewer.DocData = doc;
                        }
                        else
                        {
                            _PropsTabViewer.DocData = null;
                        }
                        #endregion
                        #region обновление ДокЯрл и доп вкладки

                        // When the loaded card is the package it is reused for DocYrl; otherwise
                        // the package is opened separately, so DocYrl always refers to the
                        // package, never to a child.
                        if (_CurCardCode == CurrYrlCardCode)
                        {
                            DocYrl = _PropsTabViewer.DocData;
                        }
                        else
                        {
                            DocYrl = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);
                        }

                        if (Client.Globals.ModernView)
                        {
                            FillNextActionTab();
                        }
                        #endregion
                    }
                }
            }
            else if (_CurCardCode != CurrYrlCardCode)
            {
                // No package is active, which happens on an empty year: DocYrl and the props tab
                // are cleared once and the action pane shows the no-package suggestion.
                _CurCardCode = CurrYrlCardCode;
                DocYrl = null;
                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.DocData = DocYrl;

                    if (Client.Globals.ModernView)
                    {
                        FillNextActionTab();
                    }
                }
            }
            #endregion

            // Sign tools follow the new DocYrl.
            ChangeSignDocMenuItems();

            #endregion
            #region меняем видимость menuItem 
            // Form code, card code and form type of the active row; DBNull values leave them at 0,
            // so a row with no card gives _CardCode 0.
            int _FormType = 0;
            long _CardCode = 0;
            int frmCode = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    _CardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    _FormType = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    _CardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    _FormType = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
            }
            ToolBase _action = null;
            // For forms 6838, 7255 and 7256 the crtCanceled tool is enabled when the row is an
            // initial form (FORM_TYPE 1) or has no card yet. In every other case it is disabled
            // and stays visible only while PerDate is before ZMonthPersValidate.Date12_2012.
            switch (frmCode)
            {
                case 6838:
                case 7255:
                case 7256:
                        _action = _MainWindow.GetMenuItemByName("crtCanceled");
                        if (_action != null && (_FormType == 1 || _CardCode == 0))
                        {
                            _action.SharedProps.Visible = true;
                            _action.SharedProps.Enabled = true;
                        }
                        else
                        {
                            if (PerDate >= ZMonthPersValidate.Date12_2012)
                            {
                                _action.SharedProps.Visible = false;
                            }
                            else
                            {
                                _action.SharedProps.Visible = true;
                            }
                            _action.SharedProps.Enabled = false;
                        }
                    break;
                default:
                        _action = _MainWindow.GetMenuItemByName("crtCanceled");
                        if (_action != null)
                        {
                            if (PerDate >= ZMonthPersValidate.Date12_2012)
                            {
                                _action.SharedProps.Visible = false;
                            }
                            else
                            {
                                _action.SharedProps.Visible = true;
                            }
                            _action.SharedProps.Enabled = false;
                        }
                    break;
            }
            // For the same three forms crtRetired is enabled under the same condition and
            // otherwise shown disabled; for any other form it is hidden and disabled.
            switch (frmCode)
            {
                case 6838:
                case 7255:
                case 7256:
                        _action = _MainWindow.GetMenuItemByName("crtRetired");
                        if (_action != null && (_FormType == 1 || _CardCode == 0))
                        {
                            _action.SharedProps.Visible = true;
                            _action.SharedProps.Enabled = true;
                        }
                        else
                        {
                            _action.SharedProps.Visible = true;
                            _action.SharedProps.Enabled = false;
                        }
                    break;
                default:
                        _action = _MainWindow.GetMenuItemByName("crtRetired");
                        if (_action != null)
                        {
                            _action.SharedProps.Visible = false;
                            _action.SharedProps.Enabled = false;
                        }
                    break;
            }

            // The crtaddtab1 tool is offered only when the active row has one of the four listed
            // forms.
            _action = _MainWindow.GetMenuItemByName("crtaddtab1");//Информация о пенсионерах
            if (_action != null)
            {
                switch (frmCode)
                {
                    case 13451://формы "ПФУ РРО6 Додаток 1"
                    case 13140://"ПФУ РРО6 Зглиб"
                    case 16191:
                    case 19794:
                        _action.SharedProps.Visible = true;
                        _action.SharedProps.Enabled = true;
                        break;
                    default:
                        _action.SharedProps.Visible = false;
                        _action.SharedProps.Enabled = false;
                        break;
                }
            }
            // The crtaddtab3 tool is offered only for form 19796.
            _action = _MainWindow.GetMenuItemByName("crtaddtab3");//Дополнительные сведения о пенсионерах при начислении компенсации в соответствии с Законом Украины «О основных принципах социальной защиты лиц с инвалидностью в Украине»
            if (_action != null)
            {
                switch (frmCode)
                {
                    case 19796://формы "ПФУ РРО6 Додаток 3"
                        _action.SharedProps.Visible = true;
                        _action.SharedProps.Enabled = true;
                        break;
                    default:
                        _action.SharedProps.Visible = false;
                        _action.SharedProps.Enabled = false;
                        break;
                }
            }
            // The row tools below (del, edit, send, print, save_crypt_doc, copy) are all enabled
            // only when the active row has a positive card code; rows with no document disable
            // them.
            _action = _MainWindow.GetMenuItemByName("del");//удаление строки
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            _action = _MainWindow.GetMenuItemByName("edit");//редактирование документа
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            _action = _MainWindow.GetMenuItemByName("send");//отправка документа
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            _action = _MainWindow.GetMenuItemByName("print");//печать документа
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            _action = _MainWindow.GetMenuItemByName("save_crypt_doc");//Сохранить пакет
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            _action = _MainWindow.GetMenuItemByName("copy");//Копируем документ
            if (_action != null)
            {
                if (_CardCode > 0)
                {
                    _action.SharedProps.Enabled = true;
                }
                else
                {
                    _action.SharedProps.Enabled = false;
                }
            }
            // Export needs the export right and a document in the props tab.
            _action = Client.Globals.MainWindow.GetMenuItemByName("export");//Экспорт пакета
            if (_action != null)
            {
                _action.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
            }
            // The PDF export tool is updated only for firms that are not juridical; for a
            // juridical firm its state is left unchanged here.
            _action = Client.Globals.MainWindow.GetMenuItemByName("exportPDF");//Экспорт пакета в PDF (визуалка)
            if (_action != null && !Client.Globals.IsCurrFirmJur)
            {
                _action.SharedProps.Visible = _action.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
            }
            _action = Client.Globals.MainWindow.GetMenuItemByName("exportAll");//Экспорт всех документов 
            if (_action != null)
            {
                _action.SharedProps.Visible = _action.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
            }
            #endregion
        }

        /// <summary>
        /// The check and sign tools are first enabled whenever a package is active. The package's
        /// sign row is then loaded if it is still missing, and any package state other than Edit or
        /// View disables both tools again.
        /// </summary>
        void ChangeSignDocMenuItems()
        {
            ToolBase _action = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
            if (_action != null)
            {
                _action.SharedProps.Enabled = CurrYrlCardCode > 0;
            }
            _action = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
            if (_action != null)
            {
                _action.SharedProps.Enabled = CurrYrlCardCode > 0;
            }
            if (DocYrl != null)
            {
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable dt;
                    // The sign row is read from the signing data only when the package does not
                    // hold one yet; an empty result leaves FDocSignData null.
                    dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);

                    if (dt != null && dt.Rows.Count != 0)
                    {
                        DocYrl.FDocSignData = dt[0];
                    }
                }
                if (DocYrl.FDocState != DocState.Edit && DocYrl.FDocState != DocState.View)
                {
                    _action = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
                    if (_action != null)
                    {
                        _action.SharedProps.Enabled = false;
                    }
                    _action = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
                    if (_action != null)
                    {
                        _action.SharedProps.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a receipt cell opens that receipt. The KVT columns exist only in classic
        /// view, where RefreshGrid fills them from the journal.
        /// </summary>
        void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if ((e.Cell.Column.Key == "KVT1") || (e.Cell.Column.Key == "KVT2") || (e.Cell.Column.Key == "KVT3"))
            {
                if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // The journal code comes from the matching CODEKVT column; a value below 1
                    // means there is nothing to open.
                    long CardCode = GetKvtCode(e.Cell);
                    if (CardCode < 1)
                    {
                        return;
                    }
                    DocJournalDS.CARDJOURNALOPERDataTable cardJournalTable =
                        ObjHelper.GetReps.GetCardJournalByCode(CardCode);
                    if (cardJournalTable.Count == 0)
                    {
                        return;
                    }
                    DocJournalDS.CARDJOURNALOPERRow _Row = cardJournalTable[0];
                    // Only journal operations 6, 7 and 8 are shown, the same three types
                    // RefreshGrid places into KVT1, KVT2 and KVT3.
                    if (_Row.OPERTYPE == 6 || _Row.OPERTYPE == 7 || _Row.OPERTYPE == 8)
                    {
                        using (Personification.FormKVT fKVT = new EvreTix.TELDANEX.Personification.FormKVT())
                        {
                            // When no receipt control can be built the dialog is never shown; the
                            // using block still disposes the form.
                            Doc.USKVT uskvt = Doc.USKVT.CreateKvtInstance(_Row, true);

                            if (uskvt == null)
                            {
                                return;
                            }

                            uskvt.Dock = DockStyle.Fill;
                            fKVT.Controls.Add(uskvt);
                            fKVT.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A double click on a row acts like pressing Enter: both call edit_Execute.
        /// </summary>
        void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            edit_Execute(null);
        }

        /// <summary>
        /// Styles each row as the grid binds it. The STATUS value sets the status image and text
        /// color, and FORM_TYPE 1 to 4 fills FORM_TYPENAME with its display name. From
        /// ZMonthPersValidate.Date01_2016 on, the STAN text is also derived from the send state.
        /// </summary>
        void ugDocTree_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region оформление представление ячейки строки грида

            if (e.Row.Cells.Count > 0)
            {
                if (e.Row.Cells["STATUS"].Value != DBNull.Value)
                {
                    int _Status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);
                    // Status 2 adds the chk image and 3 the excl image with the error color; 4 and
                    // 5 only recolor the text. Other values, including the 0 RefreshGrid writes on
                    // package rows, leave the row unstyled.
                    switch (_Status)
                    {
                        case 2:
                            e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = Properties.Resources.chk;
                            break;
                        case 3:
                            e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = Properties.Resources.excl;
                            e.Row.Appearance.ForeColor = ZvitColors.RecError;
                            break;
                        case 4:
                            e.Row.Appearance.ForeColor = ZvitColors.RecImport;
                            break;
                        case 5:
                            e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                            break;
                    }
                }

                if (e.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    int _FormType = Convert.ToInt32(e.Row.Cells["FORM_TYPE"].Value);
                    // FORM_TYPE values outside 1 to 4 leave the name cell as loaded.
                    switch (_FormType)
                    {
                        case 1:
                            e.Row.Cells["FORM_TYPENAME"].Value = "Початкова";
                            break;
                        case 2:
                            e.Row.Cells["FORM_TYPENAME"].Value = "Коригуюча";
                            break;
                        case 3:
                            e.Row.Cells["FORM_TYPENAME"].Value = "Скасовуюча";
                            break;
                        case 4:
                            e.Row.Cells["FORM_TYPENAME"].Value = "Призначення пенсії";
                            break;
                    }
                }
            }           

            // Rows with children, that is packages, get a green-yellow background, but only in
            // Standard interop mode.
            if (e.Row.HasChild())
            {
                if (Client.Globals.InteropMode == PrgInteropMode.Standard)
                {
                    e.Row.Appearance.BackColor = Color.GreenYellow;
                }
            }
            if (e.Row.HasChild() && e.Row.Cells["FORMCODE"].Value != DBNull.Value)
            {
                // In the December 2013 period a package row of form 8927 or 9711 is painted red
                // instead.
                if (PerDate == ZMonthPersValidate.Date12_2013)
                {
                    if(Convert.ToInt32(e.Row.Cells["FORMCODE"].Value) == 8927 || Convert.ToInt32(e.Row.Cells["FORMCODE"].Value) == 9711)
                        e.Row.Appearance.BackColor = Color.Red;
                }
            }
            if (e.Row.Cells.Count > 0 && PerDate >= ZMonthPersValidate.Date01_2016)
            {
                // Missing SENDSTT or STATUS values count as 0; SENDSTT is a string column, and
                // Convert parses its digits.
                int _SENDSTT = 0;
                if (e.Row.Cells["SENDSTT"].Value != null && e.Row.Cells["SENDSTT"].Value != DBNull.Value)
                    _SENDSTT = Convert.ToInt32(e.Row.Cells["SENDSTT"].Value);
                int _STATUS = 0;
                if (e.Row.Cells["STATUS"].Value != null && e.Row.Cells["STATUS"].Value != DBNull.Value)
                    _STATUS = Convert.ToInt32(e.Row.Cells["STATUS"].Value);

                object objErrKvt = e.Row.Cells["ERRKVT"].Value;
                // Any ERRKVT value puts the error image into the STAN cell.
                if(objErrKvt != null && objErrKvt != DBNull.Value)
                {
                    e.Row.Cells["STAN"].Appearance.Image = Properties.Resources.excl;
                }

                //клиентский статус, исходя из серверного
                foreach (NavFltrItem item in _NAV_PARAMS.Values)
                {
                    // The first navigation item whose States include the send state wins. It
                    // applies when its Statuses list is empty or contains the row status, so the
                    // order of _NAV_PARAMS.Values decides between overlapping items. An exception
                    // while testing an item skips that item.
                    try
                    {
                        if (item.States.Contains((DocSendStt)_SENDSTT))
                        {
                            if (item.Statuses.Count == 0)
                            {
                                e.Row.Cells["STAN"].Value = item.NameOne;
                                break;
                            }
                            else if (item.Statuses.Contains((DocStatus)_STATUS))
                            {
                                e.Row.Cells["STAN"].Value = item.NameOne;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
			
			#endregion
        }

        /// <summary>
        /// Enter opens or creates the active document, the same as a double click.
        /// </summary>
        void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                edit_Execute(null);
            }
        }

        /// <summary>
        /// Each year change reloads the grid for the new PerDate.
        /// </summary>
        void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Rebuilds the grid for the selected year: packages of the firm become the top band and
        /// their nodes the child band, linked by CARDCODE→IDPARENT. The active position is saved
        /// before rebinding and restored afterwards by list index, then the collapse state and
        /// layout are reapplied.
        /// </summary>
        private void RefreshGrid()
        {
            #region запоминаем позиции кареток грида
            // Saves where the cursor was. iFirstBand is the list index of the active package, or
            // of the parent of the active child, whose own index goes into iChildBand. IsExpanded
            // stays true when a package row was active and turns false when a child was.
            int iFirstBand = 0, iChildBand = 0;
            bool IsExpanded = true;
            if (ugDocTree.ActiveRow != null)
            {
                foreach (UltraGridRow fatherRow in ugDocTree.Rows)
                {
                    if (fatherRow.IsActiveRow)
                    {
                        iFirstBand = fatherRow.ListIndex;
                        break;
                    }
                    foreach (UltraGridRow row in fatherRow.ChildBands[0].Rows)
                    {
                        if (row.Activated)
                        {
                            iChildBand = row.ListIndex;
                            iFirstBand = fatherRow.ListIndex;
                            IsExpanded = false;
                            break;
                        }
                    }
                }
            }
            #endregion

            long SupplCode = Client.Globals.CurrentFirm;
            // Package table. It has the same columns as the node table, minus IDPARENT, plus the
            // receipt columns in classic view; rows are copied in with ImportRow, so the names
            // must match those of the query results.
            DataTable dtadditions = new DataTable("dtadditions");
            dtadditions.Columns.Add("FORMCODE", typeof(long));
            dtadditions.Columns.Add("CHARCODE", typeof(string));
            dtadditions.Columns.Add("CARDCODE", typeof(long));
            dtadditions.Columns.Add("MODDATE", typeof(DateTime));
            dtadditions.Columns.Add("STATUS", typeof(long));
            dtadditions.Columns.Add("LISTSCNT", typeof(string));
            dtadditions.Columns.Add("DOCSTATUS", typeof(string));
            dtadditions.Columns.Add("STAN", typeof(string));
            dtadditions.Columns.Add("FORM_TYPE", typeof(long));
            dtadditions.Columns.Add("FORM_TYPENAME", typeof(string));
            if (!Client.Globals.ModernView)
            {
                dtadditions.Columns.Add("KVT1", typeof(string));
                dtadditions.Columns.Add("KVT2", typeof(string));
                dtadditions.Columns.Add("KVT3", typeof(string));
                dtadditions.Columns.Add("CODEKVT1", typeof(long));
                dtadditions.Columns.Add("CODEKVT2", typeof(long));
                dtadditions.Columns.Add("CODEKVT3", typeof(long));
            }
            dtadditions.Columns.Add("NAME", typeof(string));
            dtadditions.Columns.Add("SENDSTT", typeof(string));
            dtadditions.Columns.Add("ERRKVT", typeof(int));


            // Node table for the child band; IDPARENT links each node to its package.
            DataTable dtNodes = new DataTable("dtNodes");
            dtNodes.Columns.Add("FORMCODE", typeof(long));
            dtNodes.Columns.Add("CHARCODE", typeof(string));
            dtNodes.Columns.Add("CARDCODE", typeof(long));
            dtNodes.Columns.Add("MODDATE", typeof(DateTime));
            dtNodes.Columns.Add("STATUS", typeof(long));
            dtNodes.Columns.Add("LISTSCNT", typeof(string));
            dtNodes.Columns.Add("DOCSTATUS", typeof(string));
            dtNodes.Columns.Add("STAN", typeof(string));
            dtNodes.Columns.Add("FORM_TYPE", typeof(long));
            dtNodes.Columns.Add("FORM_TYPENAME", typeof(string));
            dtNodes.Columns.Add("NAME", typeof(string));
            dtNodes.Columns.Add("IDPARENT", typeof(long));
            dtNodes.Columns.Add("SENDSTT", typeof(string));
            dtNodes.Columns.Add("ERRKVT", typeof(int));


            #region документы Додаток 6
            // Package form: 11829 before ZMonthPersValidate.Date01_2016, from then on the form
            // GetYrl6ByPeriod picks for the period.
            int _REPORT = 11829;//доки платника внесків Додаток 6
            if (PerDate >= ZMonthPersValidate.Date01_2016)
            {
                _REPORT = ContibutionFunc.GetYrl6ByPeriod(PerDate);
            }

            DataTable dtDoc = ObjHelper.GetAppendixTELDANEX.GetDocByFormCode(_REPORT, SupplCode, (int)PerType, PerDate);
            // In classic view the query result gets the receipt columns as well, so the values can
            // be written onto each row before it is imported.
            if(!Client.Globals.ModernView)
            {
                dtDoc.Columns.Add("KVT1", typeof(string));
                dtDoc.Columns.Add("KVT2", typeof(string));
                dtDoc.Columns.Add("KVT3", typeof(string));
                dtDoc.Columns.Add("CODEKVT1", typeof(long));
                dtDoc.Columns.Add("CODEKVT2", typeof(long));
                dtDoc.Columns.Add("CODEKVT3", typeof(long));
            }
            foreach (DataRow dr in dtDoc.Rows)
            {
                long _CardCode = 0;
                if (dr["CARDCODE"] != DBNull.Value)
                {
                    _CardCode = Convert.ToInt64(dr["CARDCODE"]);
                    if (!Client.Globals.ModernView)
                    {
                        // Receipts are loaded per package only in classic view. Journal operation
                        // 6 fills KVT1, 7 fills KVT2 and 8 fills KVT3, each with the operation
                        // date as text and the journal code that a double click opens. A later row
                        // of the same type overwrites an earlier one, and missing types become
                        // DBNull.
                        DataTable dtKvt = ObjHelper.GetAppendixTELDANEX.GetKvts(_CardCode);

                        if (dtKvt.Rows.Count > 0)
                        {
                            object _OPERDATE1 = null;
                            object _OPERDATE2 = null;
                            object _OPERDATE3 = null;

                            object _CODEKVT1 = null;
                            object _CODEKVT2 = null;
                            object _CODEKVT3 = null;

                            foreach (DataRow dr2 in dtKvt.Rows)
                            {
                                switch (Convert.ToInt32(dr2["OPERTYPE"]))
                                {
                                    case 6:
                                        _CODEKVT1 = dr2["CODE"];
                                        _OPERDATE1 = dr2["OPERDATE"].ToString();
                                        break;
                                    case 7:
                                        _CODEKVT2 = dr2["CODE"];
                                        _OPERDATE2 = dr2["OPERDATE"].ToString();
                                        break;
                                    case 8:
                                        _CODEKVT3 = dr2["CODE"];
                                        _OPERDATE3 = dr2["OPERDATE"].ToString();
                                        break;
                                }
                            }

                            dr["KVT1"] = _OPERDATE1 == null ? (object)DBNull.Value : _OPERDATE1;
                            dr["KVT2"] = _OPERDATE2 == null ? (object)DBNull.Value : _OPERDATE2;
                            dr["KVT3"] = _OPERDATE3 == null ? (object)DBNull.Value : _OPERDATE3;

                            dr["CODEKVT1"] = _CODEKVT1 == null ? (object)DBNull.Value : _CODEKVT1;
                            dr["CODEKVT2"] = _CODEKVT2 == null ? (object)DBNull.Value : _CODEKVT2;
                            dr["CODEKVT3"] = _CODEKVT3 == null ? (object)DBNull.Value : _CODEKVT3;
                        }
                        dtKvt.Dispose();
                    }
                }
                else
                {
                    // A package row with no card gets 0, so the relation key and the Convert calls
                    // on CARDCODE elsewhere always see a number.
                    dr["CARDCODE"] = _CardCode;
                }
                // STATUS is forced to 0 on every package row, so the status styling in
                // InitializeRow applies only to child rows.
                dr["STATUS"] = 0;

                dtadditions.ImportRow(dr);

                bool emptydata = false;
                int _FormCode = 0;
                if (dr["FORMCODE"] != DBNull.Value)
                {
                    _FormCode = Convert.ToInt32(dr["FORMCODE"]);
                    // && binds tighter than ||, so emptydata is true for
                    // ZMonthPersValidate.Date12_2012 with any form but 8927, and for Date12_2013
                    // with any form other than 9711 and 9933. For example, Date12_2013 with form
                    // 9933 gives false. The flag is passed to the node builder.
                    if (PerDate == ZMonthPersValidate.Date12_2012 && _FormCode != 8927 ||
                        PerDate == ZMonthPersValidate.Date12_2013 && _FormCode != 9711 &&
                            _FormCode != 9933)
                            {
                                emptydata = true;
                            }
                }
                foreach (DataRow drChild in ObjHelper.GetAppendixTELDANEX.FormatingDocTreeNodesApp6(SupplCode, (int)PerType, PerDate, _CardCode, emptydata, _FormCode).Rows)
                {
                    // Nodes returned without a parent are attached to the current package:
                    // IDPARENT 0 or null under package 555 becomes 555, so the relation places
                    // them in its child band.
                    if (drChild["IDPARENT"] == DBNull.Value || Convert.ToInt64(drChild["IDPARENT"]) == 0)
                    {
                        drChild["IDPARENT"] = _CardCode;
                    }
                    dtNodes.ImportRow(drChild);
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dtadditions);
            ds.Tables.Add(dtNodes);
            DataColumn parentColumn = ds.Tables["dtadditions"].Columns["CARDCODE"];
            DataColumn childColumn = ds.Tables["dtNodes"].Columns["IDPARENT"];
            // The relation is what gives the grid its two bands; ChildBands[0] throughout this
            // control refers to it.
            DataRelation relation = new DataRelation("relMAIN", parentColumn, childColumn);
            ds.Relations.Add(relation);
            docTreeBS.DataSource = ds;

            // Column setup for the period is applied after binding, when the bands exist.
            TELDANEXFunc.PrepareAppendixGrid(ugDocTree, PerDate);

            // Set before the position and collapse state are restored, so the expansions that
            // causes are not taken as user actions; cleared again once refreshCollapsed has run.
            RefreshGrd = true;
            dtadditions.Dispose();
            dtNodes.Dispose();
            dtDoc.Dispose();
            #endregion

            #region востанавливаем позиции кареток грида
            // A package position is restored only when that index still exists: with a package
            // active at index 3 and only 2 rows now, nothing is activated. The CHARCODE cell is
            // made active as well, because the card-code lookups check the active cell first.
            if (IsExpanded)
            {
                if (iFirstBand <= ugDocTree.Rows.Count - 1)
                {
                    ugDocTree.Rows[iFirstBand].Activate();
                    if(ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }
            else
            {
                // A child position needs both the package index and the child index to be in
                // range.
                if (iFirstBand <= ugDocTree.Rows.Count - 1 && iChildBand <= ugDocTree.Rows[iFirstBand].ChildBands[0].Rows.Count - 1)
                {
                    ugDocTree.Rows[iFirstBand].ChildBands[0].Rows[iChildBand].Activate();
                    if (ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }
            if (ugDocTree.ActiveRow != null)
            {
                ugDocTree.ActiveRowScrollRegion.ScrollRowIntoView(ugDocTree.ActiveRow);
            }
            #endregion
            // Saved collapse state is applied after the position restore; rows not in the list are
            // expanded.
            refreshCollapsed();
            RefreshGrd = false;
            RefreshLblPeriod();
            ShowBtns();

            // The layout controller is built on the first reload only; its saved view is applied
            // after every rebind.
            if (_GrdController == null)
            {
                _GrdController = new GridController(ugDocTree);
            }
            _GrdController.LoadView();
        }
        /// <summary>
        /// The add_tab tool is shown only when the active row's form is 13139 or 13450, and add_rec
        /// only for form codes below 13139. Rights restrictions are applied afterwards.
        /// </summary>
        private void ShowBtns()
        {
            ToolBase _action = _MainWindow.GetMenuItemByName("add_tab");
            if (_action != null)
            {
                _action.SharedProps.Visible = (CurrFormCode == 13139 || CurrFormCode == 13450);
            }
            _action = _MainWindow.GetButtonToolByName("add_rec");
            if (_action != null)
            {
                _action.SharedProps.Visible = (CurrFormCode < 13139);
            }

            UpdateAccessButtonTool();
        }


        /// <summary>
        /// Writes the selected year into the caption label; the designer creates that label hidden.
        /// </summary>
        private void RefreshLblPeriod()
        {
            ultraLabel2.Text = " " + PerDate.Year.ToString() + " рік";
        }

        #region Правка журналы
       
        /// <summary>
        /// Maps a receipt column to its hidden code column: KVT1→CODEKVT1, KVT2→CODEKVT2,
        /// KVT3→CODEKVT3; any other column gives 0.
        /// </summary>
        private long GetKvtCode(UltraGridCell kvtCell)
        {
            if (kvtCell.Column.Key == "KVT1")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
            if (kvtCell.Column.Key == "KVT2")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
            if (kvtCell.Column.Key == "KVT3")
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
            return 0;
        }
        #endregion Правка журналы

        private void expandAll_Execute(ToolBase tool)
        {
            // Expands every row, child bands included; collapseAll below does the reverse.
            ugDocTree.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool)
        {
            ugDocTree.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Builds a cancelling document for an initial form. A fresh package is created each time,
        /// since YrlCardCode starts at 0. For the listed forms it gets two children of the actual
        /// form: one marked cancelling (FORM_TYPE 3, SK 1, PK 0) and one marked initial (FORM_TYPE
        /// 1, PK 1).
        /// </summary>
        private void crtCanceled_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Needs the edit right; the check is made with the last argument true.
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;
            int form_type = 0;
            int frmCode = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _CardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    form_type = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _CardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    form_type = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
            }
            // The row's form is replaced by the form that is current for the firm type, the
            // individual-FOP flag and PerDate.
            frmCode = ContibutionFunc.GetActualContribution(frmCode, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);
            // Only an initial form (FORM_TYPE 1) can be cancelled; other types do nothing.
            if (form_type == 1)
            {
                long YrlCardCode = 0;
                long cardCode;
                // With YrlCardCode 0 the first call creates a new package and fills YrlCardCode;
                // the second adds a child of the actual form under it and returns its code.
                this.CreateYrlAndDoc(ContibutionFunc.GetYrl6ByPeriod(PerDate), false, PerDate, PerType, ref YrlCardCode, out cardCode);

                this.CreateYrlAndDoc(frmCode, false, PerDate, PerType, ref YrlCardCode, out cardCode);

                if (ContibutionFunc.IsTab1Contribution6((long)frmCode) || ContibutionFunc.IsTab3Contribution6((long)frmCode) || ContibutionFunc.IsTab4Contribution6((long)frmCode) || frmCode == 7255 || frmCode == 8930 || frmCode == 9723)
                {
                    //1.Создать Скасуючий и проставим FORM_TYPE=3 и TAB1.SK=1, TAB1.PK=0
                    ZDocumentImplData _kvt = ObjHelper.GetReps.OpenDocument(cardCode, false);
                    VisualDocument doc = _kvt.GetDocumentInstance();
                    // The values are set first, then the document script runs NewDocument and
                    // OpenDocument, and only then is the card saved and closed.
                    doc.SetValue("FORM_TYPE", 3);
                    foreach (IDocumentRow row in doc.GetTable("TAB1"))
                    {
                        row.SetValue("SK", 1);
                        row.SetValue("PK", 0);
                    }
                    doc.Script.NewDocument();
                    doc.Script.OpenDocument();
                    _kvt.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(_kvt.FCardCode);

                    //2.Создать документ и проставим FORM_TYPE=1 и TAB1.PK=1
                    this.CreateYrlAndDoc(frmCode, false, PerDate, PerType, ref YrlCardCode, out cardCode);
                    _kvt = ObjHelper.GetReps.OpenDocument(cardCode, false);
                    doc = _kvt.GetDocumentInstance();
                    doc.SetValue("FORM_TYPE", 1);

                    foreach (IDocumentRow row in doc.GetTable("TAB1"))
                    {
                        row.SetValue("PK", 1);
                    }
                    doc.Script.NewDocument();
                    doc.Script.OpenDocument();
                    _kvt.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(_kvt.FCardCode);
                }
                // The grid is reloaded only after an initial form was processed.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Same flow as crtCanceled_Execute, but for forms 6838, 7255 and 7256 the single child is
        /// marked as FORM_TYPE 4 with PP 1 and PK 0 in every TAB1 row.
        /// </summary>
        private void crtRetired_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;
            int form_type = 0;
            int frmCode = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _CardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    form_type = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                {
                    frmCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _CardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    form_type = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
            }
            frmCode = ContibutionFunc.GetActualContribution(frmCode, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);
            if (form_type == 1)
            {
                long YrlCardCode = 0;
                long cardCode;
                // A new package is created here as well, then the child of the actual form under
                // it.
                this.CreateYrlAndDoc(ContibutionFunc.GetYrl6ByPeriod(PerDate), false, PerDate, PerType, ref YrlCardCode, out cardCode);
                this.CreateYrlAndDoc(frmCode, false, PerDate, PerType, ref YrlCardCode, out cardCode);

                if (frmCode == 6838 || frmCode == 7255 || frmCode == 7256)
                {
                    ZDocumentImplData _kvt = ObjHelper.GetReps.OpenDocument(cardCode, false);

                    VisualDocument doc = _kvt.GetDocumentInstance();
                    doc.SetValue("FORM_TYPE", 4);
                    foreach (IDocumentRow row in doc.GetTable("TAB1"))
                    {
                        row.SetValue("PP", 1);
                        row.SetValue("PK", 0);
                    }
                    doc.Script.NewDocument();
                    doc.Script.OpenDocument();
                    _kvt.SaveDocument(ObjHelper.GetReps);

                    ObjHelper.GetReps.CloseDocument(_kvt.FCardCode);
                }
                RefreshGrid();
            }
        }
        /// <summary>
        /// Adds a child of the actual form for 13451 to the active package, marks it as an initial
        /// form and opens it read-only in the document view.
        /// </summary>
        private void crtaddtab1_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;


            int form_type = 1;
            int _report = 13451;
            _report = ContibutionFunc.GetActualContribution(_report, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);
           
            long cardCode;
            long YrlCardCode = 0;

            // The package is taken from the active row's parent, so a child row must be active;
            // for a parent with no card nothing is done.
            if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
            {
                YrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
            }
            else
            {
                return;
            }
            #region проверка на то что док в журнале подписей
            // A blocked or already sent package gets no new child; the method returns silently.
            if (DocYrl != null)
            {
                if (DocYrl.FDocState == DocState.Block)
                {
                    return;
                }
                if (DocYrl.FDocState == DocState.WasSent)
                {
                    return;
                }
            }
            #endregion
            // YrlCardCode is already positive, so only the child is created.
            this.CreateYrlAndDoc(_report, false, PerDate, PerType, ref YrlCardCode, out cardCode);

            ZDocumentImplData _DocReport = ObjHelper.GetReps.OpenDocument(cardCode, false);
            VisualDocument doc = _DocReport.GetDocumentInstance();
            // The new child is marked FORM_TYPE 1, its script runs, and the card is saved before
            // it opens with ReadOnly operations.
            doc.SetValue("FORM_TYPE", form_type);
            doc.Script.NewDocument();
            doc.Script.OpenDocument();
            _DocReport.SaveDocument(ObjHelper.GetReps);
            _DocReport.EnableOp = EnableOperations.ReadOnly;

            DocManager.OpenDocView(_DocReport, SubSystems.AppTELDANEX6);

            // The grid is reloaded so that the new child appears.
            RefreshGrid();
        }
        /// <summary>
        /// Same flow as crtaddtab1_Execute for form 19796.
        /// </summary>
        private void crtaddtab3_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;

            int form_type = 1;
            int _report = 19796;
            _report = ContibutionFunc.GetActualContribution(_report, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);
            
            long cardCode;
            long YrlCardCode = 0;

            if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
            {
                YrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
            }
            else
            {
                return;
            }
            #region проверка на то что док в журнале подписей
            if (DocYrl != null)
            {
                if (DocYrl.FDocState == DocState.Block)
                {
                    return;
                }
                if (DocYrl.FDocState == DocState.WasSent)
                {
                    return;
                }
            }
            #endregion
            this.CreateYrlAndDoc(_report, false, PerDate, PerType, ref YrlCardCode, out cardCode);

            ZDocumentImplData _DocReport = ObjHelper.GetReps.OpenDocument(cardCode, false);
            VisualDocument doc = _DocReport.GetDocumentInstance();
            doc.SetValue("FORM_TYPE", form_type);
            doc.Script.NewDocument();
            doc.Script.OpenDocument();
            _DocReport.SaveDocument(ObjHelper.GetReps);
            _DocReport.EnableOp = EnableOperations.ReadOnly;

            DocManager.OpenDocView(_DocReport, SubSystems.AppTELDANEX6);

            RefreshGrid();
        }

        /// <summary>
        /// Creates a package and/or a child card. With isNew the current package must be in Edit or
        /// View state, otherwise cardCode is 0 and nothing is created. A yrlCardCode below 1 first
        /// creates a package and writes its code back through ref. A child form then gets its own
        /// card under the package; a package form returns the package code as cardCode.
        /// </summary>
        void CreateYrlAndDoc(int formcode, bool isNew, DateTime perDate, EPeriodType perType, ref long yrlCardCode, out long cardCode)
        {
            #region проверка на то что док в журнале подписей
            if (isNew && DocYrl != null)
            {
                // The package's sign row is loaded before its state is tested, as elsewhere in
                // this control.
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable dt;
                    dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);

                    if (dt != null && dt.Rows.Count != 0)
                    {
                        DocYrl.FDocSignData = dt[0];
                    }
                }
                if (DocYrl.FDocState != DocState.Edit && DocYrl.FDocState != DocState.View)
                {
                    cardCode = 0;
                    return;
                }
            }
            #endregion
            ZDocumentImplData ar = null;

            try
            {
                #region новый Расчет
                if (yrlCardCode < 1)
                {
                    DocCrtParam pkP = new DocCrtParam();
                    // The package form is chosen from the PerDate property, while the cards are
                    // dated with the perDate argument; every caller in this control passes
                    // PerDate. When formcode is itself a package form it is used as the package
                    // form.
                    int yrl = 11829;
                    if (PerDate >= ZMonthPersValidate.Date01_2016)
                    {
                        yrl = ContibutionFunc.GetYrl6ByPeriod(PerDate);
                    }
                    if (ContibutionFunc.IsYrlContribution6((long)formcode))
                    {
                        yrl = formcode;
                    }

                    pkP.FormCode = yrl;//формы "ПФУ РРО6"
                    pkP.PerDate = perDate;
                    pkP.PerType = perType;
                    pkP.IDOrg = Client.Globals.CurrentFirm;
                    pkP.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    // CtrlSum -1 is sent with every card created in this control.
                    pkP.CtrlSum = -1;
                    pkP.CrtUserId = Client.Globals.UserID;
                    yrlCardCode = ObjHelper.GetReps.CreateDocument(pkP);
                }
                #endregion

                #region Расчет Таб1 или
                // Example: a child form with yrlCardCode 0 creates two cards, the package and the
                // child, and returns the child's code; a package form creates one card and returns
                // its code twice.
                if (!ContibutionFunc.IsYrlContribution6((long)formcode))
                {
                    DocCrtParam pP = new DocCrtParam();
                    pP.FormCode = formcode;
                    pP.PerDate = perDate;
                    pP.PerType = perType;
                    pP.IDOrg = Client.Globals.CurrentFirm;
                    pP.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    pP.IDParent = yrlCardCode;
                    pP.CtrlSum = -1;
                    pP.CrtUserId = Client.Globals.UserID;
                    cardCode = ObjHelper.GetReps.CreateDocument(pP);
                }
                #endregion
                else
                {
                    cardCode = yrlCardCode;
                }
            }
            finally
            {
                if (ar != null)
                {
                    ar.Dispose();
                }
            }
        }

        /// <summary>
        /// Empty; add_tab1 and add_tab3 do the work for the separate table forms.
        /// </summary>
        private void add_tab_Execute(ToolBase tool)
        {
        }

        /// <summary>
        /// Creates and opens a table 1 child of the form GetTab1_6ByPeriod returns for the year.
        /// </summary>
        private void add_tab1_Execute(ToolBase tool)
        {
            CrtAndOpenDoc(ContibutionFunc.GetTab1_6ByPeriod(PerDate));                  
        }
        private void add_tab3_Execute(ToolBase tool)
        {
            CrtAndOpenDoc(ContibutionFunc.GetTab3_6ByPeriod(PerDate));
        }

        /// <summary>
        /// Adds a child of the given form to the active package, first creating a package when none
        /// is active, and opens it when creation returns a positive code. Unlike CreateYrlAndDoc it
        /// neither checks the package state nor tests for package forms.
        /// </summary>
        private void CrtAndOpenDoc(long formcode)
        {
            long yrlCardCode = CurrYrlCardCode;
            #region новый Расчет
            if (yrlCardCode == 0)
            {
                DocCrtParam pkP = new DocCrtParam();
                int yrl = 11829;
                if (PerDate >= ZMonthPersValidate.Date01_2016)
                {
                    yrl = ContibutionFunc.GetYrl6ByPeriod(PerDate);
                }

                pkP.FormCode = yrl;//формы "ПФУ РРО6"
                pkP.PerDate = PerDate;
                pkP.PerType = PerType;
                pkP.IDOrg = Client.Globals.CurrentFirm;
                pkP.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                pkP.CtrlSum = -1;
                pkP.CrtUserId = Client.Globals.UserID;
                yrlCardCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(pkP);
            }
            #endregion

            #region Расчет
            DocCrtParam pP = new DocCrtParam();
            pP.FormCode = formcode;
            pP.PerDate = PerDate;
            pP.PerType = PerType;
            pP.IDOrg = Client.Globals.CurrentFirm;
            pP.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            pP.CtrlSum = -1;
            pP.CrtUserId = Client.Globals.UserID;
            pP.IDParent = yrlCardCode;

            long cardCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(pP);

            if (cardCode > 0)
            {
                DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false), SubSystems.AppTELDANEX6);
            }
            #endregion
        }

        /// <summary>
        /// Copies the whole active package into another monthly period picked in
        /// FormSelectCopyPeriod. The returned document is disposed at once; the grid is reloaded
        /// only when the dialog returns one.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;
            UltraGridRow ugrMain = null;
            long short_cut_code = 0;
            // Fills the package code and row from the active position; with nothing active the
            // code stays 0 and nothing happens.
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);

            if (short_cut_code > 0)
            {
                ZDocumentImplData doc = FormSelectCopyPeriod.CopyAllDocuments(PerDate, PerType, short_cut_code, new List<EPeriodType> { EPeriodType.Month });
                if (doc != null)
                {
                    doc.Dispose();
                    doc = null;

                    //refresh
                    RefreshGrid();
                }
            }
        }
        /// <summary>
        /// Prints the selection. When the first selected cell or row is in the package band, that
        /// one package is printed with every child the database lists for it. When it is in the
        /// child band, each selected child with a parsable card code is printed once. Each card's
        /// shortcut is updated before printing.
        /// </summary>
        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Print, true))
            {
                List<long> cards = new List<long>();
                long short_cut_code = 0;
                UltraGridRow ugrMain = null;
                GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);
                // Selected cells are used first; selected rows only when no cell is selected.
                if (ugDocTree.Selected.Cells.Count > 0)
                {
                    if (ugDocTree.Selected.Cells[0].Row.Band.Index == 0)
                    {
                        if (ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value)
                        {

                            long _CardCode = Convert.ToInt64(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);

                            if (_CardCode > 0)
                            {
                                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(_CardCode);

                                DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(_CardCode);
                                cards.Add(_CardCode);
                                foreach (DataRow dr in dt.Rows)
                                {
                                    cards.Add(Convert.ToInt64(dr["CODE"]));
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (UltraGridCell cell in ugDocTree.Selected.Cells)
                        {
                            long CARDCODE = 0;
                            // A child without a card has DBNull, whose text is empty, so TryParse
                            // fails and the row is skipped.
                            if (long.TryParse(cell.Row.Cells["CARDCODE"].Value.ToString(), out CARDCODE))
                            {
                                int frmCode = Convert.ToInt32(cell.Row.Cells["FORMCODE"].Value);
                                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(CARDCODE);
                                if (!cards.Contains(CARDCODE))
                                    cards.Add(CARDCODE);
                            }
                        }
                    }
                }
                else if (ugDocTree.Selected.Rows.Count > 0)
                {
                    if (ugDocTree.Selected.Rows[0].Band.Index == 0)
                    {
                        if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
                        {

                            long _CardCode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);

                            if (_CardCode > 0)
                            {
                                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(_CardCode);

                                DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(_CardCode);
                                cards.Add(_CardCode);
                                foreach (DataRow dr in dt.Rows)
                                {
                                    cards.Add(Convert.ToInt64(dr["CODE"]));
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (UltraGridRow row in ugDocTree.Selected.Rows)
                        {
                            long CARDCODE = 0;
                            if (long.TryParse(row.Cells["CARDCODE"].Value.ToString(), out CARDCODE))
                            {
                                int frmCode = Convert.ToInt32(row.Cells["FORMCODE"].Value);
                                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(CARDCODE);
                                if (!cards.Contains(CARDCODE))
                                    cards.Add(CARDCODE);
                            }
                        }
                    }
                }

                // Nothing is printed when no card was collected.
                if (cards.Count > 0)
                {
                    DocManager.PrintDocumentList(cards, SubSystems.AppTELDANEX6);
                }
            }
        }

        /// <summary>
        /// Checks the active package and every child the database lists for it on the server. The
        /// errors of each card are saved back with SaveDocErrorInfo, and all messages are shown
        /// grouped by document.
        /// </summary>
        void check_doc_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.AppTELDANEX6, ZvitInterface.Adm.SettingsType.DocumentEdit, true))
                return;

            long short_cut_code = 0;
            UltraGridRow ugrMain = null;
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);
            string msgerr = string.Empty;
            if (short_cut_code > 0)
            {
                List<long> lstDoc = new List<long>();
                lstDoc.Add(short_cut_code);
                foreach (DataRow dr in ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code).Rows)
                {
                    lstDoc.Add(Convert.ToInt64(dr["CODE"]));
                }

                List<DocErrorInfo> listErrors = new List<DocErrorInfo>();

                #region  check default //Попередня перевірка розрахунку :
                if (lstDoc.Count > 0)
                {
                    object wait = null;
                    try
                    {
                        // The wait panel is always removed in finally, even when the check throws.
                        wait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
                        this.Cursor = Cursors.WaitCursor;
                        (wait as UserControl).Refresh();
                        listErrors = ObjHelper.GetReps.CheckDocumentList(lstDoc, false);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        Client.Globals.MainWindow.HideWait(wait);
                    }

                    #region даем переаще многим сообщениям отодвинуться Друг от друга 
                    if (listErrors.Count > 0)
                    {
                        long cardcode = 0;
                        StringBuilder str = new StringBuilder();
                        DocErrorInfoList el = new DocErrorInfoList();

                        // Errors are expected to arrive grouped by card. Each change of card
                        // writes the list collected so far for the previous card and starts a new
                        // group. For errors A1, A2, B1 the writes are (0, null), then (A, [A1,
                        // A2]) inside the loop and (B, [B1]) after it; cards without errors are
                        // not written.
                        foreach (DocErrorInfo erInfo in listErrors)
                        {
                            if (cardcode != erInfo.cardCode)
                            {
                                str.Append(Environment.NewLine + Environment.NewLine);
                                str.Append(erInfo.docName + Environment.NewLine);
                                if (el.Count == 0)
                                {
                                    el = null;
                                }
                                ObjHelper.GetReps.SaveDocErrorInfo(cardcode, el);
                                el = new DocErrorInfoList();
                            }
                            el.Add(new ErorrInfoImpl(ErrorInfoKind.CheckServer, erInfo.docFieldName, erInfo.errorMessage, erInfo.line));
                            // Each message line is tabbed and shows its row number only when line
                            // is positive.
                            str.Append(string.Format("\t- {0} : {1}", erInfo.line > 0 ? "рядок " + erInfo.line.ToString() + " " : string.Empty, erInfo.errorMessage + Environment.NewLine));
                            cardcode = erInfo.cardCode;
                        }
                        if (el.Count == 0)
                        {
                            el = null;
                        }
                        ObjHelper.GetReps.SaveDocErrorInfo(cardcode, el);

                        #region Отображение  
                        // The year for the result form is read from the combo text.
                        FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), str.ToString(), Properties.MonthPers.CheckResult);
                        #endregion Отображение
                    }
                    else
                    {
                        MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
                    }
                    #endregion даем переаще многим сообщениям отодвинуться Друг от друга 
                }
                #endregion check default //Попередня перевірка розрахунку :
                // The grid is reloaded so the new statuses and error marks show.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Hands the package, the grid and the action-tab callback to the shared helper, then
        /// reloads the grid.
        /// </summary>
        private void change_doc_Execute(ToolBase tool)
        {
            TELDANEXFunc.ChangeDoc(DocYrl, ugDocTree, new TELDANEXFunc.FillNextActionTab(FillNextActionTab));

            RefreshGrid();
        }

        /// <summary>
        /// Deletes the card of the active row after confirmation. A package form goes through the
        /// appendix service, any other card through DeleteDocument. A delete event is logged only
        /// when the card is gone afterwards.
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentDelete, true))
                return;

            // Blocked or already sent packages cannot lose rows; each case shows its own message.
            if (DocYrl != null)
            {
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable dt;
                    dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);

                    if (dt != null && dt.Rows.Count != 0)
                    {
                        DocYrl.FDocSignData = dt[0];
                    }
                }
                if (DocYrl.FDocState == DocState.Block)
                {
                    MsgBox.Show(Properties.MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (DocYrl.FDocState == DocState.WasSent)
                {
                    MsgBox.Show(Properties.MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // The active row must carry a card code; rows with no document are ignored.
            if (ugDocTree.ActiveRow != null && (((DataRowView)ugDocTree.ActiveRow.ListObject)["CARDCODE"] != DBNull.Value))
            {
                if (MsgBox.Show(Properties.Resources.DelCertReestr, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                int formcode = Convert.ToInt32(((DataRowView)ugDocTree.ActiveRow.ListObject)["FORMCODE"]);
                long cardCode = Convert.ToInt64(((DataRowView)ugDocTree.ActiveRow.ListObject)["CARDCODE"]);

                if (cardCode > 0)
                {
                    #region для логирования
                    // The card's fields are read before deletion, because the log entry for a
                    // delete uses this dictionary instead of reading the card again.
                    Dictionary<string, object> dic = ObjHelper.GetReps.GetCardFieldsData(cardCode, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
                    #endregion

                    if (ContibutionFunc.IsYrlContribution6((long)formcode))
                    {
                        // A package is refused when it or any of its children is blocked.
                        if (TELDANEXFunc.CheckBlockDoc(cardCode) || TELDANEXFunc.CheckBlockDocByIdparent(cardCode))
                        {
                            MsgBox.Show(Properties.MonthPers.BlockDocRes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        List<long> _lstCardCode = new List<long>();
                        _lstCardCode.Add(cardCode);

                        ObjHelper.GetAppendixTELDANEX.DeleteYrlByCardCode(_lstCardCode);
                    }
                    else
                    {
                        try
                        {
                            // The inner catch rethrows the root cause, so the outer catch sees a
                            // DocOperationException wrapped by another exception; other exception
                            // types propagate to the caller.
                            try
                            {
                                ObjHelper.GetReps.DeleteDocument(cardCode);
                            }
                            catch (Exception ex)
                            {
                                throw ex.GetBaseException();
                            }
                        }
                        catch (DocOperationException ex)
                        {
                            MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    #region принудительное логирование
                    //принудительное логирование, если докУмента с таким cardcode нет
                    if (!ObjHelper.GetReps.GetCardFieldsData(cardCode, new string[] { "CODE" }).Any())
                    {
                        // Logged only when the card no longer exists, so a delete that failed
                        // leaves no log entry.
                        AddLogEvent(LogEnum.Delete, dic);
                    }
                    #endregion

                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Signs the active package. The four package forms are signed together with their children
        /// as one list. Other forms are exported into the signing registry while unsent, moved to
        /// PackInSigning, and then signed through DocSigner. The document is kept open and, in
        /// network mode, locked until finally releases it.
        /// </summary>
        void sign_reestr_Execute(ToolBase tool)
        {
            if (DocYrl == null)
                return;
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;
            // Form 0 means the active row's form is checked.
            if (!CheckActualForm(0))
                return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
            {
                return;
            }
            // Nothing to do when every signature is already made.
            if (DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.AppTELDANEX5))
            {
                return;
            }

            object wait = null;

            long short_cut_code = 0;
            UltraGridRow ugrMain = null;
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);

            bool hasErrors = false;
            Guid pessimisticLockGUID = Guid.Empty;
            // DocCikl is the same object as DocYrl, so changes made through either are seen by
            // both.
            ZDocumentImplData DocCikl = DocYrl;

            #region Проверки подчиненных

            if (ugrMain != null)
            {
                #region Проверка подчиненных документов на ошибки
                // A child with a card whose STATUS is missing or anything but 2 counts as an
                // error; for example a child with STATUS 3 triggers the question below. Rows
                // without a card are ignored.
                foreach (UltraGridRow row in ugrMain.ChildBands[0].Rows)
                {
                    if (row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        if (row.Cells["STATUS"].Value == DBNull.Value || !row.Cells["STATUS"].Value.ToString().Equals("2"))
                        {
                            hasErrors = true;
                            break;
                        }
                    }
                }
                #endregion
            }

            if (short_cut_code > 0)
            {
                #region Если есть ошибки
                // The question is asked only while the package is unsent; any answer other than
                // Yes aborts before any waiting panel is shown.
                if (hasErrors
                    && DocCikl.FDocSendStt == DocSendStt.NotSent
                    && MsgBox.Show(Properties.MonthPers.ErrorInPackage,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                #endregion
            }

            #endregion

            try
            {
                try
                {
                    wait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                    (wait as UserControl).Refresh();
                    this.Cursor = Cursors.WaitCursor;

                    #region хитрый способ №1
                    // For the four package forms the list is the package first, then each child
                    // code above 0 from the database.
                    if (DocYrl.FormCode == 13139 || DocYrl.FormCode == 13450 || DocYrl.FormCode == 16184 || DocYrl.FormCode == 19793)//"PFUFOR6_1", "PFUFOR6_12", "PFUFOR6_16", "PFUFOR6_18"
                    {
                        List<long> lstDoc = new List<long>();
                        lstDoc.Add(short_cut_code);

                        using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                {
                                    long _cardcode = Convert.ToInt64(row["CODE"]);
                                    if (_cardcode > 0)
                                    {
                                        lstDoc.Add(_cardcode);
                                    }
                                }
                            }
                        }

                        #region проверка состояния подписи
                        if (DocCikl.FDocSignData == null)
                        {
                            // When the sign row has to be loaded and already shows every signature
                            // made, the method returns; finally still runs but the grid is not
                            // reloaded.
                            using (ZvitData.RepDS.DOCSIGNDataTable Table =
                                ObjHelper.GetReps.GetDocumentSigningData(DocCikl.FCardCode))
                            {
                                if (Table != null && Table.Rows.Count != 0)
                                {
                                    DocCikl.FDocSignData = Table[0];
                                    if (DocSigner.IsAllSignMake(DocCikl.FDocSignData, DocCikl.SubSystemType, SubSystems.AppTELDANEX5))
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        #endregion
                        try
                        {
                            DocSigner.BeginCryptoTrans(false);
                            // The whole list is signed inside one crypto transaction, closed in
                            // finally; an Edit event is logged only when signing reports success.
                            if (DocManager.SignDocumentList(lstDoc, false, SubSystems.AppTELDANEX5))
                            {
                                AddLogEvent(short_cut_code, LogEnum.Edit);
                            }
                        }
                        finally
                        {
                            DocSigner.EndCryptoTrans(null);
                        }

                        // The package's sign row is reread after signing so callers such as
                        // send_Execute see the new state.
                        DOCSIGNDataTable table =
                            ObjHelper.GetReps.GetDocumentSigningData(DocCikl.FCardCode);

                        if (table != null && table.Rows.Count > 0)
                        {
                            DocCikl.FDocSignData = table[0];
                        }

                    }
                    #endregion
                    else
                    {
                        #region Открытие Документа Текущего
                        if (short_cut_code > 0)
                        {
                            // Opened with the lock flag set; in network mode the lock's resource
                            // id is registered as a client resource and released in finally.
                            ObjHelper.GetReps.OpenDocument(short_cut_code, true);
                            if (ResourceLifeTimeManager.IsNetRealization)
                            {
                                pessimisticLockGUID = ObjHelper.GetBlockedResource.GetDocResourceID(short_cut_code);
                                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(pessimisticLockGUID);
                            }
                        }
                        #endregion

                        #region проверка состояния подписи
                        // Only an unsent package is exported into the signing registry, after the
                        // license check.
                        if (DocCikl.FDocSendStt == DocSendStt.NotSent)
                        {
                            #region проверка возможности обработки документа на основе даты завершения действия ключа и серии ключа
                            int _KeyChkResult = 0;
                            ExeCryptor.IProtect protectService = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();
                            // The license check for signing uses the AppTELDANEX6SignReestr subsystem.
                            // In terminal mode a valid key also needs the TELDANEX module right, else
                            // it is treated as NotLic.
                            _KeyChkResult = (int)protectService.CanProcessDocDate(Client.Globals.CurrentFirm, DocCikl.FTmpl.FTmplData.CHARCODE, DocCikl.FCardData.PERDATE, DocCikl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.AppTELDANEX6SignReestr, Client.Globals.InteropMode == PrgInteropMode.Terminal);
                            // In terminal mode a valid key still needs the TELDANEX module right.
                            if (_KeyChkResult == (int)ExeCryptor.KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.Terminal && !protectService.CanRunModule(Client.Globals.CurrentFirm, SubSystems.TELDANEX))
                            {
                                _KeyChkResult = (int)ExeCryptor.KeyChkResult.NotLic;
                            }
                            if (_KeyChkResult != (int)ExeCryptor.KeyChkResult.Ok)
                            {
                                MsgBox.Show(_KeyChkResult == (int)ExeCryptor.KeyChkResult.CmplInvalid
                                    ? Properties.Resources.CmplInvalid
                                    : LicenseMessage.GetWarnMessage(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            #endregion

                            #region Экспорт документа в ХМЛ-формат и добавление информации в "Реестр подписей документов" (исключаем Информацию о подписи)
                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_cut_code);
                            List<ExpItemInfo> ExportInfo;

                            // A null or empty registry result leaves no sign row. Otherwise the
                            // first exported file body goes into SIGNFILE, and AcceptChanges
                            // clears the row's modified flag.
                            DOCSIGNDataTable Table = ZvitClientInterface.DocOperations.SetDocumentToSigningReestr(DocCikl.FCardCode, true, out ExportInfo, SubSystems.AppTELDANEX5, true);
                            if (Table == null)
                            {
                                DocCikl.FDocSignData = null;
                            }
                            else if (Table.Count == 0)
                            {
                                DocCikl.FDocSignData = null;
                            }
                            else
                            {
                                if (ExportInfo != null && ExportInfo.Count > 0)
                                {
                                    Table[0].SIGNFILE = ExportInfo[0].Data;
                                    Table[0].AcceptChanges();
                                }
                                DocCikl.FDocSignData = Table[0];
                            }

                            // Only when a registry row exists is the package moved to
                            // PackInSigning and the state saved.
                            if (DocCikl.FDocSignData != null)
                            {
                                DocYrl.FDocSendStt = DocSendStt.PackInSigning;
                                ObjHelper.GetReps.SaveDocSTT(DocYrl.FCardCode, (int)DocYrl.FDocSendStt);
                            }
                            #endregion Экспорт документа в ХМЛ-формат и добавление информации в "Реестр подписей документов" (исключаем Информацию о подписи)
                        }

                        // A package that was already past NotSent may still lack its sign row in
                        // memory; it is loaded here, and the method stops when every signature is
                        // already made.
                        if (DocCikl.FDocSignData == null)
                        {
                            using (ZvitData.RepDS.DOCSIGNDataTable Table =
                                ObjHelper.GetReps.GetDocumentSigningData(DocCikl.FCardCode))
                            {
                                if (Table != null && Table.Rows.Count != 0)
                                {
                                    DocCikl.FDocSignData = Table[0];
                                    if (DocSigner.IsAllSignMake(DocCikl.FDocSignData, DocCikl.SubSystemType, SubSystems.AppTELDANEX5))
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        if (DocCikl.FDocSignData != null)
                        {
                            // The signer works on DocYrl's sign row and card data, which are the
                            // same objects as DocCikl's.
                            DocSigner singer = new DocSigner(ZFormPartSubSys.AppTELDANEX6, SubSystems.AppTELDANEX5);
                            singer.docSignRow = DocYrl.FDocSignData;
                            singer.SetDocInfo = DocYrl;

                            singer.MakeSpecialDocAllSign(false, true, true, SubSystems.AppTELDANEX5, null);
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions nested two levels deep are unwrapped to the innermost of the two;
                    // with only one level the original exception is rethrown. An
                    // ExportZDocXMlException two levels down therefore reaches the catch below.
                    throw ex.InnerException == null || ex.InnerException.InnerException == null
                        ? ex
                        : ex.InnerException.InnerException;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                // Export error code 10 is passed on to the caller; any other export error is only
                // shown.
                if (ex.ExportErrorCode == 10)
                {
                    throw ex;
                }
                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The lock is released and the document closed only when a package code was found;
                // the wait panel and cursor are reset only when the panel was shown.
                if (short_cut_code > 0)
                {
                    if (ResourceLifeTimeManager.IsNetRealization)
                    {
                        ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(pessimisticLockGUID);
                    }
                    ObjHelper.GetReps.CloseDocument(short_cut_code);
                }
                if (wait != null)
                {
                    Client.Globals.MainWindow.HideWait(wait);
                    this.Cursor = Cursors.Default;
                }

                if (Client.Globals.ModernView)
                {
                    FillNextActionTab();
                }
                TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            }

            // Reached only when no early return happened inside the try.
            RefreshGrid();
        }

        /// <summary>
        /// Sends the active package. The package is signed first when signatures are missing. The
        /// four package forms are sent with their children in one recipient list, other forms as a
        /// single card. The send state is then reread from the database.
        /// </summary>
        void send_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
            {
                return;
            }
            if (!CheckActualForm(0))
            {
                return;
            }

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
            {
                return;
            }

            long short_cut_code = 0;
            bool hasErrors = false;
            UltraGridRow ugrMain = null;
            ExeCryptor.KeyChkResult _KeyChkResult = ExeCryptor.KeyChkResult.Ok;
            ExeCryptor.IProtect protectService = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();
            // Without an active package the method only reloads the grid.
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);
            if (short_cut_code > 0 && _KeyChkResult == ExeCryptor.KeyChkResult.Ok)
            {
                if (hasErrors && MsgBox.Show(Properties.MonthPers.ErrorInPackage,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // From ZMonthPersValidate.Date12_2013 on, a package form below 9933 is refused.
                if (PerDate >= ZMonthPersValidate.Date12_2013 && DocYrl.FormCode < 9933)
                {
                    MsgBox.Show(Properties.MonthPers.WrongESVFormToSend, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool Isall = EvreTix.Doc.DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.AppTELDANEX5);

                object wait = null;

                try
                {
                    wait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                    (wait as UserControl).Refresh();

                    this.Cursor = Cursors.WaitCursor;

                    #region проверка состояния подписи
                    if (!Isall)
                    {
                        // The full signing flow runs first; afterwards the signature state is
                        // tested again, and nothing is sent when it is still incomplete.
                        sign_reestr_Execute(tool);
                        Isall = EvreTix.Doc.DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.AppTELDANEX5);
                    }
                    #endregion
                    if (Isall)
                    {

                        #region проверка состояния подписи Finally Section
                        // The sign row may still be missing after signing and is loaded here
                        // before its CODE is read.
                        if (DocYrl.FDocSignData == null)
                        {
                            DOCSIGNDataTable Table =
                                ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                            if (Table != null && Table.Rows.Count != 0)
                            {
                                DocYrl.FDocSignData = Table[0];
                            }
                        }
                        #endregion

                        if (DocYrl.FormCode == 13139 || DocYrl.FormCode == 13450 || DocYrl.FormCode == 16184 || DocYrl.FormCode == 19793)//"PFUFOR6_1", "PFUFOR6_12", "PFUFOR6_16", "PFUFOR6_18"
                        {
                            // The recipient list holds the package's sign code first, then the
                            // sign code of each child; children without a sign row are skipped.
                            SendRecipientList lst = new SendRecipientList();
                            lst.Add(new SendRecipient((long)DocYrl.FDocSignData.CODE, string.Empty));

                            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                    {
                                        long _cardcode = Convert.ToInt64(row["CODE"]);
                                        if (_cardcode > 0)
                                        {
                                            using (ZvitData.RepDS.DOCSIGNDataTable dtsigncode =
                                                ObjHelper.GetReps.GetDocSignRowWithOutData(_cardcode))
                                            {
                                                if (dtsigncode != null)
                                                {
                                                    if (dtsigncode.Rows.Count == 0)
                                                    {
                                                        continue;
                                                    }
                                                    lst.Add(new SendRecipient((long)dtsigncode[0].CODE, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // All are sent to the FilialSabt address type with receiver id "1";
                            // the Send event is logged only when every result is Ok, which also
                            // holds for an empty result list.
                            SendResultList mailSendResult = Utils.GetMailer().Send(new SendParams(lst, MailAddrType.FilialSabt) { RcvId = (1).ToString() });
                            bool flagResult = true;
                            foreach (var item in mailSendResult)
                            {
                                flagResult &= item.Value == SendResult.Ok;
                            }
                            if (flagResult)
                            {
                                AddLogEvent(DocYrl.FCardCode, LogEnum.Send);
                            }
                        }
                        else
                        {
                            // A single card is sent the same way, and on success the event text is
                            // built from the period name, the form's char code and the document
                            // name.
                            if (Utils.GetMailer().Send((long)DocYrl.FDocSignData.CODE, null, MailAddrType.FilialSabt, (1).ToString(), null))
                            {
                                Client.Globals.CurrentEvent(LogEnum.Send, PeriodInfo.GetPeriodAnsiName(DocYrl.FCardData.PERDATE, (EPeriodType)DocYrl.FCardData.PERTYPE, true) + " "
                                    + DocYrl.FTmpl.FTmplData.CHARCODE + " " + DocYrl.FDocumentName);
                            }
                        }

                        // The stored send state is read back, as text, into the in-memory package.
                        object _SENDSTT = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                        DocYrl.FDocSendStt =
                            (DocSendStt)Enum.Parse(typeof(DocSendStt), _SENDSTT.ToString());
                    }
                }
                finally
                {
                    if (wait != null)
                    {
                        Client.Globals.MainWindow.HideWait(wait);
                        this.Cursor = Cursors.Default;


                        // The action pane is rebuilt only when the wait panel was shown.
                        if (Client.Globals.ModernView)
                        {
                            FillNextActionTab();
                        }

                    }
                }
            }
            else if (_KeyChkResult != ExeCryptor.KeyChkResult.Ok)
            {
                MsgBox.Show(_KeyChkResult == ExeCryptor.KeyChkResult.CmplInvalid
                    ? Properties.Resources.CmplInvalid
                    : LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            RefreshGrid();
        }

		#region рассылка в отделения фонда

        /// <summary>
        /// Sends only the active package card to the site, after the export right and actual-form
        /// checks; children are not added to the list.
        /// </summary>
        void sent_document_to_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;

            if (!CheckActualForm(0))
                return;

            List<long> cards = new List<long>();

            long short_cut_code = 0;
            UltraGridRow ugrMain = null;
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);

            if (short_cut_code > 0)
            {
                cards.Add(short_cut_code);
                OnlineManager.SendDocuments(cards);
            }
        }

        /// <summary>
        /// The host view is refreshed only when documents were received from the site.
        /// </summary>
        void get_document_from_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;

            if (OnlineManager.GetServerDocuments(OnlineRstPart.AppTELDANEX6Reestr, this))
            {
                Client.Globals.MainWindow.RefreshView(true);
            }
        }
        /// <summary>
        /// For export, NoRoyalties counts as valid, unlike the crypted branch of save. Without a
        /// package row nothing is exported.
        /// </summary>
        private void export_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
            {
                return;
            }

            long _MainCardCode = 0;
            bool hasErrors = false;
            UltraGridRow MainUgr = null;
            string ugrMainChrCode = string.Empty;
            ExeCryptor.KeyChkResult _KeyChkResult = ExeCryptor.KeyChkResult.Ok;
            ExeCryptor.IProtect protectService = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();
            GetCurrYrlCardCode(ref _MainCardCode, ref MainUgr);
            // The license check runs only when a package row is found; in terminal mode a valid
            // key also needs the TELDANEX module right.
            if (MainUgr != null)
            {
                ugrMainChrCode = MainUgr.Cells["CHARCODE"].Value.ToString();
                _KeyChkResult = protectService.CanProcessDocDate(Client.Globals.CurrentFirm,
                        ((string)ugrMainChrCode),
                        PerDate,
                        (int)PerType,
                        ResourceLifeTimeManager.IsNetRealization,
                        SubSystems.AppTELDANEX5,
                        Client.Globals.InteropMode
                        == PrgInteropMode.Terminal);
                if (_KeyChkResult == ExeCryptor.KeyChkResult.Ok
                    && Client.Globals.InteropMode == PrgInteropMode.Terminal
                    && !protectService.CanRunModule(Client.Globals.CurrentFirm,
                    SubSystems.TELDANEX))
                {
                    _KeyChkResult = ExeCryptor.KeyChkResult.NotLic;
                }

                if (_KeyChkResult == ZvitInterface.ExeCryptor.KeyChkResult.NoRoyalties)
                {
                    _KeyChkResult = ExeCryptor.KeyChkResult.Ok;
                }
            }
            if (_MainCardCode > 0 && _KeyChkResult == ExeCryptor.KeyChkResult.Ok)
            {
                if (hasErrors && MsgBox.Show(Properties.MonthPers.ErrorInPackage,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            if (MainUgr == null)
            {
                return;
            }
            List<DataRow> rowArray = new List<DataRow>();
            #region Формирование Перечня Дочерних документов
            REPRST2DataTable _ReportInformation = new REPRST2DataTable();
            // Each child row of the package with a positive card becomes an export entry. Only
            // children whose form passes IsContributionFormYrl are exported, together with every
            // card the database lists under them; other children are skipped entirely.
            foreach (UltraGridRow row in MainUgr.ChildBands[0].Rows)
            {
                if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _CardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                    if (_CardCode > 0)
                    {
                        REPRST2Row redr = _ReportInformation.NewREPRST2Row();
                        redr.CODE = _CardCode;

                        if (row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value)
                        {
                            redr.FORM = Convert.ToInt64(row.Cells["FORMCODE"].Value);
                        }
                        if (row.Cells["CHARCODE"] != null)
                        {
                            redr.CHARCODE = row.Cells["CHARCODE"].Value.ToString();
                        }
                        // Every entry carries the grid's period and type and is marked NotSent.
                        redr.PERTYPE = (int)PerType;
                        redr.PERDATE = PerDate;
                        redr.SENDSTTNAME = (short)DocSendStt.NotSent;

                        #region Вывод Документов Определенного Типа
                        if (ZvitInterface.ContibutionFunc.IsContributionFormYrl(redr.FORM))
                        {
                            //Добавляем основной документ
                            rowArray.Add(redr);

                            //Добавляем все документы, соединённые с основным
                            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(_CardCode))
                            {
                                foreach (DataRow row_1 in dt.Rows)
                                {
                                    if (row_1["CODE"] != null && row_1["CODE"] != DBNull.Value)
                                    {
                                        long _cardcode = Convert.ToInt64(row_1["CODE"]);
                                        if (_cardcode > 0)
                                        {
                                            redr = _ReportInformation.NewREPRST2Row();
                                            redr.CODE = _cardcode;

                                            if (row_1["FORM"] != null && row_1["FORM"] != DBNull.Value)
                                            {
                                                redr.FORM = Convert.ToInt64(row_1["FORM"]);
                                            }
                                            if (row_1["CHARCODE"] != null)
                                            {
                                                redr.CHARCODE = row_1["CHARCODE"].ToString();
                                            }
                                            redr.PERTYPE = (int)PerType;
                                            redr.PERDATE = PerDate;
                                            redr.SENDSTTNAME = (short)DocSendStt.NotSent;

                                            rowArray.Add(redr);
                                        }
                                    }
                                }
                            }

                        }
                        #endregion Вывод Документов Определенного Типа
                    }
                }
            }
            #endregion Формирование Перечня Дочерних документов
            if (rowArray.Count > 0)
            {
                // The package shortcut is updated before the list is exported under the
                // AppTELDANEX6Expordst subsystem.
                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(_MainCardCode);
                DocManager.ExportDocumentList(rowArray, SubSystems.AppTELDANEX6Expordst, true, null);
            }
        }

        /// <summary>
        /// Saves the active package as crypted files. The package card is always included; for the
        /// four package forms the children are added without duplicates. The written files are then
        /// renamed to a lowercase extension.
        /// </summary>
        void save_crypt_doc_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;

            if (!CheckActualForm(0))
                return;

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
            {
                return;
            }

            long short_cut_code = 0;
            UltraGridRow ugrMain = null;
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);

            List<long> cards = new List<long>();
            if (short_cut_code > 0)
            {
                cards.Add(short_cut_code);
            }
            // CurrFormCode is the active row's own form, so with a child row active the children
            // are added only when that child's form is one of the four.
            if(CurrFormCode == 13139 || CurrFormCode == 13450 || CurrFormCode == 16184 || CurrFormCode == 19793)//"PFUFOR6_1", "PFUFOR6_12", "PFUFOR6_16", "PFUFOR6_18"
            {
                using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code))
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                            {
                                long _cardcode = Convert.ToInt64(row["CODE"]);
                                if (_cardcode > 0 && !cards.Contains(_cardcode))
                                {
                                    cards.Add(_cardcode);
                                }
                            }
                        }
                    }
                }
            }
            if (cards.Count > 0)
            {
                Dictionary<long, string> filenames = new Dictionary<long, string>();
                // filenames is filled with one path per saved card.
                DocManager.SaveCryptedDoc(cards, ref filenames, SubSystems.AppTELDANEX5, null);

                #region Переименуем Файлы

                foreach (KeyValuePair<long, string> item in filenames)
                {
                    string fileName = filenames[item.Key];
                    if (File.Exists(fileName))
                    {
                        // Two moves through an intermediate name: "X.PFZ" becomes "X.pfzpfz" and
                        // then "X.pfz". Files that do not exist are skipped.
                        File.Move(fileName, fileName.Replace(".PFZ", ".pfzpfz"));
                        File.Move(fileName.Replace(".PFZ", ".pfzpfz"), fileName.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
                    }
                }
                #endregion

                // The send state is reread because saving can change it.
                object _SENDSTT = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                DocYrl.FDocSendStt =
                    (DocSendStt)Enum.Parse(typeof(DocSendStt), _SENDSTT.ToString());

                if (Client.Globals.ModernView)
                {
                    FillNextActionTab();
                }
            }
            RefreshGrid();
        }

        #endregion

        /// <summary>
        /// Imports XmlPckZvbZdi packages after the edit-right check.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                return;
            Import(ImportKind.XmlPckZvbZdi);
        }

        /// <summary>
        /// Runs the import dialog flow for the given kind, then reloads the grid.
        /// </summary>
        private void Import(ImportKind kind)
        {
            DocManager.ImportDocumentList(kind);
            RefreshGrid();
        }
		
        /// <summary>
        /// On a package row Enter or double click only toggles expansion. On a child row without a
        /// document the document is created first, unless a sibling is a FORM_TYPE 4 document. The
        /// card is then opened read-only when rights, package state or form actuality require it.
        /// </summary>
        private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            bool isFormExit = true;
            int count = 1;
            ZDocumentImplData doc;

            if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Band.Index == 0)
                {
                    ugDocTree.ActiveRow.Expanded = !ugDocTree.ActiveRow.Expanded;
                    return;
                }

                long CARDCODE = 0;
                int frmCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                long MainCARDCODE = 0;
                // No document yet: the package code comes from the parent row, and creation runs
                // only after the FORM_TYPE 4 sibling check, the edit right and the actual-form
                // test. isFormExit stays true, marking the card as newly created.
                if ((((DataRowView)ugDocTree.ActiveRow.ListObject)["CARDCODE"] == DBNull.Value)
                    || !long.TryParse(((DataRowView)ugDocTree.ActiveRow.ListObject)["CARDCODE"].ToString(), out CARDCODE))
                {
                    if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        MainCARDCODE = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                    foreach (UltraGridRow row in ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
                    {
                        if (row.Cells["FORM_TYPE"].Value != DBNull.Value &&
                            Convert.ToInt32(row.Cells["FORM_TYPE"].Value) == 4)
                        {
                            //Заблокируем Создание или открытие Документов
                            MsgBox.Show(Properties.MonthPers.RetiredDocCrt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentEdit, true))
                    {
                        return;
                    }
                    if (!CheckActualForm(frmCode))
                    {
                        return;
                    }
                    // isNew is true, so creation yields 0 and nothing opens when the package is
                    // not in Edit or View state.
                    this.CreateYrlAndDoc(frmCode, true, PerDate, PerType, ref MainCARDCODE, out CARDCODE);
                }
                else
                {
                    isFormExit = false;
                    // An existing child keeps isFormExit false, so its values are not reset below.
                    MainCARDCODE = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                }

                #region механика редактирования (низ грида)
                if (CARDCODE > 0)
                {
                    IMainWindow mw = Client.Globals.MainWindow;
                    Object wait = null;

                    try
                    {
                        try
                        {
                            wait = mw.ShowWait(Properties.MonthPers.OpenDoc);
                            this.Cursor = Cursors.WaitCursor;
                            (wait as UserControl).Refresh();

                            // Package-form cards and child-form cards take separate paths; forms
                            // matching neither open nothing.
                            if (ContibutionFunc.IsYrlContribution6((long)frmCode))
                            {
                                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(MainCARDCODE);



                                doc = ObjHelper.GetReps.OpenDocument(CARDCODE, false);

                                doc.EnableOp = EnableOperations.ReadOnly;

                                if (doc.DisabledMenuItemsList == null)
                                {
                                    doc.DisabledMenuItemsList = new List<string>();
                                }
                                // Copy and delete are disabled inside the document view for
                                // package-form cards.
                                doc.DisabledMenuItemsList.AddRange(new string[] { "copy", "del" });
                                #region проверка состояния подписи
                                if (DocYrl != null)
                                {
                                    if (DocYrl.FDocSignData == null)
                                    {
                                        DOCSIGNDataTable Table = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);

                                        if (Table != null && Table.Rows.Count != 0)
                                        {
                                            DocYrl.FDocSignData = Table[0];
                                        }
                                    }
                                    // A package in any state but Edit or View opens read-only and
                                    // sets flag bit 1 on the card data; a form that is not actual
                                    // for its period does the same.
                                    if (DocYrl.FDocState != DocState.Edit && DocYrl.FDocState != DocState.View)
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= 1;
                                    }
                                }
                                #endregion


                                if (!ContibutionFunc.IsActualContribution((long)doc.FormCode, doc.FCardData.PERDATE))
                                {
                                    doc.ReadOnly = true;
                                    doc.FCardData.FLAGS |= 1;
                                }

                                DocAddDisabledMenuItemsList(ref doc);
                                // Without the edit right the document opens read-only, but no flag
                                // bit is set.
                                if (!AccEditDocument)
                                {
                                    doc.ReadOnly = true;
                                }
                                DocManager.OpenDocView(doc, SubSystems.AppTELDANEX6);
                            }
                            else if (ContibutionFunc.IsTab1Contribution6((long)frmCode) || ContibutionFunc.IsTab3Contribution6((long)frmCode) || ContibutionFunc.IsTab4Contribution6((long)frmCode) || frmCode == 7255 || frmCode == 8930 || frmCode == 9723)
                            {
                                if (MainCARDCODE > 0)
                                {
                                    ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(MainCARDCODE);
                                }
                                doc = ObjHelper.GetReps.OpenDocument(CARDCODE, false);


                            
                                // Only a newly created child is marked as an initial form
                                // (FORM_TYPE 1, PK 1 in every TAB1 row) and saved before opening.
                                if (isFormExit)
                                {
                                    VisualDocument document = doc.GetDocumentInstance();
                                    document.SetValue("FORM_TYPE", 1);
                                    IDocumentTable _Tab1 = document.GetTable("TAB1");
                                    if (_Tab1 != null)
                                    {
                                        foreach (IDocumentRow row in _Tab1)
                                        {
                                            row.SetValue("PK", 1);
                                        }
                                    }
                                    document.Script.NewDocument();
                                    document.Script.OpenDocument();
                                    doc.SaveDocument(ObjHelper.GetReps);
                                }

                                // count is always 1 here.
                                doc.FCtrlSum = count;
                                doc.EnableOp = EnableOperations.ReadOnly;
                                if (doc.DisabledMenuItemsList == null)
                                {
                                    doc.DisabledMenuItemsList = new List<string>();
                                }
                                // Child documents opened from this grid cannot be loaded, signed,
                                // exported, deleted, copied, added to or saved as crypted files
                                // from their own view.
                                doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc" });

                                #region проверка состояния подписи
                                if (DocYrl != null)
                                {
                                    if (DocYrl.FDocSignData == null)
                                    {
                                        DOCSIGNDataTable Table = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);

                                        if (Table != null && Table.Rows.Count != 0)
                                        {
                                            DocYrl.FDocSignData = Table[0];
                                        }
                                    }
                                    if (DocYrl.FDocState != DocState.Edit && DocYrl.FDocState != DocState.View)
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= 1;
                                    }
                                }
                                #endregion

                                if (!ContibutionFunc.IsActualContribution((long)doc.FormCode, doc.FCardData.PERDATE))
                                {
                                    doc.ReadOnly = true;
                                    doc.FCardData.FLAGS |= 1;
                                }

                                DocAddDisabledMenuItemsList(ref doc);
                                if (!AccEditDocument)
                                {
                                    doc.ReadOnly = true;
                                }

                                DocEditParams _Dep = new DocEditParams();
                            
                                DocManager.OpenDocView(doc, _Dep, SubSystems.AppTELDANEX6, false, null, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The root cause is rethrown so the DocOperationException catch can
                            // show its message; other exception types propagate after finally
                            // resets the cursor and wait panel.
                            throw ex.GetBaseException();
                        }
                    }
                    catch (DocOperationException ex)
                    {
                        MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        if (wait != null)
                        {
                            mw.HideWait(wait);
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Exports the children of the active package, not the package card, to PDF. Every opened
        /// card is closed and disposed in finally, even when printing or a later open throws.
        /// </summary>
        private void exportPDF_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Export, true))
                return;

            UltraGridRow row = null;

            if (ugDocTree.ActiveCell != null)
            {
                row = ugDocTree.ActiveCell.Row.ParentRow == null ? ugDocTree.ActiveCell.Row : ugDocTree.ActiveCell.Row.ParentRow;
            }
            else if (ugDocTree.ActiveRow != null)
            {
                row = ugDocTree.ActiveRow.ParentRow == null ? ugDocTree.ActiveRow : ugDocTree.ActiveRow.ParentRow;
            }

            if (row == null)
                return;

            List<long> lstCode = new List<long>();
            // Only child rows with a card are collected; rows with no document carry DBNull and
            // are skipped.
            foreach (UltraGridRow r in row.ChildBands[0].Rows)
            {
                if (r.Cells["CARDCODE"].Value != null && r.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long _cardcode = Convert.ToInt64(r.Cells["CARDCODE"].Value);
                    lstCode.Add(_cardcode);
                }
            }

            if (lstCode.Count > 0)
            {
                IReps reps = ObjHelper.GetReps;
                List<ZDocumentImplData> zList = new List<ZDocumentImplData>();
                bool isOk = true;
                try
                {
                    foreach (long code in lstCode)
                    {
                        // Each card is opened with the lock flag set, matching the close in
                        // finally.
                        zList.Add(reps.OpenDocument(code, true));
                    }

                    using (DocPrint docPrint = new DocPrint())
                    {
                        isOk = docPrint.PrintDocumentsToPdf(zList, SubSystems.AppTELDANEX, null, null);
                    }


                }
                finally
                {
                    foreach (ZDocumentImplData data in zList)
                    {
                        reps.CloseDocument(data.FCardCode);
                        data.Dispose();
                    }
                }
                // isOk starts true and is replaced by the print result, so the message appears
                // only when printing reports success.
                if (isOk)
                {
                    MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        /// <summary>
        /// Exports the active package's XML into a chosen folder. With isCrypted the file is put
        /// into the signing registry and signed with every signature. It is then packed and wrapped
        /// in a mail block for a receiver picked by the user, using the firm's print key. Otherwise
        /// only one character of the file name is changed. Any failure shows the export error and
        /// returns before the success message.
        /// </summary>
        private void save(bool isCrypted)
        {
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) { return; }

            string exportDir = string.Empty;

            long _MainCardCode = 0;
            bool hasErrors = false;
            UltraGridRow MainUgr = null;
            string ugrMainChrCode = string.Empty;
            ExeCryptor.KeyChkResult _KeyChkResult = ExeCryptor.KeyChkResult.Ok;
            ExeCryptor.IProtect protectService = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();
            GetCurrYrlCardCode(ref _MainCardCode, ref MainUgr);

            if (MainUgr != null)
            {
                ugrMainChrCode = MainUgr.Cells["CHARCODE"].Value.ToString();
                _KeyChkResult = protectService.CanProcessDocDate(Client.Globals.CurrentFirm,
                        ((string)ugrMainChrCode),
                        PerDate,
                        (int)PerType,
                        ResourceLifeTimeManager.IsNetRealization,
                        SubSystems.AppTELDANEX5,
                        Client.Globals.InteropMode
                        == PrgInteropMode.Terminal);

                if (_KeyChkResult == ExeCryptor.KeyChkResult.Ok
                    && Client.Globals.InteropMode == PrgInteropMode.Terminal
                    && !protectService.CanRunModule(Client.Globals.CurrentFirm,
                    SubSystems.TELDANEX))
                {
                    _KeyChkResult = ExeCryptor.KeyChkResult.NotLic;
                }

                // NoRoyalties is accepted only for the plain export.
                if (!isCrypted && _KeyChkResult == ExeCryptor.KeyChkResult.NoRoyalties)
                    _KeyChkResult = ExeCryptor.KeyChkResult.Ok;
            }
            if (_MainCardCode > 0 && _KeyChkResult == ExeCryptor.KeyChkResult.Ok)
            {
                if (hasErrors && MsgBox.Show(Properties.MonthPers.ErrorInPackage,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                #region "хитрый способ №1"
                FolderBrowserDialog dlgFolderExport = new FolderBrowserDialog();
                dlgFolderExport.Description = Properties.MonthPers.SelectDir;
                // Cancelling the folder dialog ends the method.
                if (dlgFolderExport.ShowDialog() == DialogResult.OK)
                {
                    exportDir = dlgFolderExport.SelectedPath;
                    dlgFolderExport.Dispose();

                    object wait = null;
                    try
                    {
                        wait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingExportDBF);
                        (wait as UserControl).Refresh();

                        ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(_MainCardCode);
                        List<ZDocExpItem> xmlInfo = DocOperations.ExportToXml(_MainCardCode);
                        // An empty export result returns silently; finally still hides the wait
                        // panel.
                        if (xmlInfo == null || xmlInfo.Count == 0 || xmlInfo[0] == null)
                        {
                            return;
                        }
                        if (isCrypted)
                        {
                            DOCSIGNDataTable tablereestr = ObjHelper.GetReps.SetDocumentToSigningReestr(_MainCardCode, xmlInfo[0].FileBody, xmlInfo[0].FileName);
                            ZvitData.RepDS.DOCSIGNRow signrow = tablereestr.Count > 0 ? tablereestr[0] : null;
                            if (signrow == null)
                            {
                                return;
                            }

                            // Signing must succeed before packing; SIGNFILE then holds the signed
                            // data that is LZMA-packed.
                            if (!DocSigner.CreateInstance(signrow, ZFormPartSubSys.AppTELDANEX6, SubSystems.AppTELDANEX5).MakeSpecialDocAllSign(true, true, true, SubSystems.AppTELDANEX5, null))
                            {
                                return;
                            }

                            byte[] ResultData = null, cryptedPacket = null;
                            ZipPacker.PackXmlLZMA(signrow.SIGNFILE, out cryptedPacket);

                            #region production
                            SignInfo si;
                            SignInfo[] CurQueue = DocSignHelper.CreateSignQueueList(
                                Client.Globals.CurrentFirm, ZFormPartSubSys.AppTELDANEX6);
                            if (CurQueue != null && CurQueue.Length != 0)
                            {
                                // The last entry of the firm's sign queue decides which
                                // organisation certificate is used.
                                si = CurQueue[CurQueue.Length - 1];
                            }
                            else
                            {
                                return;
                            }

                            ZvitData.CertDS.CERTIFDataTable table =
                                DocSigner.GetOrgCertBySignInfo(si, true, CertAppointment.Print);
                            if (table == null || table.Rows.Count == 0)
                            {
                                MsgBox.Show(ZvitShared.Resource.MailResource.ErrNoStampKeys,
                                    Client.Globals.PrgName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            ZvitData.CertDS.CERTIFRow certrow = table[0];
                            DocSigner.CertSKeyInfo skey = DocSigner.GetCertKeyInfoBySignInfo(si.SignState, certrow.SERIAL);


                            // When no key is found for the certificate serial the user picks one;
                            // cancelling ends the export.
                            if (skey == null)
                            {
                                FormSelectCert fc = new FormSelectCert(si, table, null);
                                if (fc.ShowDialog() == DialogResult.OK)
                                {
                                    skey = fc.CertSKeyInfo;
                                }
                            }
                            if (skey == null)
                            {
                                return;
                            }
                            ZvitData.RepDS.DOCSIGNRow docinf = 
                                tablereestr.Count > 0 ? tablereestr[0] : null;
                            // addr starts null, so the address dialog always runs: it is
                            // restricted to the part GetPartByDocSign returns when that is 0 or
                            // more, and unrestricted otherwise.
                            ZvitData.MailAddrBookDS.ADDRBOOKRow addr = null;
                            if (addr == null)
                            {
                                int code = ObjHelper.GetReps.GetPartByDocSign(Convert.ToInt64(docinf.CODE));
                                if (code >= 0)
                                {
                                    addr = FormSelAddr.ShowSelAddr(MailAddrType.FilialSabt, code, false);
                                }
                                else
                                {
                                    addr = FormSelAddr.ShowSelAddr(MailAddrType.FilialSabt);
                                }
                            }
                            if (addr == null)
                            {
                                return;
                            }

                            string addrText; 
                            // The receiver certificate comes from the chosen address; without it,
                            // or with empty certificate data, nothing is written.
                            ZvitData.CertDS.CERTIFRow receiver = ZvitShared.Mechanics.Mailer.GetSertByAddr(MailAddrType.FilialSabt, addr, out addrText);
                            if (receiver == null)
                            {
                                return;
                            }
                            byte[] certData = receiver.CERTDATA;
                            if (certData == null || certData.Length == 0)
                            {
                                return;
                            }

                            #endregion

                            #region заголовок и тело письма

                            string fileName = docinf.FILENAME;

                            ZvitInterface.Mail.MailHeader mh = new ZvitInterface.Mail.MailHeader(false, Client.Globals.InteropMode == PrgInteropMode.Terminal, 1);
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.FileName, fileName);
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrFILCOD, Client.Globals.CurrentFirmEDRPOU);
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrRCVCOD, Client.Globals.CurrentFirmEDRPOU);
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrFILNAM, Client.Globals.CurrentFirmName);
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.rcvFILNAM, addrText);

                            // Insertion time is written as 14 digits: year, month, day, hour,
                            // minute, second.
                            mh.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrINSDAT, DateTime.Now.ToString("yyyyMMddHHmmss"));

                            if (mh.ContainsKey(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrTOPATH)))
                            {
                                // Any sndrTOPATH key is removed before the block is built.
                                mh.Remove(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.sndrTOPATH));
                            }


                            // The block combines the header, the packed data, both certificates
                            // and the firm's secret key; a null result writes nothing.
                            ResultData = ZvitInterface.Mail.MailMsgBlock.MakeBlock(Client.Globals.UserID, mh, cryptedPacket, certData, certrow.CERTDATA, skey.SKeyBuffer, skey.SKeyPwd);

                            if (ResultData == null)
                            {
                                return;
                            }
                            xmlInfo[0].FileBody = ResultData;
                            #endregion
                        }
                        else
                        {
                            //Заменяем 39-й символ имени файла на "0"
                            StringBuilder sb = new StringBuilder(xmlInfo[0].FileName);
                            // Only names longer than 40 characters are changed, at index 38, the
                            // 39th character: a 45-character name gets a '0' there, while a
                            // 40-character name is left as it is.
                            if (sb.Length > 40)
                            {
                                sb[38] = (char)'0';
                            }
                            xmlInfo[0].FileName = sb.ToString();
                        }

                        // The file is written under its name with ".PFZ" replaced by ".pfz".
                        File.WriteAllBytes(Path.Combine(exportDir, xmlInfo[0].FileName.Replace(".PFZ", ".pfz")), xmlInfo[0].FileBody);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(Properties.MonthPers.ExportError + Environment.NewLine + Environment.NewLine + ex.Message, 
                            Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        if (wait != null)
                        {
                            Client.Globals.MainWindow.HideWait(wait);
                        }
                    }
                    MsgBox.Show(Properties.MonthPers.ExportOk, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    return;
                }
                #endregion "хитрый способ №1"



            }
            else if (_KeyChkResult != ExeCryptor.KeyChkResult.Ok)
            {
                MsgBox.Show(_KeyChkResult == ExeCryptor.KeyChkResult.CmplInvalid
                    ? Properties.Resources.CmplInvalid
                    : LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same resolution as CurrYrlCardCode, but also returns the package's grid row. With
        /// nothing active both refs are left as passed, so callers start them at 0 and null.
        /// </summary>
        private void GetCurrYrlCardCode(ref long short_cut_code, ref UltraGridRow ugrMain)
        {
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.ParentRow == null)
                {
                    short_cut_code = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    ugrMain = ugDocTree.ActiveCell.Row;
                }
                else
                {
                    short_cut_code = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    ugrMain = ugDocTree.ActiveCell.Row.ParentRow;
                }
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.ParentRow == null)
                {
                    short_cut_code = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    ugrMain = ugDocTree.ActiveRow;
                }
                else
                {
                    short_cut_code = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    ugrMain = ugDocTree.ActiveRow.ParentRow;
                }
            }
        }

        #region Добавление Кнопок

        /// <summary>
        /// Collects the tool names the user may not use: edit tools without the edit right, export
        /// and sign tools without the export right, del without the delete right and print without
        /// the print right. The list is stored only when it is not empty.
        /// </summary>
        private void FillListAccessDisabledButton()
        {
            List<String> _ListDisabledBotton = new List<string>();
            if (!AccEditDocument)
            {
                _ListDisabledBotton.AddRange(
                    new String[]
                   { "add", "edit", "copy", "import", "save", "check_doc", "importXMLPCKZVBZDI", "add_rec", "edit_rec" , "add_tab"});
            }
            if (!AccExport)
            {
                _ListDisabledBotton.AddRange(
                    new String[]
                   { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });
            }
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.DocumentDelete, false))
            {
                _ListDisabledBotton.Add("del");
            }
            if (!SubSystemAccess.IsAccess(SubSystems.AppTELDANEX6, SettingsType.Print, false))
            {
                _ListDisabledBotton.Add("print");
            }
            if (_ListDisabledBotton.Count > 0)
            {
                if (AccListDisabledBotton == null)
                {
                    AccListDisabledBotton = new List<string>();
                }
                AccListDisabledBotton = _ListDisabledBotton;
            }
        }

        /// <summary>
        /// Hides and disables each restricted tool the host knows. A tool that is already disabled
        /// is left as it is, including its visibility.
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            if (this._MainWindow == null || AccListDisabledBotton == null)
                return;
            ButtonTool tool = null;
            foreach (string toolName in AccListDisabledBotton)
            {
                tool = _MainWindow.GetButtonToolByName(toolName);
                if (tool != null && tool.SharedProps.Enabled)
                {
                    tool.SharedProps.Enabled = false;
                    tool.SharedProps.Visible = false;
                }
            }
        }

        /// <summary>
        /// Merges the restricted tool names into both the disabled and the invisible menu lists of
        /// a document about to be opened; missing lists are created, and names already present are
        /// not added twice.
        /// </summary>
        private void DocAddDisabledMenuItemsList(ref ZDocumentImplData Doc)
        {
            if (AccListDisabledBotton == null)
                return;

            #region DisabledMenuItemsList

            if (Doc.DisabledMenuItemsList == null)
            {
                Doc.DisabledMenuItemsList = new List<string>();
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.DisabledMenuItemsList.Count == 0)
            {
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else
            {
                foreach (string _bt in AccListDisabledBotton)
                {
                    if (Doc.DisabledMenuItemsList.IndexOf(_bt) < 0)
                        Doc.DisabledMenuItemsList.Add(_bt);
                }
            }
            #endregion DisabledMenuItemsList

            #region InVisibleMenuItemsList
            if (Doc.InVisibleMenuItemsList == null)
            {
                Doc.InVisibleMenuItemsList = new List<string>();
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.InVisibleMenuItemsList.Count == 0)
            {
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else
            {
                foreach (string _bt in AccListDisabledBotton)
                {
                    if (Doc.InVisibleMenuItemsList.IndexOf(_bt) < 0)
                        Doc.InVisibleMenuItemsList.Add(_bt);
                }
            }
            #endregion InVisibleMenuItemsList
        }

        #endregion Добавление Кнопок

        #region корзинки

        //закрытие и открытие корзинок
        string CollapseRows
        {
            // Builds the collapse setting from the top-level rows that are not expanded: with 101
            // expanded and 205 and 309 collapsed it returns "205;309", the format the constructor
            // parses.
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (!row.Expanded)
                        sb.Append((sb.Length > 0 ? ";" : string.Empty) + row.Cells["CARDCODE"].Value.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// With an empty saved list the grid's expansion is left as it is. Otherwise listed
        /// packages are collapsed and all others expanded; CARDCODE unboxes as long because
        /// RefreshGrid types it as long and writes 0 for missing codes.
        /// </summary>
        private void refreshCollapsed()
        {
            if (collapseCards.Count < 1)
            {
                return;
            }

            foreach (UltraGridRow row in ugDocTree.Rows)
            {
                if (collapseCards.IndexOf((long)row.Cells["CARDCODE"].Value) >= 0)
                {
                    row.Expanded = false;
                }
                else
                {
                    row.Expanded = true;
                }
            }
        }

        /// <summary>
        /// A collapsed package is recorded once.
        /// </summary>
        void ugDocTree_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) < 0)
            {
                collapseCards.Add((long)e.Row.Cells["CARDCODE"].Value);
            }
        }
        /// <summary>
        /// Expansions caused by a reload are ignored; a user expansion removes the package from the
        /// list.
        /// </summary>
        void ugDocTree_AfterRowExpanded(object sender, RowEventArgs e)
        {
            if (RefreshGrd)
            {
                return;
            }

            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) >= 0)
            {
                collapseCards.Remove((long)e.Row.Cells["CARDCODE"].Value);
            }
        }

        #endregion корзинки

        /// <summary>
        /// Accepts the form when it is actual for PerDate or for ZMonthPersValidate.Date01_2016, so
        /// a form actual only at that date still passes in a later year. Form 0 means the active
        /// row's form is read first; a DBNull there leaves it 0. On failure a message is shown and
        /// false returned.
        /// </summary>
        private bool CheckActualForm(int formcode)
        {
            if (formcode == 0)
            {
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                    {
                        formcode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                    }
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                    {
                        formcode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                    }
                }
            }
            if (!ContibutionFunc.IsActualContribution(formcode, PerDate) && !ContibutionFunc.IsActualContribution(formcode, ZMonthPersValidate.Date01_2016))
            {
                MsgBox.Show(Properties.MonthPers.DontUseOldForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the active package into invoice forms through the shared helper, but only when
        /// InZvit is set. The source-to-target form map depends on whether PerDate is on or after
        /// ZMonthPersValidate.Date12_2013.
        /// </summary>
        private void crtNaklFormFromTELDANEX_Execute(ToolBase tool)
        {
            if (!Client.Globals.InZvit)
                return;
            #region формируем мапу форм для конвертации.
            Dictionary<long, long> map = new Dictionary<long, long>();

            if (PerDate >= ZMonthPersValidate.Date12_2013)
            {
                map.Add(9933, 9172);
                map.Add(9934, 9173);
                map.Add(9936, 9178);
                map.Add(9937, 9179);
            }
            else
            {
                map.Add(8927, 9172);
                map.Add(8929, 9173);
                map.Add(8930, 9174);
                map.Add(8931, 9178);
                map.Add(8932, 9179);
            }
            #endregion

            Dictionary<long, long> result = new Dictionary<long, long>();
            #region конвертация

            long short_cut_code = 0;
            UltraGridRow ugrMain = null;
            GetCurrYrlCardCode(ref short_cut_code, ref ugrMain);
            if (short_cut_code > 0)
            {
                // The package's own form code is passed along with the map.
                long frm = Convert.ToInt64(ugrMain.Cells["FORMCODE"].Value);
                TELDANEXFunc.ConvertTELDANEXFormToNakl(map, result, short_cut_code, frm, PerDate, PerType);
            }
            #endregion
        }

        /// <summary>
        /// Logs an event for an existing card; the card's fields are read inside the main overload.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum)
        {
            AddLogEvent(CARDCODE, logEnum, null);
        }
        /// <summary>
        /// Delete events pass fields read before the card was removed; the card code -1 is never
        /// used because that branch skips the lookup.
        /// </summary>
        private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
        {
            AddLogEvent(-1, logEnum, dic);
        }
        /// <summary>
        /// For every event except Delete the fields are read from the card; an empty dictionary
        /// logs nothing. The entry text is the period name, the form's char code and the document
        /// name, separated by spaces.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
        {
            if (logEnum != LogEnum.Delete)
            {
                dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
            }
            if (dic.Count > 0)
            {
                DateTime _PERDATE = Convert.ToDateTime(dic["PERDATE"]);
                int _FORM = Convert.ToInt32(dic["FORM"]);
                int _PERTYPE = Convert.ToInt32(dic["PERTYPE"]);
                string frmCode = ObjHelper.GetReps.GetCHARCODEByFormCode(_FORM);
                string _DOCNAME = Convert.ToString(dic["DOCNAME"]);
                Client.Globals.CurrentEvent(logEnum,
                    PeriodInfo.GetPeriodAnsiName(_PERDATE, (EPeriodType)_PERTYPE, true) + " "
                    + frmCode + " " + _DOCNAME);
            }
        }

        #endregion

	}
}
