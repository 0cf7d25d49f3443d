/*
 * Shows the current firm's appendix 5 packages for the year picked in the toolbar combo as a
 * two-band grid, each package row over its child document nodes, and runs the package operations
 * from toolbar tools and the next-action panel. RefreshGrid rebuilds the bound DataSet from
 * repository queries and restores the active row and the collapsed packages. Row activation then
 * loads DocYrl, the package document that signing, sending, editing and deleting all share, and
 * sets the menu state. CreateYrlAndDoc is the common path for making package and child cards. The
 * chosen year and the collapsed package codes persist per firm through UserConfig.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using ZvitData;
using ZvitShared.Mechanics;
using static ZvitData.CertDS;
using static ZvitData.RepDS;
using static ZvitData.MailAddrBookDS;
using static ZvitShared.Mechanics.Mailer;

using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using MELVILIA.Document.Data;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using EvreTix.TELDANEX.Personification;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.Mail;

using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.TELDANEX.Appendixes.Appendix5
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCAppTELDANEX5 : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Host window passed to the constructor; used to look up toolbar and menu tools by name,
        /// link and activate tab controls, and fetch the subsystem color.
        /// </summary>
        private IMainWindow _MainWindow;
        /// <summary>
        /// Subsystem identity used for the access checks, the props tab color and opening document
        /// views from this control.
        /// </summary>
        private const SubSystems _SubSystem = SubSystems.TELDANEX_DOC_APPENDIX_5;
        
        /// <summary>
        /// Lower bound for the year combo and the fallback default year; FillComboYear starts one
        /// below the later of this and the work start year.
        /// </summary>
        private readonly int beginYear = 2012; // попередній доступний для перегляду рік
        private bool AccExport = true; // доступ до експорту відзвітних пачок
        private bool AccEditDocument = true; // доступ до редагування документів
        /// <summary>
        /// Stays null unless FillListAccessDisabledButton finds at least one denied button; while
        /// null, AccessDisabledButtonTool and DocAddDisabledMenuItemsList do nothing.
        /// </summary>
        private List<string> AccListDisabledBotton = null; // список кнопок, недоступных при отсутствии доступа

        /// <summary>
        /// Card code last pushed into the props viewer: the active child's card, or the package
        /// card when the child has none. Compared on each activation so the document is reopened
        /// only when the selection changes.
        /// </summary>
        private long _CurCardCode = 0;
        /// <summary>
        /// Package (top-band) document for the active row, opened for properties. Sign, send, edit,
        /// delete and the props actions read its sign data and state; null when no package row is
        /// active.
        /// </summary>
        private ZDocumentImplData DocYrl = null;
        /// <summary>
        /// Created in the constructor and docked into panelOper, so it is set from then on; the
        /// export tools read its DocData to decide whether a document is open.
        /// </summary>
        private IPropsTabViewer _PropsTabViewer = null;
        /// <summary>
        /// True only while RefreshGrid re-activates rows and reapplies the collapse state, so the
        /// expand handler does not drop codes from collapseCards during the rebuild.
        /// </summary>
        private bool RefreshGrd = false;

        /// <summary>
        /// Navigation filter items; InitializeRow picks the first item matching a row's send state
        /// and status to fill the STAN text for periods from Date01_2016 on.
        /// </summary>
        private GalsaRixNavParams _NAV_PARAMS;
        private List<long> collapseCards = null;// коды свернутых пачек
        /// <summary>
        /// Config keys are prefixed with the firm current when the control is built, so each firm
        /// keeps its own saved year and collapsed packages.
        /// </summary>
        private string SET_LASTPERDATE = Client.Globals.CurrentFirm + "_lastPerDate";
        private string SET_COLLAPSE = Client.Globals.CurrentFirm + "_collapseCode";

        private GridController _GrdController; // хранение и восстановление вида таблицы для пользователя
        /// <summary>
        /// Cache behind the iContribution property; filled from MELVILIAEnvironment on first use.
        /// </summary>
        private IContribution contrib;

        /// <summary>
        /// Builds the control without loading the grid: the year is set while the
        /// SelectedIndexChanged handler is detached, so RefreshGrid first runs on a later
        /// RefreshView or year change. Access flags, the denied-button list and the navigation
        /// filters are prepared last.
        /// </summary>
        public UCAppTELDANEX5(IMainWindow w)
        {
            InitializeComponent();
            ugDocTree.DrawFilter = new GridSelectionDrawFilter();
            _MainWindow = w;

            // The combo must be filled before the saved year is looked up, because a saved year is
            // accepted only if the combo already holds it.
            FillComboYear();
            // Detaches the designer-wired handler so setting Text below does not rebuild the grid
            // mid-construction; it is reattached once the props viewer is set up.
            tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;

            // The props viewer lives inside panelOper and shares propsSplitter; its appendix tab
            // is switched off for this control.
            _PropsTabViewer = new UCPropsTab(null, propsSplitter, this)
            {
            	Dock = DockStyle.Fill,
            	Parent = panelOper
            };
            (_PropsTabViewer as UCPropsTab).EnableAppendixTab = false;

            collapseCards = new List<long>();
            // Config is a dictionary per control type; the keys used here are firm-specific, so
            // entries for other firms stay untouched when it is saved back.
            Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
            int lastYear = 0;
            if (config.ContainsKey(SET_LASTPERDATE))
            {
                // A non-numeric stored year leaves lastYear at 0, which falls through to the
                // default year below.
                int.TryParse(config[SET_LASTPERDATE], out lastYear);
            }
            // коды свернутых пачек
            if (config.ContainsKey(SET_COLLAPSE))
            {
                // Stored as semicolon-separated card codes. Example: "15;x;27" yields [15, 27],
                // because segments that do not parse as long are skipped; an empty string leaves
                // the list empty.
                string buf = config[SET_COLLAPSE];
                if (!string.IsNullOrEmpty(buf))
                {
                    long tmp;
                    collapseCards.Clear();
                    foreach (string code in buf.Split(';'))
                    {
                        if (long.TryParse(code, out tmp))
                        {
                            collapseCards.Add(tmp);
                        }
                    }
                }
            }

            // Items are boxed ints, so Contains works with the int lastYear; setting Text on the
            // DropDownList combo then selects the matching item.
            if (lastYear > 0 && tsComboYear.Items.Contains(lastYear))
            {
                tsComboYear.Text = lastYear.ToString();
            }
            else
            {
                // Default is the previous calendar year, or beginYear when the clock reads a year
                // earlier than beginYear. Example: with the clock one year after beginYear,
                // beginYear itself is chosen.
                tsComboYear.Text = (DateTime.Now.Year < beginYear) ? beginYear.ToString() : (DateTime.Now.Year - 1).ToString();
            }

            // Modern view shows the next-action panel and wires its actions; classic view hides
            // the panel and splitter, and RefreshGrid adds the receipt columns instead.
            if (Client.Globals.ModernView)
            {
                FillNextActionTab();
                _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);
                _PropsTabViewer.SubSystemColor = _MainWindow.GetSubSysColor(_SubSystem);
            }
            else
            {
                panelOper.Visible = false;
                propsSplitter.Visible = false;
            }
            // From here on every year change rebuilds the grid.
            tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;

            // Both flags are read once here; the handlers repeat SubSystemAccess.IsAccess at the
            // moment of use.
            AccEditDocument = SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, false);
            AccExport = SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, false);

            // Must follow the two flag assignments above, since the list is built from them.
            FillListAccessDisabledButton();

            // Rebuilt for the current firm and its IsCurrFirmJur flag; the filter items drive the
            // STAN column text.
            _NAV_PARAMS = new GalsaRixNavParams();
            _NAV_PARAMS.Rebuild(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, ZFormPartSubSys.None);
        }

        /// <summary>
        /// Keeps at most one instance per main window: an existing UCAppTELDANEX5 tab is reused,
        /// otherwise a new one is created and linked; either way it is activated and tinted with
        /// the subsystem color.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl c = null;
            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is UCAppTELDANEX5)
                {
                    c = uc;
                    break;
                }
            }
            if (c == null)
            {
                c = new UCAppTELDANEX5(w);
                w.LinkControl(c);
            }
            w.ActivateControl(c);
            w.ApplySubSysSubColor(_SubSystem, c);
        }

        /// <summary>
        /// Dispatches the next-action panel commands by name. Most branches set e.Perfomed after
        /// running; unknown names fall through with nothing done.
        /// </summary>
        void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            switch (e.Name)
            {
                case "Create":
                    {
                        long short_cut_code = 0;
                        long short_doc_Code = 0;

                        // Package form: 11816 for periods before Date01_2016, otherwise the code
                        // GetYrl5ByPeriod returns for the period and the FOP flag.
                        int formCode = 11816;
                        if (PerDate >= ZMonthPersValidate.Date01_2016)
                            formCode = ContibutionFunc.GetYrl5ByPeriod(PerDate, Client.Globals.IsIndFOP);

                        // With isNew true and createDoc false, CreateYrlAndDoc creates only a
                        // package card (short_cut_code starts at 0) and returns that same code as
                        // the document code; it returns 0 without creating anything when DocYrl is
                        // in a locked state.
                        CreateYrlAndDoc(formCode, true, false, PerDate, PerType, ref short_cut_code, out short_doc_Code);
                        ZDocumentImplData document = ObjHelper.GetReps.OpenDocument(short_doc_Code, false);
                        // The new package opens edit-only in the document view.
                        document.EnableOp = EnableOperations.EditOnly;
                        DocManager.OpenDocView(document, _SubSystem);
                        e.Perfomed = true;
                    } break;
                case "Sign":
                    {
                        // Passes a null tool; sign_reestr_Execute works from the active grid row
                        // and DocYrl, not from the tool.
                        sign_reestr_Execute(null);
                        e.Perfomed = true;
                    } break;
                case "Send":
                // Both send actions share send_Execute, which signs first when signatures are
                // incomplete.
                case "SendAgain":
                    {
                        send_Execute(null);
                        e.Perfomed = true;
                    } break;
                case "CheckMail":
                    {
                        // Receives incoming mail through the shared mailer.
                        Utils.GetMailer().Receive(false);
                        e.Perfomed = true;
                    } break;
                case "Edit":
                    {
                        // Unsigning the package: stops if the grid's package is blocked or the
                        // signers check fails, then removes it from the signing registry and
                        // clears its sign journal.
                        if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;
                        if (!Utils.CheckSigners(CurrYrlCardCode, false)) return;
                        // The journal is cleared in any case, but status and send state are reset
                        // only when the registry removal succeeded.
                        bool ret = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, CurrYrlCardCode);
                        ObjHelper.GetReps.DeleteFromCardJournalAllSign(CurrYrlCardCode);
                        if (ret)
                        {
                            ObjHelper.GetReps.SaveDocStatus(CurrYrlCardCode, 1);
                            ObjHelper.GetReps.SaveDocSTT(CurrYrlCardCode, (int)DocSendStt.None);
                            // For this fixed set of package form codes the child cards are
                            // unsigned the same way, each one's status reset only when its own
                            // registry removal succeeded.
                            if (DocYrl.FormCode == 13132 || DocYrl.FormCode == 13154 ||
                                DocYrl.FormCode == 13443 || DocYrl.FormCode == 13447 ||
                                DocYrl.FormCode == 16172 || DocYrl.FormCode == 19787 ||
                                DocYrl.FormCode == 16177 || DocYrl.FormCode == 19790)
                            {
                                using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(CurrYrlCardCode))
                                {
                                    foreach (DataRow r in dt.Rows)
                                    {
                                        if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                                        {
                                            long cardCode = Convert.ToInt64(r["CODE"]);
                                            if (cardCode > 0)
                                            {
                                                bool s = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, cardCode);
                                                ObjHelper.GetReps.DeleteFromCardJournalAllSign(cardCode);
                                                if (s)
                                                {
                                                    ObjHelper.GetReps.SaveDocStatus(cardCode, 1);
                                                    ObjHelper.GetReps.SaveDocSTT(cardCode, (int)DocSendStt.None);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Mirrors the stored reset in the cached package, so the grid rebuild
                            // and the action tab that follow see the unsigned state.
                            DocYrl.FDocSendStt = DocSendStt.None;
                            DocYrl.FStatus = DocStatus.Entered;
                            DocYrl.FDocSignData = null;
                            RefreshGrid();
                            FillNextActionTab();
                        }
                    } break;
                case "SendToCorp":
                    {
                        SendCorp();
                        e.Perfomed = true;
                    } break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Sends the package to a corporate receiver: a license check, then receiver selection,
        /// then, inside a crypto transaction, the package and, for the fixed form set, its children
        /// are sent. Nothing is sent unless the receiver mode chosen is CorpDoc.
        /// </summary>
        private void SendCorp()
        {
            MailAddrType sendMode = MailAddrType.HTTP;
            string orgAddr = null;
            long rcvId = 0;

            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            // License check for the package's char code and period under COR_DOC.
            KeyChkResult keyChk = protect.CanProcessDocDate(Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.COR_DOC, Client.Globals.InteropMode == PrgInteropMode.AsioInterop);
            // In Asio interop mode an Ok result is downgraded when the firm cannot run
            // DOC_FLOW_GUI.
            if (keyChk == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.AsioInterop && !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.DOC_FLOW_GUI))
            {
                keyChk = KeyChkResult.NoPassDKFeature;
            }

            // Receiver selection runs only for an Ok license; cancelling it returns without a
            // message.
            if (keyChk == KeyChkResult.Ok && !DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out sendMode, out orgAddr, out rcvId))
            {
                return;
            }

            // PassIsNotValid gets the compliance text; every other failure gets the generic
            // license warning.
            if (keyChk != KeyChkResult.Ok)
            {
                MsgBox.Show(keyChk == KeyChkResult.PassIsNotValid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // EndCryptoTrans in finally closes the transaction even when sending throws.
            DocSigner.BeginCryptoTrans(false);
            try
            {
                if (sendMode == MailAddrType.CorpDoc)
                {
                    List<ZDocumentImplData> lst = new List<ZDocumentImplData>() { DocYrl };
                    if (DocYrl.FormCode == 13132L || DocYrl.FormCode == 13154L || 
                        DocYrl.FormCode == 13443L || DocYrl.FormCode == 13447L ||
                        DocYrl.FormCode == 16172L || DocYrl.FormCode == 19787L ||
                        DocYrl.FormCode == 16177L || DocYrl.FormCode == 19790L)
                    {
                        using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
                        {
                            foreach (DataRow r in dt.Rows)
                            {
                                if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                                {
                                    long cardCode = Convert.ToInt64(r["CODE"]);
                                    if (cardCode > 0)
                                    {
                                        // Children are opened for properties; a null result is
                                        // left out of the send list.
                                        ZDocumentImplData zDoc = ObjHelper.GetReps.OpenDocumentForProp(cardCode, false);
                                        if (zDoc != null)
                                            lst.Add(zDoc);
                                    }
                                }
                            }
                        }
                    }

                    DocManager.PrivateSendDocuments(rcvId, lst, SubSystems.COR_DOC);
                }
                
            }
            finally
            {
                DocSigner.EndCryptoTrans();
            }
        }

        /// <summary>
        /// Fills the next-action panel in modern view: with no package the info says so and offers
        /// creation; otherwise the texts come from TELDANEXFunc for the active package, honoring
        /// export and edit access.
        /// </summary>
        private void FillNextActionTab()
        {
            StringBuilder C = new StringBuilder();
            StringBuilder I = new StringBuilder();
            if (!Client.Globals.ModernView) return;

            if (DocYrl == null)
            {
                I.Append(Properties.MonthPers.NoPackage5);
                C.Append(DocEditAction.DOT + Properties.MonthPers.CreatePackage);
                _PropsTabViewer.SetActionContent(I.ToString(), C.ToString());
                return;
            }

            TELDANEXFunc.FillNextActionTabAppendix5And6(CurrYrlCardCode, C, I, AccExport, AccEditDocument);
            _PropsTabViewer.SetActionContent(I.ToString(), C.ToString());
            // The props tab is redrawn only when a document is loaded into it.
            if (_PropsTabViewer.DocData != null)
                _PropsTabViewer.UpdatePropsTab();
        }
        
        /// <summary>
        /// Adds integer years from one below the later of the work start year and beginYear,
        /// through the year after the current one. Example: a work start year three after beginYear
        /// gives a first entry two after beginYear.
        /// </summary>
        private void FillComboYear()
        {
            // заполнить комбо
            for (int i = (Client.Globals.WorkDateBeg.Year <= beginYear ? beginYear : Client.Globals.WorkDateBeg.Year) - 1;
                i <= DateTime.Now.Year + 1; i++)
            {
                tsComboYear.Items.Add(i);
            }
        }

        /// <summary>
        /// Order matters: row-based enabling runs first, then the access restrictions disable and
        /// hide denied buttons, so a denial always wins over the row state.
        /// </summary>
        public void UpdateMenu()
        {
            ugDocTree_AfterRowActivate(null, null);

            // доступ к блокируемым кнопкам
            AccessDisabledButtonTool();
        }

        /// <summary>
        /// Выполняем операции при закрытии программы
        /// </summary>
        /// <returns>False if close blocked</returns>
        public bool CloseQuery()
        {
            // Saves the grid layout, the selected year and the collapsed codes; it always returns
            // true, so closing is never blocked here.
            _GrdController.SaveViewFirstBand();

            Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
            if (!config.ContainsKey(SET_LASTPERDATE))
            {
                // The year of PerDate, which is the selected combo year, stored as text.
                config.Add(SET_LASTPERDATE, PerDate.Year.ToString());
            }
            else
            {
                config[SET_LASTPERDATE] = PerDate.Year.ToString();
            }
            // коды свернутых пачек
            if (!config.ContainsKey(SET_COLLAPSE))
            {
                // Current collapsed top-band codes in the same semicolon format the constructor
                // parses.
                config.Add(SET_COLLAPSE, CollapseRows);
            }
            else
            {
                config[SET_COLLAPSE] = CollapseRows;
            }
            UserConfig.SaveConfig(this.GetType().Name, config);

            return true;
        }

        #region ITabUserControl Members
        // Реализация ITabUserControl.
        
        /// <summary>
        /// Присоединенный к контрлу текс заголовка страницы
        /// </summary>
        public string Caption { get { return "Додаток 5."; } set { } }

        /// <summary>
        /// Saves the grid view, marks the active package as changed, rebuilds the grid, refreshes
        /// the card journal in modern view and resets the sign menu items.
        /// </summary>
        public void RefreshView()
        {
            if (_GrdController != null)
            {
                // Layout is saved before the rebuild, since RefreshGrid ends by loading the saved
                // view back.
                _GrdController.SaveViewFirstBand();
            }

            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            RefreshGrid();
            if (_PropsTabViewer != null && Client.Globals.ModernView)
            {
                _PropsTabViewer.UpdateCardJournal();
            }
            ChangeSignDocMenuItems();
        }

        /// <summary>
        /// Status text for the active package, built from a fresh property load of its card rather
        /// than from DocYrl; empty when no package row is active or the state has no mapping.
        /// </summary>
        public string DocStateText
        {
            get
            {
                ZDocumentImplData rstDocData = null;
                // Sign queue for the firm; the Accepted and stamp branches ask which sign states
                // it contains.
                SignInfo[] signTypeList = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.None);
                string state = string.Empty;

                if (CurrYrlCardCode > 0)
                {
                    rstDocData = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);

                    // For send state None only Entered, Imported, SignMistake, SignCompleted and
                    // Compared statuses give text. Example: None with SignCompleted gives
                    // RstNavOne3; any other status leaves the text empty.
                    switch (rstDocData.FDocSendStt)
                    {
                        case DocSendStt.None:
                            {
                                if (rstDocData.FStatus == DocStatus.Entered || rstDocData.FStatus == DocStatus.Imported)
                                {
                                    state = GalsaRix.RstNavOne2;
                                }
                                else if (rstDocData.FStatus == DocStatus.SignMistake)
                                {
                                    state = GalsaRix.RstNavOne15;
                                }
                                else if (rstDocData.FStatus == DocStatus.SignCompleted)
                                {
                                    state = GalsaRix.RstNavOne3;
                                }
                                else if (rstDocData.FStatus == DocStatus.Compared)
                                {
                                    state = GalsaRix.RstNavOne4;
                                }
                            } break;
                        // Checks run in order, so NoAnyTypeSign wins over DocSigned, and DocSigned
                        // over StampSigned; a queue with none of them leaves the text empty.
                        case DocSendStt.Accepted:
                            {
                                if (SignInfo.ContainsState(signTypeList, DocSignState.NoAnyTypeSign))
                                {
                                    state = GalsaRix.RstNavOne6;
                                }
                                else if (SignInfo.ContainsState(signTypeList, DocSignState.DocSigned))
                                {
                                    state = GalsaRix.RstNavOne7;
                                }
                                else if (SignInfo.ContainsState(signTypeList, DocSignState.StampSigned))
                                {
                                    state = GalsaRix.RstNavOne8;
                                }
                            } break;
                        // Falls back to RstNavOne9 when the queue holds neither DocSigned nor
                        // StampSigned.
                        case DocSendStt.SignStampOk:
                            {
                                if (SignInfo.ContainsState(signTypeList, DocSignState.DocSigned))
                                {
                                    state = GalsaRix.RstNavOne7;
                                }
                                else if (SignInfo.ContainsState(signTypeList, DocSignState.StampSigned))
                                {
                                    state = GalsaRix.RstNavOne8;
                                }
                                else
                                {
                                    state = GalsaRix.RstNavOne9;
                                }
                            } break;
                        case DocSendStt.SignStampErr:
                            {
                                if (SignInfo.ContainsState(signTypeList, DocSignState.StampSigned))
                                {
                                    state = GalsaRix.RstNavOne8;
                                }
                                else
                                {
                                    state = GalsaRix.RstNavOne9;
                                }
                            } break;
                        // Sent and Unknown share one label.
                        case DocSendStt.Sent:
                        case DocSendStt.Unknown:
                            {
                                state = GalsaRix.RstNavOne9;
                            } break;
                        case DocSendStt.DocUnknown:
                            {
                                state = GalsaRix.RstNavOne10;
                            } break;
                        case DocSendStt.DocReceiving:
                            {
                                state = GalsaRix.RstNavOne11;
                            } break;
                        case DocSendStt.DocSentErr:
                            {
                                state = GalsaRix.RstNavOne12;
                            } break;
                        case DocSendStt.ReceivedWithoutNak:
                            {
                                state = GalsaRix.RstNavOne13;
                            } break;
                        case DocSendStt.ReceivedNotByPersian:
                            {
                                state = GalsaRix.RstNavOne14;
                            } break;
                        default:
                            {
                            } break;
                    }
                }

                return state;
            }
            // The setter ignores its value; the text is always computed on read.
            set { }
        }

        /// <summary>
        /// This control shows a single page.
        /// </summary>
        public int VisiblePageCount { get { return 1; } }

        #endregion

        #region ITabPropsDocEditAdapter Members
        // Реализация ITabPropsDocEditAdapter.

        public void SelecterErrorChanged(ErorrInfo ei)
        {
        }

        /// <summary>
        /// The error tab stays enabled.
        /// </summary>
        public bool EnableErrorTab { get { return true; } }

        public void OnProto(ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
        }

        /// <summary>
        /// No-op members: this control takes no action on send state, sign images, tab changes or
        /// href actions from the props viewer.
        /// </summary>
        public void RefreshDocSendStt() { }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable) { }
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e) { }
        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e) { }
        public void ActionExecute(string href) { }
        #endregion

        #region Основные
        /// <summary>
        /// Syncs the props viewer and DocYrl with the new active row, then recomputes visibility
        /// and enabled state of the package-creation and common tools from the active row's
        /// FORMCODE, CARDCODE and FORM_TYPE. UpdateMenu also calls it with null arguments.
        /// </summary>
        private void ugDocTree_AfterRowActivate(object sender, EventArgs e)
        {
            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);

            if (CurrYrlCardCode > 0)
            {
                // Shows the child's own card when it has one, else the package. Example: an active
                // child with CARDCODE 40 under package 10 gives 40; a placeholder child with no
                // card gives 10.
                long crtedCode = CurrYrlCardCode;
                if (CurrCardCode > 0) crtedCode = CurrCardCode;

                // Skips reopening while the same card is still shown.
                if (_CurCardCode != crtedCode)
                {
                    _CurCardCode = crtedCode;
                    if (_PropsTabViewer != null)
                    {
                        if (_CurCardCode > 0)
                        {
                            ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(_CurCardCode, false);
                            _PropsTabViewer.DocData = doc;
                        }
                        else _PropsTabViewer.DocData = null;

                        // When the package itself is shown, its loaded document doubles as DocYrl;
                        // otherwise the package is opened separately.
                        if (_CurCardCode == CurrYrlCardCode)
                            DocYrl = _PropsTabViewer.DocData;
                        else
                            DocYrl = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);

                        if (Client.Globals.ModernView)
                            FillNextActionTab();
                    }
                }
            }
            else if (_CurCardCode != CurrYrlCardCode)
            {
                // No package row is active: DocYrl and the viewer are cleared once per change.
                _CurCardCode = CurrYrlCardCode;
                DocYrl = null;

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.DocData = DocYrl;
                    if (Client.Globals.ModernView)
                        FillNextActionTab();
                }
            }

            // Runs on every activation, even when the cached card did not change.
            ChangeSignDocMenuItems();

            // FORM_TYPE defaults to 0 here, unlike the create handlers, so a row with a null
            // FORM_TYPE and a card of its own disables the creation tools.
            int FORM_TYPE = 0;
            long CARDCODE = 0;
            int FORMCODE = 0;
            // ActiveCell takes precedence over ActiveRow, matching the other active-row readers in
            // this control.
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                    CARDCODE = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                    CARDCODE = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
            }

            ToolBase tool = null;

            #region Кнопки для создания доп пачек
            //---------------------кнопка для создания скасовуючей пачки
            if (FORMCODE == 6840 || FORMCODE == 7232 || FORMCODE == 7233 || FORMCODE == 7234 || FORMCODE == 7236 || FORMCODE == 7237)
            {
                // Cancel-package tool for the listed form codes: enabled when the row is an
                // initial form (FORM_TYPE 1) or has no card yet; otherwise disabled, and hidden
                // for periods from Date12_2012 on.
                tool = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tool != null)
                {
                    if (FORM_TYPE == 1 || CARDCODE == 0)
                    {
                        tool.SharedProps.Visible = true;
                        tool.SharedProps.Enabled = true;
                    }
                    else
                    {
                        if (PerDate >= ZMonthPersValidate.Date12_2012)
                            tool.SharedProps.Visible = false;
                        else
                            tool.SharedProps.Visible = true;
                        tool.SharedProps.Enabled = false;
                    }
                }
            }
            else
            {
                // Any other form code: always disabled, hidden from Date12_2012.
                tool = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tool != null)
                {
                    if (PerDate >= ZMonthPersValidate.Date12_2012)
                        tool.SharedProps.Visible = false;
                    else
                        tool.SharedProps.Visible = true;

                    tool.SharedProps.Enabled = false;
                }
            }
            //---------------------Кнопка для создания пачек пенсий
            tool = _MainWindow.GetMenuItemByName("crtRetired");
            // The retirement tool starts hidden and disabled; the block below shows it only for
            // matching forms other than 7237.
            if (tool != null)
            {
                tool.SharedProps.Visible = false;
                tool.SharedProps.Enabled = false;
            }
            if (FORMCODE != 7237)
            {
                if (ContibutionFunc.IsTab1Contribution5(FORMCODE) || ContibutionFunc.IsTab2Contribution5_Old(FORMCODE) || ContibutionFunc.IsTab2Contribution5_New(FORMCODE) ||
                    ContibutionFunc.IsTab3Contribution5(FORMCODE) || ContibutionFunc.IsTab6Contribution5(FORMCODE) || FORMCODE == 7234 || FORMCODE == 7236)
                {
                    tool = _MainWindow.GetMenuItemByName("crtRetired");
                    if (tool != null)
                    {
                        // Visible in either case; enabled only for an initial form or a row
                        // without a card.
                        if (FORM_TYPE == 1 || CARDCODE == 0)
                        {
                            tool.SharedProps.Visible = true;
                            tool.SharedProps.Enabled = true;
                        }
                        else
                        {
                            tool.SharedProps.Visible = true;
                            tool.SharedProps.Enabled = false;
                        }
                    }
                }
            }
            //---------------------кнопка для создания пачек ликвидации
            tool = _MainWindow.GetMenuItemByName("crtLiquidation");
            // The liquidation tool stays visible but is enabled only from Date05_2015, for an
            // initial form or a row without a card, and for Tab1, old Tab2, Tab3, or new Tab2
            // except the four listed codes.
            if (tool != null)
            {
                if (PerDate >= ZMonthPersValidate.Date05_2015)
                {
                    if (FORM_TYPE == 1 || CARDCODE == 0)
                    {
                        if (ContibutionFunc.IsTab1Contribution5(FORMCODE) || ContibutionFunc.IsTab2Contribution5_Old(FORMCODE) ||
                            (ContibutionFunc.IsTab2Contribution5_New(FORMCODE) && FORMCODE != 16176 && FORMCODE != 19789 && FORMCODE != 16179 && FORMCODE != 19792) ||
                            ContibutionFunc.IsTab3Contribution5(FORMCODE))
                        {
                            tool.SharedProps.Visible = true;
                            tool.SharedProps.Enabled = true;
                        }
                        else
                        {
                            tool.SharedProps.Visible = true;
                            tool.SharedProps.Enabled = false;
                        }
                    }
                    else
                    {
                        tool.SharedProps.Visible = true;
                        tool.SharedProps.Enabled = false;
                    }
                }
                else
                {
                    tool.SharedProps.Visible = true;
                    tool.SharedProps.Enabled = false;
                }

            }
            #endregion

            // del, edit, send, print, save_crypt_doc and copy are enabled exactly when the active
            // row has a card of its own (CARDCODE above 0); with nothing active CARDCODE stays 0
            // and they are disabled.
            tool = _MainWindow.GetMenuItemByName("del");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = _MainWindow.GetMenuItemByName("edit");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = _MainWindow.GetMenuItemByName("send");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = _MainWindow.GetMenuItemByName("print");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = _MainWindow.GetMenuItemByName("save_crypt_doc");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            tool = _MainWindow.GetMenuItemByName("copy");
            if (tool != null)
            {
                if (CARDCODE > 0)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }
            //------------------------экспорт доступен только если открыта пачка
            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
            // Export tools need export access and a document loaded in the props viewer.
            if (tool != null)
                tool.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
            //-------------------экспорт в пдф проставляем если не головное
            tool = Client.Globals.MainWindow.GetMenuItemByName("exportPDF");
            // exportPDF is touched only when Client.Globals.IsCurrFirmJur is false; its visibility
            // follows its enabled state.
            if (tool != null && !Client.Globals.IsCurrFirmJur)
                tool.SharedProps.Visible = tool.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
            //экспорт всех пачек проставляем
            tool = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            // exportAll is shown and enabled together under the same condition.
            if (tool != null)
                tool.SharedProps.Visible = tool.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
        }

        /// <summary>
        /// Enables check_doc and sign_reestr only when a package is active, then disables both when
        /// DocYrl's state is anything but Normal or LogicalBlock.
        /// </summary>
        private void ChangeSignDocMenuItems()
        {
            ToolBase tool = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
            if (tool != null)
                tool.SharedProps.Enabled = CurrYrlCardCode > 0;


            tool = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = CurrYrlCardCode > 0;

            // Sign data is loaded on demand: the first row of the signing data is cached in
            // DocYrl. The same load-then-state-check pair guards the create, edit and delete
            // paths.
            if (DocYrl != null)
            {
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                    if (docSign != null && docSign.Rows.Count != 0)
                        DocYrl.FDocSignData = docSign[0];
                }

                if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                {
                    tool = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
                    if (tool != null) tool.SharedProps.Enabled = false;

                    tool = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
                    if (tool != null) tool.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens a receipt viewer for the KVT1 to KVT3 cells, which exist only in classic view; the
        /// cell must be non-empty and its companion CODEKVT code at least 1.
        /// </summary>
        private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == "KVT1" || e.Cell.Column.Key == "KVT2" || e.Cell.Column.Key == "KVT3")
            {
                if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    long Code = GetKvtCode(e.Cell);
                    if (Code < 1)
                        return;
                    // A journal lookup with no rows ends the handler silently.
                    DocJournalDS.CARDJOURNALOPERDataTable KvtTable = ObjHelper.GetReps.GetCardJournalByCode(Code);
                    if (KvtTable.Count == 0)
                        return;
                    DocJournalDS.CARDJOURNALOPERRow Kvt = KvtTable[0];
                    // Only the three receipt operation types get a viewer; CreateKvtInstance
                    // returning null also stops it. The dialog is disposed after it closes.
                    if (Kvt.OPERTYPE == (decimal)(EPFUKindDoc.EPFU_KVT_PRIZN) ||
                        Kvt.OPERTYPE == (decimal)(EPFUKindDoc.EPFU_KVT_SK) ||
                        Kvt.OPERTYPE == (decimal)(EPFUKindDoc.EPFU_KVT_PK))
                    {
                        USKVT userControl = USKVT.CreateKvtInstance(Kvt, true);
                        if (userControl == null) return;
                        FormKVT kvtForm = new FormKVT();
                        userControl.Dock = DockStyle.Fill;
                        kvtForm.Controls.Add(userControl);
                        kvtForm.ShowDialog();
                        kvtForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Double-click and Enter both route to edit_Execute, which toggles a package row or opens
        /// a child.
        /// </summary>
        private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            edit_Execute(null);
        }

        /// <summary>
        /// Styles each row as it binds: status icons and colors, the FORM_TYPE caption, highlight
        /// colors for rows with children, and from Date01_2016 the STAN state text and error icon.
        /// </summary>
        private void ugDocTree_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells.Count > 0)
            {
                // STATUS 3 marks an error (icon and error color), 2 the check icon, 4 the import
                // color, 5 the copy color; other values keep the defaults. RefreshGrid forces
                // package rows to STATUS 0, so only child nodes get these.
                if (e.Row.Cells["STATUS"].Value != DBNull.Value)
                {
                    int status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);
                    switch (status)
                    {
                        case 3:
                            {
                                e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = Properties.Resources.excl;
                                e.Row.Appearance.ForeColor = ZvitColors.RecError;
                            } break;
                        case 2:
                            {
                                e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = Properties.Resources.chk;
                            } break;
                        case 4:
                            {
                                e.Row.Appearance.ForeColor = ZvitColors.RecImport;
                            } break;
                        case 5:
                            {
                                e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                            } break;
                        default:
                            break;
                    }
                }
                // FORM_TYPE 1, 2, 3, 4 and 6 get a fixed Ukrainian caption; any other value leaves
                // FORM_TYPENAME as loaded.
                if (e.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                {
                    switch (Convert.ToInt32(e.Row.Cells["FORM_TYPE"].Value))
                    {
                        case 1:
                            {
                                e.Row.Cells["FORM_TYPENAME"].Value = "Початкова";
                            } break;
                        case 2:
                            {
                                e.Row.Cells["FORM_TYPENAME"].Value = "Коригуюча";
                            } break;
                        case 3:
                            {
                                e.Row.Cells["FORM_TYPENAME"].Value = "Скасовуюча";
                            } break;
                        case 4:
                            {
                                e.Row.Cells["FORM_TYPENAME"].Value = "Призначення пенсії";
                            } break;
                        case 6:
                            {
                                e.Row.Cells["FORM_TYPENAME"].Value = "Ліквідаційна";
                            } break;
                        default:
                            break;
                    }
                }
            }

            // Only the top band has child rows, so this paints packages; skipped in any interop
            // mode.
            if (e.Row.HasChild() && Client.Globals.InteropMode == PrgInteropMode.None)
                e.Row.Appearance.BackColor = Color.GreenYellow;

            // Red overrides the green for a package of form 8925 in the Date12_2013 period that
            // has children.
            if (e.Row.HasChild() &&
                e.Row.Cells["FORMCODE"].Value != DBNull.Value &&
                PerDate == ZMonthPersValidate.Date12_2013 &&
                Convert.ToInt32(e.Row.Cells["FORMCODE"].Value) == 8925)
                e.Row.Appearance.BackColor = Color.Red;

            // For periods from Date01_2016 on, a null SENDSTT or STATUS counts as 0 before
            // matching the filters.
            if (e.Row.Cells.Count > 0 && PerDate >= ZMonthPersValidate.Date01_2016)
            {
                int sendstt = 0;
                if (e.Row.Cells["SENDSTT"].Value != null &&
                    e.Row.Cells["SENDSTT"].Value != DBNull.Value)
                    sendstt = Convert.ToInt32(e.Row.Cells["SENDSTT"].Value);

                int status = 0;
                if (e.Row.Cells["STATUS"].Value != null &&
                    e.Row.Cells["STATUS"].Value != DBNull.Value)
                    status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);

                // Any non-null ERRKVT value puts the error icon on STAN, independent of the state
                // text.
                object errKvt = e.Row.Cells["ERRKVT"].Value;
                if (errKvt != null && errKvt != DBNull.Value)
                    e.Row.Cells["STAN"].Appearance.Image = Properties.Resources.excl;

                // First match wins: an item applies when its States contain the send state and its
                // Statuses are empty or contain the status. Example: a row Accepted by SENDSTT
                // matches an item listing that state with no statuses, so its NameOne is shown. An
                // exception from an item is swallowed and the next item is tried.
                foreach (NavFltrItem i in _NAV_PARAMS.Values)
                {
                    try
                    {
                        if (i.States.Contains((DocSendStt)sendstt))
                        {
                            if (i.Statuses.Count == 0)
                            {
                                e.Row.Cells["STAN"].Value = i.NameOne;
                                break;
                            }
                            else if (i.Statuses.Contains((DocStatus)status))
                            {
                                e.Row.Cells["STAN"].Value = i.NameOne;
                                break;
                            }
                        }
                    }
                    catch
                    { ; }
                }
            }
        }

        /// <summary>
        /// Enter (carriage return) acts like a double-click.
        /// </summary>
        private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                edit_Execute(null);
            }
        }

        /// <summary>
        /// Every year change rebuilds the grid for the new PerDate.
        /// </summary>
        private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Rebuilds the two-band data source for PerDate: package rows from GetDocByFormCode, child
        /// nodes from FormatingDocTreeNodesApp5, joined by CARDCODE to IDPARENT. Restores the
        /// previously active row by index, reapplies collapsed packages and loads the saved grid
        /// view.
        /// </summary>
        private void RefreshGrid()
        {
            int activeRowIx = 0;
            int activeChildRowIx = 0;
            bool isParentRow = true;

            // Records the position by ListIndex, not by card code, so after the rebuild the row at
            // the same index becomes active even if the data changed order.
            if (ugDocTree.ActiveRow != null)
            {
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (row.IsActiveRow)
                    {
                        activeRowIx = row.ListIndex;
                        break;
                    }

                    // Scans each package's children in turn; the single child band comes from the
                    // relation built below.
                    foreach (UltraGridRow cRow in row.ChildBands[0].Rows)
                    {
                        if (cRow.Activated)
                        {
                            activeChildRowIx = cRow.ListIndex;
                            activeRowIx = row.ListIndex;
                            isParentRow = false;
                            break;
                        }
                    }
                }
            }

            long AppendixUnitCode = Client.Globals.CurrentFirm;
            // Package table schema; the handlers in this control read these columns by key.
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
            // Receipt date and code columns exist only in classic view; the double-click path and
            // GetKvtCode depend on them.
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

            // Child node table; IDPARENT links each node to its package's CARDCODE.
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

            // Same package-form choice as CreateYrlAndDoc: 11816 before Date01_2016, else
            // GetYrl5ByPeriod.
            int appY5fc = 11816;
            if (PerDate >= ZMonthPersValidate.Date01_2016)
                appY5fc = ContibutionFunc.GetYrl5ByPeriod(PerDate, Client.Globals.IsIndFOP);

            // Packages of that form for the current firm and period; the KVT columns are appended
            // to this table too, so ImportRow carries them into dtadditions by column name.
            DataTable dt = ObjHelper.GetAppendixTELDANEX.GetDocByFormCode(appY5fc, AppendixUnitCode, (int)PerType, PerDate);
            if (!Client.Globals.ModernView)
            {
                dt.Columns.Add("KVT1", typeof(string));
                dt.Columns.Add("KVT2", typeof(string));
                dt.Columns.Add("KVT3", typeof(string));

                dt.Columns.Add("CODEKVT1", typeof(long));
                dt.Columns.Add("CODEKVT2", typeof(long));
                dt.Columns.Add("CODEKVT3", typeof(long));
            }
            foreach (DataRow row in dt.Rows)
            {
                // A null CARDCODE is stored back as 0, so the Convert.ToInt64 readers of package
                // rows never see DBNull.
                long CARDCODE = 0;
                if (row["CARDCODE"] != DBNull.Value)
                {
                    CARDCODE = Convert.ToInt64(row["CARDCODE"]);

                    if (!Client.Globals.ModernView)
                    {
                        // Classic view only: each package's receipt journal fills KVT1 to KVT3
                        // with the operation date and CODEKVT1 to CODEKVT3 with the journal code,
                        // one pair per receipt type.
                        DataTable dtKVT = ObjHelper.GetAppendixTELDANEX.GetKvts(CARDCODE);
                        if (dtKVT.Rows.Count > 0)
                        {
                            object kvt1 = null;
                            object kvt2 = null;
                            object kvt3 = null;

                            object kvt1Code = null;
                            object kvt2Code = null;
                            object kvt3Code = null;

                            // When several receipts share a type, the last row read wins.
                            foreach (DataRow kvtRow in dtKVT.Rows)
                            {
                                switch (Convert.ToInt32(kvtRow["OPERTYPE"]))
                                {
                                    case (int)ZvitInterface.EPFUKindDoc.EPFU_KVT_PRIZN:
                                        kvt1Code = kvtRow["CODE"];
                                        kvt1 = kvtRow["OPERDATE"].ToString();
                                        break;
                                    case (int)ZvitInterface.EPFUKindDoc.EPFU_KVT_SK:
                                        kvt2Code = kvtRow["CODE"];
                                        kvt2 = kvtRow["OPERDATE"].ToString();
                                        break;
                                    case (int)ZvitInterface.EPFUKindDoc.EPFU_KVT_PK:
                                        kvt3Code = kvtRow["CODE"];
                                        kvt3 = kvtRow["OPERDATE"].ToString();
                                        break;
                                    default:
                                        break;
                                }
                            }

                            row["KVT1"] = kvt1 == null ? System.DBNull.Value : kvt1;
                            row["KVT2"] = kvt2 == null ? System.DBNull.Value : kvt2;
                            row["KVT3"] = kvt3 == null ? System.DBNull.Value : kvt3;

                            row["CODEKVT1"] = kvt1Code == null ? System.DBNull.Value : kvt1Code;
                            row["CODEKVT2"] = kvt2Code == null ? System.DBNull.Value : kvt2Code;
                            row["CODEKVT3"] = kvt3Code == null ? System.DBNull.Value : kvt3Code;
                        }
                        dtKVT.Dispose();
                    }
                }
                else row["CARDCODE"] = CARDCODE;

                // Package rows always carry STATUS 0, so InitializeRow gives them no status icon
                // or color.
                row["STATUS"] = 0;
                
                //Корректируем пачку
                dtadditions.ImportRow(row);

                // useNewCalcMethod is true only when PerDate equals one of three boundary periods
                // and the package form differs from that period's paired code. Example: PerDate
                // Date12_2013 with form 8925 gives true, with 9939 false; any other PerDate gives
                // false.
                bool useNewCalcMethod = false;
                int formCode = 0;
                if (row["FORMCODE"] != DBNull.Value)
                {
                    formCode = Convert.ToInt32(row["FORMCODE"]);
                    if ((PerDate == ZMonthPersValidate.Date12_2012 && formCode != 8925) ||
                        (PerDate == ZMonthPersValidate.Date12_2013 && formCode != 9939) ||
                        (PerDate == ZMonthPersValidate.Date05_2015 && formCode != 11816))
                        useNewCalcMethod = true;
                }

                // Child nodes are computed per package; a package whose CARDCODE became 0 is still
                // queried with 0.
                DataTable dtDocNodes = ObjHelper.GetAppendixTELDANEX.FormatingDocTreeNodesApp5(AppendixUnitCode, (int)PerType, PerDate, CARDCODE, useNewCalcMethod, formCode);
                foreach (DataRow dtNodesRow in dtDocNodes.Rows)
                {
                    // Nodes with a null or 0 IDPARENT are attached to the current package so the
                    // relation can place them.
                    if (dtNodesRow["IDPARENT"] == DBNull.Value || Convert.ToInt64(dtNodesRow["IDPARENT"]) == 0)
                        dtNodesRow["IDPARENT"] = CARDCODE;
                    dtNodes.ImportRow(dtNodesRow);
                }
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dtadditions);
            ds.Tables.Add(dtNodes);

            //Построить отношения
            DataColumn parentColumn = ds.Tables["dtadditions"].Columns["CARDCODE"];
            // relMAIN is added with default constraints, which require distinct CARDCODE values in
            // dtadditions and a matching package for every IDPARENT; if the data breaks either
            // rule, Relations.Add throws.
            DataColumn childColumn = ds.Tables["dtNodes"].Columns["IDPARENT"];

            //Все
            ds.Relations.Add("relMAIN", parentColumn, childColumn);

            // Binding the whole DataSet gives the grid its two bands: packages at band 0, nodes
            // under them through relMAIN.
            docTreeBS.DataSource = ds;

            TELDANEXFunc.PrepareAppendixGrid(ugDocTree, PerDate);

            // Set before re-activation and refreshCollapsed and cleared after, so expansions
            // caused by the rebuild leave collapseCards intact.
            RefreshGrd = true;

            dtadditions.Dispose();
            dtNodes.Dispose();
            dt.Dispose();

            // If the old index is out of range for the new rows, nothing is re-activated.
            if (isParentRow)
            {
                if (activeRowIx <= ugDocTree.Rows.Count - 1)
                {
                    ugDocTree.Rows[activeRowIx].Activate();
                    if (ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];

                }
            }
            else
            {
                // A child position is reused only when both indexes still fit.
                if (activeRowIx <= ugDocTree.Rows.Count - 1 && activeChildRowIx <= ugDocTree.Rows[activeRowIx].ChildBands[0].Rows.Count - 1)
                {
                    ugDocTree.Rows[activeRowIx].ChildBands[0].Rows[activeChildRowIx].Activate();
                    if (ugDocTree.ActiveRow != null)
                        ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }

            if (ugDocTree.ActiveRow != null)
                ugDocTree.ActiveRowScrollRegion.ScrollRowIntoView(ugDocTree.ActiveRow);

            // Collapsed state from collapseCards is reapplied after activation.
            refreshCollapsed(); 

            RefreshGrd = false;

            // lbl
            RefreshLblPeriod();

            // The controller is created on the first rebuild only; LoadView runs every time,
            // reapplying the user's saved layout to the rebound grid.
            if (_GrdController == null)
            {
                _GrdController = new GridController(this.ugDocTree);
            }
            _GrdController.LoadView();
        }

        /// <summary>
        /// Writes the selected year into ultraLabel2.
        /// </summary>
        private void RefreshLblPeriod()
        {
            ultraLabel2.Text = " " + PerDate.Year.ToString() + " рік";
        }

        /// <summary>
        /// Maps a KVT column to its CODEKVT sibling in the same row; any other column gives 0.
        /// </summary>
        private long GetKvtCode(UltraGridCell kvtCell)
        {
            if (kvtCell.Column.Key == "KVT1")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
            }
            if (kvtCell.Column.Key == "KVT2")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
            }
            if (kvtCell.Column.Key == "KVT3")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
            }
            return 0;
        }
        #endregion

        #region Операции
        // расширить все
        private void expandAll_Execute(ToolBase tool)
        {
            ugDocTree.Rows.ExpandAll(true);
        }
        // свернуть все
        private void collapseAll_Execute(ToolBase tool)
        {
            ugDocTree.Rows.CollapseAll(true);
        }
        //Создание пачки
        private void add_Execute(ToolBase tool)
        {
            // Creates an empty package for the selected period: formcode 0 and createDoc false
            // make only the package card, then the view is refreshed.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;
            long doc_Code = 0;
            long yrl_code = 0;

            CreateYrlAndDoc(0, false, false, PerDate, PerType, ref doc_Code, out yrl_code);
            RefreshView();
        }
        //Создание скасовуючей
        private void crtCanceled_Execute(ToolBase tool)
        {
            // Cancel package: for an initial-form row, creates a new package with a document of
            // the row's actual form, fills the main table for the canceling kind, then by form
            // family marks that document canceling and adds a second one marked initial.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;

            // Defaults to 1, so with no active row the creation path runs with FORMCODE 0 mapped
            // through GetActualContribution.
            int FORM_TYPE = 1;
            int FORMCODE = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long CARDCODE = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long CARDCODE = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
            }
            // Maps the row's form to the form valid for PerDate and the firm type.
            FORMCODE = ContibutionFunc.GetActualContribution(FORMCODE, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);

            if (FORM_TYPE == 1)
            {
                // Both start at 0, so the first call creates a new package card of the period's
                // package form.
                long shortCutCode = 0;
                long docCode = 0;

                //----------Создаем ярлычек и документ правильной формы--------------------
                CreateYrlAndDoc((ContibutionFunc.GetYrl5ByPeriod(PerDate, Client.Globals.IsIndFOP)), false, false, PerDate, PerType, ref shortCutCode, out docCode);

                //---------Создаем документ неправильной формы--------------------
                docCode = 0;
                // docCode was reset above; this call adds the row's form as a child of the new
                // package.
                CreateYrlAndDoc(FORMCODE, false, true, PerDate, PerType, ref shortCutCode, out docCode);

                // Package contents are filled for the canceling kind before the documents are
                // edited.
                MothlyPersonification.MonthPersMain.FillMainTable(shortCutCode, (int)LiquidationDocs.Canceling, PerDate);

                // Flat forms: the first document gets the canceling FORM_TYPE with SK 1 and PK 0;
                // a second document of the same form is created with FORM_TYPE 1 and PK 1. Each is
                // saved and closed before the next step.
                if (ContibutionFunc.IsTab1Contribution5(FORMCODE) || ContibutionFunc.IsTab3Contribution5(FORMCODE) || ContibutionFunc.IsTab6Contribution5(FORMCODE) || FORMCODE == 7234 || FORMCODE == 7236 || ContibutionFunc.IsTab2Contribution5_New(FORMCODE))
                {
                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                    VisualDocument visDoc = doc.GetDocumentInstance();
                    visDoc.SetValue("FORM_TYPE", (int)LiquidationDocs.Canceling);
                    visDoc.SetValue("SK", 1);
                    visDoc.SetValue("PK", 0);
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc.FCardCode);

                    //---------Создаем документ правильной формы--------------------
                    CreateYrlAndDoc(FORMCODE, false, true, PerDate, PerType, ref shortCutCode, out docCode);

                    doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                    VisualDocument visDoc1 = doc.GetDocumentInstance();
                    visDoc1.SetValue("FORM_TYPE", 1);
                    visDoc1.SetValue("PK", 1);
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc.FCardCode);
                }
                else if (ContibutionFunc.IsTab2Contribution5_Old(FORMCODE))
                {
                    // Old Tab2 forms also keep the flags on TAB1's first row: the first document
                    // gets FORM_TYPE 3, SK 1, PK 0 and TAB1_FORM_TYPE 3; the second gets FORM_TYPE
                    // 1, PK 1 and TAB1_FORM_TYPE 1. TAB1 must have a row.
                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                    AbstractDocumentRow visDoc = (AbstractDocumentRow)doc.GetDocumentInstance();
                    visDoc.SetValue("FORM_TYPE", 3);
                    IDocumentTable tab = visDoc.GetTable("TAB1");
                    ((tab as DocumentTable)[0]).SetValue("SK", 1);
                    ((tab as DocumentTable)[0]).SetValue("PK", 0);
                    ((tab as DocumentTable)[0]).SetValue("TAB1_FORM_TYPE", 3);
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc.FCardCode);

                    CreateYrlAndDoc(FORMCODE, false, true, PerDate, PerType, ref shortCutCode, out docCode);

                    doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                    AbstractDocumentRow visDoc1 = (AbstractDocumentRow)doc.GetDocumentInstance();
                    visDoc1.SetValue("FORM_TYPE", 1);
                    IDocumentTable tab1 = visDoc1.GetTable("TAB1");
                    ((tab1 as DocumentTable)[0]).SetValue("PK", 1);
                    ((tab1 as DocumentTable)[0]).SetValue("TAB1_FORM_TYPE", 1);
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc.FCardCode);
                }

                // The grid is rebuilt only on the initial-form path; other rows leave it as is.
                RefreshGrid();
            }
        }
        //Создание пенсийной
        private void crtRetired_Execute(ToolBase tool)
        {
            // Retirement package: reuses the latest retirement package for the period unless the
            // user asks for a new one, adds a document of the row's actual form to it and flags
            // that document for retirement.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;
            int FORM_TYPE = 1;
            int FORMCODE = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long CARDCODE = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long CARDCODE = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                    FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
            }
            FORMCODE = ContibutionFunc.GetActualContribution(FORMCODE, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);

            //Нет документов внесенных
            if (FORM_TYPE == 1)
            {
                // Passed as default(DateTime).
                DateTime lastPerDate = new DateTime();
                int formcode = 11816;
                formcode = ContibutionFunc.GetYrl5ByPeriod(PerDate, Client.Globals.IsIndFOP);
                // Looks up an existing retirement package by firm, period, package form and
                // document form; a positive code means one exists.
                long lastE05Yrl = iContribution.GetLastE05Yrl(Client.Globals.CurrentFirm, (int)PerType, PerDate, formcode, FORMCODE, (int)LiquidationDocs.Retired, lastPerDate);
                if (lastE05Yrl > 0)
                {
                    // Answering Yes drops the found package so a fresh one is created below; No
                    // keeps adding into it.
                    if (MsgBox.Show("Створити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lastE05Yrl = 0;
                    }
                }

                long yrlCode;
                // When no package row is active, a package of the period's default form is created
                // first, apart from the retirement package.
                if (CurrYrlCardCode < 1)
                {
                    long yrlCode1 = 0;
                    long cardCode1 = 0;
                    CreateYrlAndDoc(0, true, false, PerDate, PerType, ref yrlCode1, out cardCode1);
                }

                // A package of formcode is created only when none is reused; lastE05Yrl receives
                // its code.
                if (lastE05Yrl < 1)
                {
                    long cardCode;
                    CreateYrlAndDoc(formcode, false, false, PerDate, PerType, ref lastE05Yrl, out cardCode);
                }

                //---------Создаем документ неправильной формы--------------------
                CreateYrlAndDoc(FORMCODE, false, true, PerDate, PerType, ref lastE05Yrl, out yrlCode);

                // Package contents are filled with kind 4 before the document flags are set.
                MothlyPersonification.MonthPersMain.FillMainTable(lastE05Yrl, 4, PerDate);

                // Flat forms get the retirement FORM_TYPE, PP 1 and PK 0; old Tab2 forms get
                // FORM_TYPE 4 with the same PP and PK plus TAB1_FORM_TYPE 4 on TAB1's first row.
                if (ContibutionFunc.IsTab1Contribution5(FORMCODE) || ContibutionFunc.IsTab3Contribution5(FORMCODE) || ContibutionFunc.IsTab6Contribution5(FORMCODE) || FORMCODE == 7234 || FORMCODE == 7236 || ContibutionFunc.IsTab2Contribution5_New(FORMCODE))
                {
                    ZDocumentImplData doc1 = ObjHelper.GetReps.OpenDocument(yrlCode, false);
                    VisualDocument visDoc11 = doc1.GetDocumentInstance();
                    visDoc11.SetValue("FORM_TYPE", (int)LiquidationDocs.Retired);
                    visDoc11.SetValue("PP", (int)1);
                    visDoc11.SetValue("PK", 0);
                    doc1.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc1.FCardCode);
                }
                else if (ContibutionFunc.IsTab2Contribution5_Old(FORMCODE))
                {
                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(yrlCode, false);
                    AbstractDocumentRow visDoc = (AbstractDocumentRow)doc.GetDocumentInstance();
                    visDoc.SetValue("FORM_TYPE", 4);
                    IDocumentTable tab = visDoc.GetTable("TAB1");
                    (tab as DocumentTable)[0].SetValue("PP", 1);
                    (tab as DocumentTable)[0].SetValue("PK", 0);
                    (tab as DocumentTable)[0].SetValue("TAB1_FORM_TYPE", 4);
                    doc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetReps.CloseDocument(doc.FCardCode);
                }

                RefreshGrid();
            }
        }
        //Создание по ликвидации
        private void crtLiquidation_Execute(ToolBase tool)
        {
            // Liquidation package, only for Tab1, Tab2 (old or new) and Tab3 forms: the same
            // reuse-or-create flow as retirement, with the package form fixed at its Date01_2016
            // value.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;

            int FORMCODE = 0;
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
            }
            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                    FORMCODE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
            }
            FORMCODE = ContibutionFunc.GetActualContribution(FORMCODE, Client.Globals.IsCurrFirmJur, Client.Globals.IsIndFOP, PerDate);

            if (ContibutionFunc.IsTab1Contribution5(FORMCODE) || ContibutionFunc.IsTab2Contribution5_Old(FORMCODE) || ContibutionFunc.IsTab2Contribution5_New(FORMCODE) || ContibutionFunc.IsTab3Contribution5(FORMCODE))
            {
                DateTime lastPerDate = new DateTime();
                // The package form is computed for Date01_2016 regardless of PerDate.
                int yrlFormCode = ContibutionFunc.GetYrl5ByPeriod(ZMonthPersValidate.Date01_2016, Client.Globals.IsIndFOP);
                // A positive result is an existing liquidation package for this period and form.
                long lastE05Yrl = iContribution.GetLastE05Yrl(Client.Globals.CurrentFirm, (int)PerType, PerDate, yrlFormCode, FORMCODE, (int)LiquidationDocs.Liquidation, lastPerDate);
                if (lastE05Yrl > 0)
                {
                    if (MsgBox.Show("Створити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lastE05Yrl = 0;
                    }
                }

                if (CurrYrlCardCode < 1)
                {
                    long yrlCode1 = 0;
                    long cardCode1 = 0;
                    CreateYrlAndDoc(0, true, false, PerDate, PerType, ref yrlCode1, out cardCode1);
                }

                // A new liquidation package of the liquidation package form is created only when
                // no earlier package is reused; the document below goes into that package.
                if (lastE05Yrl < 1)
                {
                    long cardCode;
                    CreateYrlAndDoc(yrlFormCode, false, false, PerDate, PerType, ref lastE05Yrl, out cardCode);
                }
                long docCode = 0;
                CreateYrlAndDoc(FORMCODE, false, true, PerDate, PerType, ref lastE05Yrl, out docCode);

                // Package contents are filled for the liquidation kind before the document is
                // edited.
                MothlyPersonification.MonthPersMain.FillMainTable(lastE05Yrl, (int)LiquidationDocs.Liquidation, PerDate);

                ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                VisualDocument visDoc = doc.GetDocumentInstance();


                // Each field is set only if the form defines it, so a form without FORM_TYPE, PK
                // or LK is saved with that field untouched.
                if (visDoc.GetPropertyInfoByName("FORM_TYPE") != null)
                    visDoc.SetValue("FORM_TYPE", (int)LiquidationDocs.Liquidation);

                if (visDoc.GetPropertyInfoByName("PK") != null)
                    visDoc.SetValue("PK", 0);

                if (visDoc.GetPropertyInfoByName("PK") != null)
                    visDoc.SetValue("PK", 0);

                if (visDoc.GetPropertyInfoByName("LK") != null)
                    visDoc.SetValue("LK", 1);

                doc.SaveDocument(ObjHelper.GetReps);
                ObjHelper.GetReps.CloseDocument(doc.FCardCode);

                RefreshGrid();
            }
        }

        /// <summary>
        /// Creates a package card when yrlCardCode is below 1 and, if createDoc is set and formcode
        /// is not itself a package form, a child card under it; cardCode gets the child code, else
        /// the package code. With isNew, a DocYrl in a state other than Normal or LogicalBlock
        /// stops everything with cardCode 0 and yrlCardCode unchanged.
        /// </summary>
        private void CreateYrlAndDoc(int formcode, bool isNew, bool createDoc, DateTime perDate, EPeriodType perType, ref long yrlCardCode, out long cardCode)
        {
            if (isNew && DocYrl != null)
            {
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                    if (docSign != null && docSign.Rows.Count != 0)
                        DocYrl.FDocSignData = docSign[0];
                }

                if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                {
                    cardCode = 0;
                    return;
                }
            }

            // Example: formcode 0 with yrlCardCode 0 creates a package of the period's default
            // form; a formcode that is already a package form creates a package of that form.
            if (yrlCardCode < 1)
            {
                //---------Создаем ярлычек--------------------
                DocCrtParam param = new DocCrtParam();
                // The threshold uses the PerDate property while the card gets the perDate
                // argument; every caller here passes PerDate for both.
                int yrlCreateFormCode = 11816;
                if(PerDate >= ZMonthPersValidate.Date01_2016)
                    yrlCreateFormCode = ContibutionFunc.GetYrl5ByPeriod(PerDate, Client.Globals.IsIndFOP);

                if (ContibutionFunc.IsYrlContribution5(formcode))
                    yrlCreateFormCode = formcode;

                param.FormCode = yrlCreateFormCode;
                param.PerDate = perDate;
                param.PerType = perType;
                param.IDOrg = Client.Globals.CurrentFirm;
                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                param.CtrlSum = -1;
                param.CrtUserId = Client.Globals.UserID;

                yrlCardCode = ObjHelper.GetReps.CreateDocument(param);
            }
            // Example: a Tab1 form with yrlCardCode 10 creates a child card with IDParent 10 and
            // returns its code, leaving yrlCardCode at 10.
            if (createDoc && !ContibutionFunc.IsYrlContribution5(formcode))
            {
                DocCrtParam param = new DocCrtParam();

                param.FormCode = Convert.ToDecimal(formcode);
                param.PerDate = perDate;
                param.PerType = perType;
                param.IDOrg = Client.Globals.CurrentFirm;
                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                param.IDParent = yrlCardCode;
                param.CtrlSum = -1;
                param.CrtUserId = Client.Globals.UserID;

                cardCode = ObjHelper.GetReps.CreateDocument(param);
            }
            else cardCode = yrlCardCode;
        }

        /// <summary>
        /// Copies the active package with its documents to a period chosen in a dialog; only
        /// monthly periods are offered. The grid is rebuilt only when a copy comes back, and the
        /// returned document is disposed at once.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;

            UltraGridRow row = null;
            long short_cut_code = 0;
            GetCurrYrlCardCode(ref short_cut_code, ref row);
            if (short_cut_code > 0)
            {
                List<EPeriodType> perTypes = new List<EPeriodType>() { EPeriodType.Month };
                ZDocumentImplData rstDoc = FormSelectCopyPeriod.CopyAllDocuments(PerDate, PerType, short_cut_code, perTypes);
                if (rstDoc != null)
                {
                    rstDoc.Dispose();
                    rstDoc = null;
                    RefreshGrid();
                }
            }
        }
        //Печать
        private void print_Execute(ToolBase tool)
        {
            // Prints either a whole package branch or the selected child cards, gathered as card
            // codes and sent once to PrintDocumentList.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_ExportAndPrint, true)) return;

            List<long> printListCodes = new List<long>();
            long short_cut_code = 0;
            UltraGridRow row = null;
            GetCurrYrlCardCode(ref short_cut_code, ref row);

            // Selected cells win over selected rows. If the first selected item is in band 0, only
            // that package prints: its card followed by every child card found by IDPARENT.
            if (ugDocTree.Selected.Cells.Count > 0)
            {
                if (ugDocTree.Selected.Cells[0].Row.Band.Index == 0)
                {
                    if (ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long short_doc_code = Convert.ToInt64(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);
                        if (short_doc_code > 0)
                        {
                            //Обновляем в таблице арм
                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_doc_code);

                            /////////////////Так печатаем одну ветку целиком//////////////////////////////////
                            DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_doc_code);
                            printListCodes.Add(short_doc_code);
                            foreach (DataRow rr in dt.Rows)
                                printListCodes.Add(Convert.ToInt64(rr["CODE"]));
                        }
                    }
                }
                else
                {
                    // Child selection: each selected card is printed once; for forms 7234 and 7236
                    // the cards come instead from GetAppendix5Table for the active package and the
                    // row's FORM_TYPE.
                    foreach (UltraGridCell cell in ugDocTree.Selected.Cells)
                    {
                        long formCode = 0;
                        // formCode holds the parsed card code; a DBNull value turns into an empty
                        // string that fails to parse, so that cell is skipped.
                        if (long.TryParse(cell.Row.Cells["CARDCODE"].Value.ToString(), out formCode))
                        {
                            int FORMCODE = Convert.ToInt32(cell.Row.Cells["FORMCODE"].Value);

                            //Обновляем в таблице арм
                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(formCode);

                            if (FORMCODE == 7234 || FORMCODE == 7236)
                            {
                                int FORM_TYPE = 1;
                                if (cell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
                                    FORM_TYPE = Convert.ToInt32(cell.Row.Cells["FORM_TYPE"].Value);
                                DataTable mappedDT = ObjHelper.GetAppendixTELDANEX.GetAppendix5Table(FORMCODE, short_cut_code, FORM_TYPE);
                                foreach (DataRow row1 in mappedDT.Rows)
                                {
                                    long cardCode = Convert.ToInt64(row1["CARDCODE"]);
                                    if (!printListCodes.Contains(cardCode))
                                        printListCodes.Add(cardCode);
                                }
                            }
                            else
                            {
                                if (!printListCodes.Contains(formCode))
                                    printListCodes.Add(formCode);
                            }

                        }
                    }
                }
            }
            else if (ugDocTree.Selected.Rows.Count > 0)
            {
                // Same rules as the cell branch, applied to selected rows.
                if (ugDocTree.Selected.Rows[0].Band.Index == 0)
                {
                    if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long short_doc_code = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
                        if (short_doc_code > 0)
                        {
                            //Обновляем в таблице арм
                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_doc_code);


                            /////////////////Так печатаем одну ветку целиком//////////////////////////////////
                            DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_doc_code);
                            printListCodes.Add(short_doc_code);
                            foreach (DataRow rr in dt.Rows)
                                printListCodes.Add(Convert.ToInt64(rr["CODE"]));
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow row1 in ugDocTree.Selected.Rows)
                    {
                        long formCode = 0;
                        if (long.TryParse(row1.Cells["CARDCODE"].Value.ToString(), out formCode))
                        {
                            int FORMCODE = Convert.ToInt32(row1.Cells["FORMCODE"].Value);

                            //Обновляем в таблице арм
                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(formCode);

                            if (FORMCODE == 7234 || FORMCODE == 7236)
                            {
                                int FORM_TYPE = 1;
                                if (row1.Cells["FORM_TYPE"].Value != DBNull.Value)
                                    FORM_TYPE = Convert.ToInt32(row1.Cells["FORM_TYPE"].Value);

                                DataTable mappedDT = ObjHelper.GetAppendixTELDANEX.GetAppendix5Table(FORMCODE, short_cut_code, FORM_TYPE);
                                foreach (DataRow mapRow in mappedDT.Rows)
                                {
                                    long cardCode = Convert.ToInt64(mapRow["CARDCODE"]);
                                    if (!printListCodes.Contains(cardCode))
                                        printListCodes.Add(cardCode);
                                }
                            }
                            else
                            {
                                if (!printListCodes.Contains(formCode))
                                    printListCodes.Add(formCode);
                            }
                        }
                    }
                }
            }
            // Nothing is printed when no code was gathered.
            if (printListCodes.Count > 0)
                DocManager.PrintDocumentList(printListCodes, SubSystems.TELDANEX_DOC_APPENDIX_5);
        }
        //Контроль
        private void check_doc_Execute(ToolBase tool)
        {
            // Runs document checks on the active package and all its children, shows a grouped
            // error report or a no-errors message, stores per-card error lists and rebuilds the
            // grid.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;

            long short_cut_code = 0;
            UltraGridRow row = null;
            GetCurrYrlCardCode(ref short_cut_code, ref row);

            if (short_cut_code > 0)
            {
                List<long> cardCodes = new List<long>();
                cardCodes.Add(short_cut_code);
                DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code);
                foreach (DataRow r in dt.Rows)
                    cardCodes.Add(Convert.ToInt64(r["CODE"]));

                List<DocErrorInfo> errCol = new List<DocErrorInfo>();
                if (cardCodes.Count > 0)
                {
                    object formWait = null;
                    try
                    {
                        formWait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
                        this.Cursor = Cursors.WaitCursor;
                        (formWait as UserControl).Refresh();
                        // The wait form is hidden and the cursor reset in finally even if the
                        // check throws.
                        errCol = ObjHelper.GetReps.CheckDocumentList(cardCodes, false);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        Client.Globals.MainWindow.HideWait(formWait);
                    }

                    // Errors are grouped by runs of equal cardCode. Example: errors A1, A2, B1
                    // give a save for card 0 with null at the first run start, then A with [A1,
                    // A2], then B with [B1] after the loop. A card whose errors are not adjacent
                    // gets more than one save.
                    if (errCol.Count > 0)
                    {
                        long lastCardCode = 0;
                        StringBuilder sb = new StringBuilder();

                        DocErrorInfoList errColForDoc = new DocErrorInfoList();
                        foreach (DocErrorInfo err in errCol)
                        {
                            if (lastCardCode != err.cardCode)
                            {
                                sb.Append(Environment.NewLine + Environment.NewLine);
                                sb.Append(err.docName + Environment.NewLine);

                                // An empty list is passed on as null.
                                if (errColForDoc.Count == 0)
                                    errColForDoc = null;

                                ObjHelper.GetReps.SaveDocErrorInfo(lastCardCode, errColForDoc);
                                errColForDoc = new DocErrorInfoList();
                            }

                            errColForDoc.Add(new ErorrInfoImpl(ErrorInfoKind.Erorr, err.docFieldName, err.errorMessage, err.line));

                            // A positive err.line adds a row prefix before the message.
                            sb.Append(string.Format("\t- {0} : {1}", err.line > 0 ? "рядок " + err.line.ToString() + " " : string.Empty, err.errorMessage + Environment.NewLine));
                            lastCardCode = err.cardCode;
                        }

                        if (errColForDoc.Count == 0)
                            errColForDoc = null;

                        ObjHelper.GetReps.SaveDocErrorInfo(lastCardCode, errColForDoc);

                        // The year for the report form is parsed from the combo text.
                        FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), sb.ToString(), Properties.MonthPers.CheckResult);
                    }
                    else
                        MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
                }
                // The grid is rebuilt after any check.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Удаление пачки
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            // Deletes the active row's card: packages in Formed or ReadOnly state are refused
            // first; after confirmation, a package form deletes the package, 7234 or 7236 deletes
            // all tab documents of that form in the package, and anything else deletes the one
            // document.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_DelDocument, true)) return;

            if (DocYrl != null)
            {
                if (DocYrl.FDocSignData == null)
                {
                    DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                    if (docSign != null && docSign.Rows.Count != 0)
                        DocYrl.FDocSignData = docSign[0];
                }

                // Formed and ReadOnly each stop deletion with their own message; other states
                // continue.
                if (DocYrl.FDocState == DocState.Formed)
                {
                    MsgBox.Show(Properties.MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (DocYrl.FDocState == DocState.ReadOnly)
                {
                    MsgBox.Show(Properties.MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }




            // Reads the row through its DataRowView; a DBNull CARDCODE (a placeholder node) does
            // nothing.
            if (ugDocTree.ActiveRow != null)
            {
                var rowView = ugDocTree.ActiveRow.ListObject as DataRowView;
                if (rowView["CARDCODE"] != DBNull.Value)
                {
                    if (MsgBox.Show(Properties.Resources.DelCertReestr,
                            Client.Globals.PrgName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    int formcode = Convert.ToInt32(rowView["FORMCODE"]);
                    long shortCode = Convert.ToInt64(rowView["CARDCODE"]);
                    if (shortCode > 0)
                    {
                        // Card fields are read before deletion, because the log entry needs them
                        // and the card no longer exists afterwards.
                        Dictionary<string, object> dic = ObjHelper.GetReps.GetCardFieldsData(shortCode, "PERDATE", "PERTYPE", "DOCNAME", "FORM");

                        // A package is refused when it or any of its children is blocked.
                        if (ContibutionFunc.IsYrlContribution5(formcode))
                        {
                            if (TELDANEXFunc.CheckBlockDoc(shortCode) || TELDANEXFunc.CheckBlockDocByIdparent(shortCode))
                            {
                                MsgBox.Show(Properties.MonthPers.BlockDocRes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            List<long> codes = new List<long>();
                            codes.Add(shortCode);
                            ObjHelper.GetAppendixTELDANEX.DeleteYrlByCardCode(codes);
                        }
                        else if (formcode == 7234 || formcode == 7236)
                        {
                            // The blocked check and the deletion target the active package, not
                            // the row's own card.
                            long yrlCode = 0;
                            UltraGridRow yrlRow = null;
                            GetCurrYrlCardCode(ref yrlCode, ref yrlRow);
                            if (TELDANEXFunc.CheckBlockDocByIdparent(yrlCode))
                            {
                                MsgBox.Show(Properties.MonthPers.BlockDocRes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            ObjHelper.GetAppendixTELDANEX.DeleteAllTabDocs(yrlCode, formcode);
                        }
                        else
                        {
                            // The inner catch rethrows the base exception, so a wrapped
                            // DocOperationException reaches the outer catch and is shown; other
                            // exception types propagate.
                            try
                            {
                                try
                                {
                                    ObjHelper.GetReps.DeleteDocument(shortCode);
                                }
                                catch (Exception ex)
                                {
                                    throw ex.GetBaseException();
                                }
                            }
                            catch (DocOperationException docEx)
                            {
                                MsgBox.Show(docEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Logged only when the card is gone, so a refused or failed delete leaves
                        // no log line.
                        if (!ObjHelper.GetReps.GetCardFieldsData(shortCode, "CODE").AsEnumerable().Any())
                        {
                            AddLogEvent(LogEnum.logEventDeleteDocAppendix5, dic);
                        }
                        RefreshGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Підпис документу
        /// </summary>
        private void sign_reestr_Execute(ToolBase tool)
        {
            // Signs the active package. For the fixed form set the package and children are signed
            // as one list; otherwise the package is opened locked, put into the signing registry
            // if not yet sent, and given all signatures. Returns early when nothing is active,
            // access is denied, the form is out of date, the package is blocked or all signatures
            // exist.
            ZDocumentImplData RstDocSign = DocYrl;
            if (RstDocSign == null) return;

            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;
            if (!CheckActualForm(0)) return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;
            // All signatures are already present: nothing to do.
            if (DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.COR_DOC))
                return;

            long short_cut_code = 0;
            UltraGridRow row = null;
            bool isErr = false;

            Guid docResourceID = Guid.Empty;

            // Any child with a card whose STATUS is not 2 counts as an error; the user is asked
            // whether to continue only when the package has not been sent yet.
            GetCurrYrlCardCode(ref short_cut_code, ref row);
            if (row != null)
            {
                foreach (UltraGridRow r in row.ChildBands[0].Rows)
                {
                    if (r.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        if (r.Cells["STATUS"].Value == System.DBNull.Value || !r.Cells["STATUS"].Value.ToString().Equals("2"))
                        {
                            isErr = true;
                            break;
                        }
                    }
                }
            }

            if (short_cut_code > 0)
            {
                if (isErr && RstDocSign.FDocSendStt == DocSendStt.None)
                {
                    if (MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
            }

            object formWait = null;
            try
            {
                try
                {
                    formWait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                    (formWait as UserControl).Refresh();

                    this.Cursor = Cursors.WaitCursor;

                    // The package code comes first, followed by child cards with positive codes.
                    if (DocYrl.FormCode == 13132 || DocYrl.FormCode == 13154 ||
                                DocYrl.FormCode == 13443 || DocYrl.FormCode == 13447 ||
                                DocYrl.FormCode == 16172 || DocYrl.FormCode == 19787 ||
                                DocYrl.FormCode == 16177 || DocYrl.FormCode == 19790)
                    {
                        List<long> cardCodes = new List<long>();
                        cardCodes.Add(short_cut_code);
                        using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code))
                        {
                            foreach (DataRow r in dt.Rows)
                            {
                                if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                                {
                                    long cardCode = Convert.ToInt64(r["CODE"]);
                                    if (cardCode > 0)
                                    {
                                        cardCodes.Add(cardCode);
                                    }
                                }
                            }
                        }

                        // Loads sign data when absent; if that shows everything signed, the method
                        // returns and finally still runs.
                        if (RstDocSign.FDocSignData == null)
                        {
                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(RstDocSign.FCardCode);
                            if (docSign != null && docSign.Rows.Count != 0)
                            {
                                RstDocSign.FDocSignData = docSign[0];
                                if (DocSigner.IsAllSignMake(RstDocSign.FDocSignData, RstDocSign.SubSystemType, SubSystems.COR_DOC))
                                    return;
                            }
                        }

                        // Signing runs inside a crypto transaction closed in finally; a successful
                        // sign writes a log event for the package.
                        try
                        {
                            DocSigner.BeginCryptoTrans(false);
                            if (DocManager.SignDocumentList(cardCodes, false, SubSystems.COR_DOC))
                                AddLogEvent(short_cut_code, LogEnum.logEventSignDocAppendix5);
                        }
                        finally
                        {
                            DocSigner.EndCryptoTrans();
                        }
                        // Sign data is reloaded after signing, so send_Execute sees the new state
                        // in DocYrl when it checks again.
                        DOCSIGNDataTable docSignRefr = ObjHelper.GetReps.GetDocumentSigningData(RstDocSign.FCardCode);
                        if (docSignRefr != null && docSignRefr.Rows.Count > 0)
                            RstDocSign.FDocSignData = docSignRefr[0];
                    }
                    else
                    {
                        if (short_cut_code > 0)
                        {
                            // Opened with the lock flag; the finally block closes it and, in net
                            // mode, releases the resource registered here.
                            ObjHelper.GetReps.OpenDocument(short_cut_code, true);
                            if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                            {
                                docResourceID = ObjHelper.GetBlockedResource.GetDocResourceID(short_cut_code);
                                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(docResourceID);
                            }
                        }

                        // Not yet sent: license check, then the package goes into the signing
                        // registry and its send state becomes Accepted once a sign row comes back.
                        if (RstDocSign.FDocSendStt == DocSendStt.None)
                        {
                            int attrCheckCode = 0;
                            var protect = MELVILIAEnvironment.GetObject<IProtect>();
                            // This check names the TELDANEX_DOC_APPENDIX_6 subsystem, and here
                            // only PassIsExpired maps to the compliance message.
                            attrCheckCode = (int)protect.CanProcessDocDate(Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.TELDANEX_DOC_APPENDIX_6, Client.Globals.InteropMode == PrgInteropMode.AsioInterop);
                            if (attrCheckCode == (int)KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.AsioInterop && !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.DOC_FLOW_GUI))
                            {
                                attrCheckCode = (int)KeyChkResult.NoPassDKFeature;
                            }
                            if (attrCheckCode != (int)KeyChkResult.Ok)
                            {
                                MsgBox.Show(attrCheckCode == (int)KeyChkResult.PassIsExpired ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_cut_code);

                            List<ExpItemInfo> xmlExportedDataCol;
                            // The exported XML from the registry step is copied into SIGNFILE and
                            // accepted, so the cached sign row carries it.
                            DOCSIGNDataTable dsdrct = DocOperations.SetDocumentToSigningReestr(RstDocSign.FCardCode, true, out xmlExportedDataCol, SubSystems.COR_DOC, true);
                            if (dsdrct == null) RstDocSign.FDocSignData = null;
                            else if (dsdrct.Count == 0) RstDocSign.FDocSignData = null;
                            else
                            {
                                if (xmlExportedDataCol != null && xmlExportedDataCol.Count > 0)
                                {
                                    dsdrct[0].SIGNFILE = xmlExportedDataCol[0].Data;
                                    dsdrct[0].AcceptChanges();
                                }
                                RstDocSign.FDocSignData = dsdrct[0];
                            }

                            // Accepted is saved only when a sign row was obtained.
                            if (RstDocSign.FDocSignData != null)
                            {
                                DocYrl.FDocSendStt = DocSendStt.Accepted;
                                ObjHelper.GetReps.SaveDocSTT(DocYrl.FCardCode, (int)DocYrl.FDocSendStt);
                            }
                        }
                        
                        // For packages already sent, or an empty registry result, sign data is
                        // read from the store; an all-signed result stops here.
                        if (RstDocSign.FDocSignData == null)
                        {
                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(RstDocSign.FCardCode);
                            if (docSign != null && docSign.Rows.Count != 0)
                            {
                                RstDocSign.FDocSignData = docSign[0];
                                if (DocSigner.IsAllSignMake(RstDocSign.FDocSignData, RstDocSign.SubSystemType, SubSystems.COR_DOC))
                                    return;
                            }
                        }

                        // The signer is bound to DocYrl's sign row and document before signing.
                        if (RstDocSign.FDocSignData != null)
                        {
                            DocSigner signer = new DocSigner(ZFormPartSubSys.None, SubSystems.COR_DOC);
                            signer.docSignRow = DocYrl.FDocSignData;
                            signer.SetDocInfo = DocYrl;
                            signer.MakeSpecialDocAllSign(false, true, true, SubSystems.COR_DOC); // подписывает все документы
                        }
                    }
                }
                catch (Exception ex) 
                {
                    // Rethrows the exception exactly two InnerException levels down when there is
                    // one, else the original. Example: a wrapper around a wrapper around an
                    // ExportZDocXMlException rethrows the latter, which the outer catch handles;
                    // with only one inner level the original is rethrown.
                    throw ex?.InnerException?.InnerException ?? ex;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                // Export error code 10 is rethrown; any other export error is shown as a message.
                if (ex.ExportErrorCode == 10) throw ex;
                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleanup runs on every exit, including the early returns inside the try.
                if (short_cut_code > 0)
                {
                    if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(docResourceID);
                    ObjHelper.GetReps.CloseDocument(short_cut_code);
                }
                if (formWait != null)
                {
                    Client.Globals.MainWindow.HideWait(formWait);
                    this.Cursor = Cursors.Default;
                }

                if (Client.Globals.ModernView)
                    FillNextActionTab();
                TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
            }
            // Reached only when the try completes or an export error was shown; returns inside the
            // try skip the rebuild.
            RefreshGrid();
        }

        /// <summary>
        /// Delegates the change to TELDANEXFunc.ChangeDoc after the actual-form check, passing
        /// FillNextActionTab as its callback, then rebuilds.
        /// </summary>
        private void change_doc_Execute(ToolBase tool)
        {
            if (!CheckActualForm(0)) return;
            TELDANEXFunc.ChangeDoc(DocYrl, ugDocTree, FillNextActionTab);

            RefreshGrid();
        }

        /// <summary>
        /// Sends the active package over HTTP, signing it first when signatures are incomplete,
        /// then reloads its send state from the store.
        /// </summary>
        private void send_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;
            if (!CheckActualForm(0)) return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

            long short_cut_code = 0;
            bool isErr = false;
            UltraGridRow row = null;

            GetCurrYrlCardCode(ref short_cut_code, ref row);
            if (short_cut_code > 0)
            {
                if (isErr)
                {
                    if (MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }

                // From Date12_2013, a package form code below 9939 is refused with a message.
                if (PerDate >= ZMonthPersValidate.Date12_2013 && DocYrl.FormCode < 9939)
                {
                    MsgBox.Show(Properties.MonthPers.WrongESVFormToSend, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Signing is attempted once; if signatures are still incomplete afterwards,
                // nothing is sent.
                bool isSigned = DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.COR_DOC);
                object formWait = null;
                try
                {
                    formWait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                    (formWait as UserControl).Refresh();
                    this.Cursor = Cursors.WaitCursor;

                    if (!isSigned)
                    {
                        sign_reestr_Execute(tool);
                        isSigned = DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.COR_DOC);
                    }

                    if (isSigned)
                    {
                        if (DocYrl.FDocSignData == null)
                        {
                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                            if (docSign != null && docSign.Rows.Count != 0)
                                DocYrl.FDocSignData = docSign[0];
                        }

                        // Fixed form set: recipients are the package's sign row plus each child's
                        // sign row.
                        if (DocYrl.FormCode == 13132 || DocYrl.FormCode == 13154 ||
                                DocYrl.FormCode == 13443 || DocYrl.FormCode == 13447 ||
                                DocYrl.FormCode == 16172 || DocYrl.FormCode == 19787 ||
                                DocYrl.FormCode == 16177 || DocYrl.FormCode == 19790)
                        {
                            SendRecipientList recipLst = new SendRecipientList() { new SendRecipient((long)DocYrl.FDocSignData.CODE, string.Empty) };
                            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                                    {
                                        long cardCode = Convert.ToInt64(r["CODE"]);
                                        if (cardCode > 0)
                                        {
                                            using (DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocSignRowWithOutData(cardCode))
                                            {
                                                if (docSign != null)
                                                {
                                                    // A child without a sign row is left out of the
                                                    // recipient list.
                                                    if (docSign.Rows.Count == 0)
                                                        continue;

                                                    recipLst.Add(new SendRecipient((long)docSign[0].CODE, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // One mailer call sends all entries; the log is written only if every
                            // result is SUCCESS, and an empty result list counts as success.
                            SendResultList ret = Utils.GetMailer().Send(new SendParams(recipLst, MailAddrType.HTTP) { RcvId = ((int)MailHeader.IndexId.PersonLocalHost).ToString() });

                            bool sendOk = true;
                            foreach (KeyValuePair<long, SendResult> kvp in ret)
                            {
                                sendOk &= (kvp.Value == SendResult.SUCCESS);
                            }

                            if (sendOk)
                                AddLogEvent(DocYrl.FCardCode, LogEnum.logEventSendDocAppendix5);
                        }
                        else if (Utils.GetMailer().Send((long)DocYrl.FDocSignData.CODE, null, MailAddrType.HTTP, ((int)MailHeader.IndexId.PersonLocalHost).ToString(), null))
                        {
                            // A single-package send logs the period name, char code and document
                            // name directly.
                            Client.Globals.CurrentEvent(LogEnum.logEventSendDocAppendix5,
                                PeriodInfo.GetPeriodAnsiName(DocYrl.FCardData.PERDATE, (EPeriodType)DocYrl.FCardData.PERTYPE, true) + " " +
                                DocYrl.FTmpl.FTmplData.CHARCODE + " " + DocYrl.FDocumentName);
                        }

                        // The stored numeric state is converted through its string form with
                        // Enum.Parse; a number without a named member still parses to that value.
                        int sttCode = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                        DocYrl.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), sttCode.ToString());
                    }
                }
                finally
                {
                    // The action tab is refreshed only when the wait form was shown.
                    if (formWait != null)
                    {
                        Client.Globals.MainWindow.HideWait(formWait);
                        this.Cursor = Cursors.Default;
                        if (Client.Globals.ModernView)
                            FillNextActionTab();
                    }
                }
            }
            RefreshGrid();
        }

        /// <summary>
        /// Uploads only the active package card to the online service.
        /// </summary>
        private void sent_document_to_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;

            List<long> cardCodes = new List<long>();
            long short_cut_code = 0;
            UltraGridRow row = null;
            GetCurrYrlCardCode(ref short_cut_code, ref row);

            if (short_cut_code > 0)
            {
                cardCodes.Add(short_cut_code);
                OnlineManager.SendDocuments(cardCodes);
            }
        }

        /// <summary>
        /// Downloads documents for this appendix; a true result refreshes the whole main window
        /// view.
        /// </summary>
        private void get_document_from_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;

            if (OnlineManager.GetServerDocuments(OnlineRstPart.TELDANEX_DOC_APPENDIX_5, this))
            {
                Client.Globals.MainWindow.RefreshView(true);
            }
        }

        //Экспорт
        private void export_Execute(ToolBase tool)
        {
            // Exports the active package's child rows whose form is a contribution package form,
            // each followed by its own child cards, as REPRST2 rows.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

            long short_cut_code = 0;
            bool isErr = false;
            UltraGridRow yrlRow = null;
            string yrlCode = string.Empty;
            KeyChkResult attrCheckCode = KeyChkResult.Ok;

            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            GetCurrYrlCardCode(ref short_cut_code, ref yrlRow);
            if (yrlRow != null)
            {
                yrlCode = (yrlRow.Cells["CHARCODE"].Value).ToString();
                // License check for the package char code; a raw result of -8 is then treated as
                // Ok.
                attrCheckCode = protect.CanProcessDocDate(Client.Globals.CurrentFirm, yrlCode, PerDate, (int)PerType, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.COR_DOC, Client.Globals.InteropMode == PrgInteropMode.AsioInterop);
                if (attrCheckCode == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.AsioInterop && !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.DOC_FLOW_GUI))
                {
                    attrCheckCode = KeyChkResult.NoPassDKFeature;
                }
                if ((int)attrCheckCode == -8)
                    attrCheckCode = KeyChkResult.Ok;
            }

            if (short_cut_code > 0 && attrCheckCode == KeyChkResult.Ok)
            {
                if (isErr)
                {
                    if (MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
            }

            // Rows come from NewREPRST2Row and are not added to pckTable; the list carries them to
            // the export.
            List<DataRow> exportList = new List<DataRow>();
            RepDS.REPRST2DataTable pckTable = new RepDS.REPRST2DataTable();
            foreach (UltraGridRow pckRow in yrlRow.ChildBands[0].Rows)
            {
                if (pckRow.Cells["CARDCODE"].Value != null && pckRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(pckRow.Cells["CARDCODE"].Value);
                    if (cardCode > 0)
                    {
                        RepDS.REPRST2Row rw = pckTable.NewREPRST2Row();
                        rw.CODE = cardCode;
                        if (pckRow.Cells["FORMCODE"].Value != null && pckRow.Cells["FORMCODE"].Value != DBNull.Value)
                            rw.FORM = Convert.ToInt64(pckRow.Cells["FORMCODE"].Value);
                        if (pckRow.Cells["CHARCODE"] != null)
                            rw.CHARCODE = (pckRow.Cells["CHARCODE"].Value).ToString();
                        rw.PERTYPE = (int)PerType;
                        rw.PERDATE = PerDate;
                        rw.SENDSTTNAME = 0;

                        // Only child rows with a package form are exported, each followed by its
                        // children.
                        if (ContibutionFunc.IsContributionFormYrl(rw.FORM))
                        {
                            exportList.Add(rw);
                            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(cardCode))
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                                    {
                                        long cardCheckCode = Convert.ToInt64(r["CODE"]);
                                        if (cardCheckCode > 0)
                                        {
                                            rw = pckTable.NewREPRST2Row();
                                            rw.CODE = cardCheckCode;
                                            if (r["FORM"] != null && r["FORM"] != DBNull.Value)
                                                rw.FORM = Convert.ToInt64(r["FORM"]);
                                            if (r["CHARCODE"] != null)
                                                rw.CHARCODE = r["CHARCODE"].ToString();
                                            rw.PERTYPE = (int)PerType;
                                            rw.PERDATE = PerDate;
                                            rw.SENDSTTNAME = 0;

                                            exportList.Add(rw);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The shortcut is updated once before exporting under the
            // TELDANEX_CHOSEN_APPENDIX_5_SAVE subsystem.
            if (exportList.Count > 0)
            {
                //Обновляем в таблице арм
                ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_cut_code);
                DocManager.ExportDocumentList(exportList, SubSystems.TELDANEX_CHOSEN_APPENDIX_5_SAVE, true, null);
            }
        }
        
        //Сохранение шифр документа
        private void save_crypt_doc_Execute(ToolBase tool)
        {
            // Saves encrypted files for the package and, for the fixed form set matched against
            // the active row, its children; then renames each output so its extension ends in
            // lower case and reloads the send state.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;
            if (!CheckActualForm(0)) return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

            long short_cut_code = 0;
            UltraGridRow yrlRow = null;
            GetCurrYrlCardCode(ref short_cut_code, ref yrlRow);
            List<long> cardCodes = new List<long>();
            if (short_cut_code > 0)
                cardCodes.Add(short_cut_code);

            // CurrFormCode reads the active row, which may be a child; the set is matched against
            // that row's form.
            if (CurrFormCode == 13132 || CurrFormCode == 13154 ||
                CurrFormCode == 13443 || CurrFormCode == 13447 ||
                CurrFormCode == 16172 || CurrFormCode == 19787 ||
                CurrFormCode == 16177 || CurrFormCode == 19790)
            {
                using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code))
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            if (r["CODE"] != null && r["CODE"] != DBNull.Value)
                            {
                                long cardCode = Convert.ToInt64(r["CODE"]);
                                if (cardCode > 0 && !cardCodes.Contains(cardCode))
                                    cardCodes.Add(cardCode);
                            }
                        }
                    }
                }
            }

            if (cardCodes.Count > 0)
            {
                Dictionary<long, string> retCard = new Dictionary<long, string>();
                // retCard maps each card code to the written file path.
                DocManager.SaveCryptedDoc(cardCodes, ref retCard, SubSystems.COR_DOC, null);
                foreach (KeyValuePair<long, string> s in retCard)
                {
                    string fileName = s.Value;
                    // The rename goes through an intermediate .pfzpfz name. Example: A.PFZ becomes
                    // A.pfzpfz, then A.pfz.
                    if (System.IO.File.Exists(fileName))
                    {
                        // Переименование выбранного документа в .pfzpfz
                        System.IO.File.Move(fileName, fileName.Replace(".PFZ", ".pfzpfz"));
                        // Переименование файла в PFZ
                        System.IO.File.Move(fileName.Replace(".PFZ", ".pfzpfz"), fileName.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
                    }
                }

                int sttCode = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                DocYrl.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), sttCode.ToString());
                if (Client.Globals.ModernView)
                    FillNextActionTab();
            }
            RefreshGrid();
        }

        /// <summary>
        /// Imports XML package files after an edit-access check.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;
            Import(ImportKind.XmlPckZvbZdi);
        }
        #region Внутренние
        /// <summary>
        /// Shared import path; the grid is rebuilt after any import.
        /// </summary>
        private void Import(ImportKind kind)
        {
            DocManager.ImportDocumentList(kind);
            RefreshGrid();
        }
        #endregion

        //Редактор
        private void edit_Execute(ToolBase tool)
        {
            // Stored into FCtrlSum of the child documents opened below.
            int AppendixCode = 1;

            bool isFirst = true;

            //Проверка на группировку
            if (ugDocTree.ActiveRow != null)
            {
                // A package row only toggles its expansion; nothing is opened.
                if (ugDocTree.ActiveRow.Band.Index == 0)
                {
                    ugDocTree.ActiveRow.Expanded = !ugDocTree.ActiveRow.Expanded;
                    return;
                }
                else
                {
                    long appendixID = 0;
                    // Код формы
                    int formCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);

                    long ParentID;

                    // A child without a card is a placeholder for a form not yet created in the
                    // package; it is created here before opening.
                    if ((ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"] == DBNull.Value ||
                        !long.TryParse((ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"].ToString(), out appendixID))
                    {
                        if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
                        {
                            ParentID = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        }
                        else ParentID = 0;

                        // Creation is refused when any sibling is a retirement (FORM_TYPE 4) or
                        // liquidation (FORM_TYPE 6) document.
                        foreach (UltraGridRow row in ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
                        {
                            if (row.Cells["FORM_TYPE"].Value != DBNull.Value)
                            {
                                int FORM_TYPE = Convert.ToInt32(row.Cells["FORM_TYPE"].Value);
                                if (FORM_TYPE == 4)
                                {
                                    MsgBox.Show(Properties.MonthPers.RetiredDocCrt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                if (FORM_TYPE == 6)
                                {
                                    MsgBox.Show(Properties.MonthPers.DontCreateWithLiquidation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }

                        if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_EditDocument, true)) return;
                        if (!CheckActualForm(formCode)) return;
                        // Forms 7234 and 7236 get no card of their own (createDoc false), so
                        // appendixID becomes the package code; other forms get a new child card.
                        // isNew refuses creation for a locked DocYrl, leaving appendixID 0.
                        switch (formCode)
                        {
							case 7234:
							case 7236:
							CreateYrlAndDoc(formCode, true, false, PerDate, PerType, ref ParentID, out appendixID);	
							break;
							default:
							CreateYrlAndDoc(formCode, true, true, PerDate, PerType, ref ParentID, out appendixID);
							break;
						}
                    }
                    else 
					{
						// Existing card: isFirst false skips the initial-form setup below.
						isFirst = false;
						ParentID = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value); 
					}
					
                    // An appendixID of 0 (locked package) opens nothing, except for 7234 and 7236.
                    if (appendixID > 0 || formCode == 7234 || formCode == 7236)
                    {
                        IMainWindow mW = Client.Globals.MainWindow;
                        object formWait = null;
                        try
                        {
                            try
                            {
                                formWait = mW.ShowWait(Properties.MonthPers.OpenDoc);
                                this.Cursor = Cursors.WaitCursor;
                                (formWait as UserControl).Refresh();

                                // Package form: opened edit-only with copy and del disabled.
                                if (ContibutionFunc.IsYrlContribution5(formCode))
                                {

                                    ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(ParentID);

                                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(appendixID, false);

                                    doc.EnableOp = EnableOperations.EditOnly;
                                    if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new List<string>();
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "copy", "del" });

                                    if (DocYrl != null)
                                    {
                                        if (DocYrl.FDocSignData == null)
                                        {
                                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                                            if (docSign != null && docSign.Rows.Count != 0)
                                                DocYrl.FDocSignData = docSign[0];
                                        }

                                        // Read-only when the package state is neither Normal nor
                                        // LogicalBlock, or when the form is not actual for its
                                        // period; the lowest FLAGS bit is set together with
                                        // ReadOnly. Without edit access the document is read-only
                                        // as well.
                                        if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                                        {
                                            doc.ReadOnly = true;
                                            doc.FCardData.FLAGS |= 0x01;
                                        }
                                    }
                                    if (!ContibutionFunc.IsActualContribution(doc.FormCode, doc.FCardData.PERDATE))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= 0x01;
                                    }

                                    // Access-denied buttons are merged into the document's
                                    // disabled and invisible lists.
                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!AccEditDocument) doc.ReadOnly = true;
                                    DocManager.OpenDocView(doc, _SubSystem);
                                }
                                else if (ContibutionFunc.IsTab1Contribution5(formCode) || ContibutionFunc.IsTab3Contribution5(formCode) ||
                                        ContibutionFunc.IsTab6Contribution5(formCode) || ContibutionFunc.IsTab2Contribution5_New(formCode))
                                {
                                    if (ParentID > 0)
                                    {
                                        ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(ParentID);
                                    }

                                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(appendixID, false);
                                    // A just-created document is set to FORM_TYPE 1 and PK 1, then
                                    // its script's NewDocument and OpenDocument hooks run before
                                    // it is saved.
                                    if (isFirst)
                                    {
                                        VisualDocument visDoc = doc.GetDocumentInstance();
                                        visDoc.SetValue("FORM_TYPE", 1);
                                        visDoc.SetValue("PK", 1);
                                        doc.GetDocumentInstance().Script.NewDocument();
                                        doc.GetDocumentInstance().Script.OpenDocument();
                                        doc.SaveDocument(ObjHelper.GetReps);
                                    }
                                    doc.FCtrlSum = AppendixCode;
                                    doc.EnableOp = EnableOperations.EditOnly;
                                    if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new List<string>();
                                    // Child editors lose package-level commands such as export,
                                    // registry signing, copy and delete.
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc" });

                                    if (DocYrl != null)
                                    {
                                        if (DocYrl.FDocSignData == null)
                                        {
                                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                                            if (docSign != null && docSign.Rows.Count != 0)
                                                DocYrl.FDocSignData = docSign[0];
                                        }

                                        if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                                        {
                                            doc.ReadOnly = true;
                                            doc.FCardData.FLAGS |= 0x01;
                                        }
                                    }
                                    if (!ContibutionFunc.IsActualContribution(doc.FormCode, doc.FCardData.PERDATE))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= 0x01;
                                    }

                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!AccEditDocument) doc.ReadOnly = true;

                                    DocEditParams param = new DocEditParams();
                                    DocManager.OpenDocView(doc, param, _SubSystem, false, null, true);
                                }
                                else if (ContibutionFunc.IsTab2Contribution5_Old(formCode))
                                {
                                    if (ParentID > 0)
                                    {
                                        ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(ParentID);
                                    }

                                    ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(appendixID, false);
                                    if (isFirst)
                                    {
                                        AbstractDocumentRow visDoc = (AbstractDocumentRow)doc.GetDocumentInstance();
                                        visDoc.SetValue("FORM_TYPE", 1);
                                        IDocumentTable tab = visDoc.GetTable("TAB1");
                                        // The TAB1 flags are set only when the form has that
                                        // table.
                                        if (tab != null)
                                        {
                                            (tab as DocumentTable)[0].SetValue("PK", 1);
                                            (tab as DocumentTable)[0].SetValue("TAB1_FORM_TYPE", 1);
                                        }
                                        doc.GetDocumentInstance().Script.NewDocument();
                                        doc.GetDocumentInstance().Script.OpenDocument();
                                        doc.SaveDocument(ObjHelper.GetReps);
                                    }
                                    doc.FCtrlSum = AppendixCode;
                                    doc.EnableOp = EnableOperations.EditOnly;
                                    if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new List<string>();
                                    doc.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc" });

                                    if (DocYrl != null)
                                    {
                                        if (DocYrl.FDocSignData == null)
                                        {
                                            DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                                            if (docSign != null && docSign.Rows.Count != 0)
                                                DocYrl.FDocSignData = docSign[0];
                                        }

                                        if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                                        {
                                            doc.ReadOnly = true;
                                            doc.FCardData.FLAGS |= 0x01;
                                        }
                                    }
                                    if (!ContibutionFunc.IsActualContribution(doc.FormCode, doc.FCardData.PERDATE))
                                    {
                                        doc.ReadOnly = true;
                                        doc.FCardData.FLAGS |= 0x01;
                                    }

                                    DocAddDisabledMenuItemsList(ref doc);
                                    if (!AccEditDocument) doc.ReadOnly = true;

                                    DocEditParams param = new DocEditParams();
                                    DocManager.OpenDocView(doc, param, _SubSystem, false, null, true);
                                }
                                //Заполнение приложения для форм ликвидационных
                                else
                                {
                                    // Forms 7234 and 7236 open the table editor tab for Table4 or
                                    // Table5 instead of a document view; it is read-only when the
                                    // package state is neither Normal nor LogicalBlock.
                                    switch (formCode)
                                    {
                                        case 7234:
                                        {
                                                bool isReadonly = false;

                                            if (DocYrl != null)
                                            {
                                                if (DocYrl.FDocSignData == null)
                                                {
                                                    DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                                                    if (docSign != null && docSign.Rows.Count != 0)
                                                        DocYrl.FDocSignData = docSign[0];
                                                }
                                                if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                                                    isReadonly = true;
                                            }

                                            System.Windows.Forms.UserControl retControl = null;
                                            // The first open UCApp5Tab4 is activated as it is; a
                                            // new one, with the row's FORM_TYPE (default 1), is
                                            // created only when none is open.
                                            foreach (UserControl uc in _MainWindow.TabUserControls)
                                            {
                                                if (uc is UCApp5Tab4)
                                                {
                                                    retControl = uc;
                                                    break;
                                                }
                                            }
                                            if (retControl == null)
                                            {
                                                    int FORM_TYPE = 1;
                                                    if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                                                        FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);

                                                    retControl = new UCApp5Tab4(_MainWindow, isReadonly, TableAppNum.Table4, ParentID, PerDate, FORM_TYPE);
                                                _MainWindow.LinkControl(retControl);
                                            }
                                            _MainWindow.ActivateControl(retControl);

                                        } break;
                                        case 7236:
                                        {
                                                bool isReadonly = false;

                                            if (DocYrl != null)
                                            {
                                                if (DocYrl.FDocSignData == null)
                                                {
                                                    DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
                                                    if (docSign != null && docSign.Rows.Count != 0)
                                                        DocYrl.FDocSignData = docSign[0];
                                                }
                                                if (DocYrl.FDocState != DocState.Normal && DocYrl.FDocState != DocState.LogicalBlock)
                                                    isReadonly = true;
                                            }

                                            System.Windows.Forms.UserControl retControl2 = null;
                                            foreach (UserControl uc in _MainWindow.TabUserControls)
                                            {
                                                if (uc is UCApp5Tab4)
                                                {
                                                    retControl2 = uc as UserControl;
                                                    break;
                                                }
                                            }

                                            if (retControl2 == null)
                                            {
                                                    int FORM_TYPE = 1;
                                                    if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
                                                        FORM_TYPE = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);

                                                    retControl2 = new UCApp5Tab4(_MainWindow, isReadonly, TableAppNum.Table5, ParentID, PerDate, FORM_TYPE);
                                                _MainWindow.LinkControl(retControl2);
                                            }
                                            _MainWindow.ActivateControl(retControl2);
                                        } break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Rethrows the base exception, so a wrapped DocOperationException
                                // is shown by the catch below.
                                throw ex.GetBaseException();
                            }
                        }
                        catch (DocOperationException docEx)
                        {
                            MsgBox.Show(docEx.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            if (formWait != null)
                                mW.HideWait(formWait);
                        }
                    }
                }
            }
        }

        //Експорт в ПДФ файл
        private void exportPDF_Execute(ToolBase tool)
        {
            // Exports every child card of the active package to PDF. All cards are opened locked,
            // printed in one call, then closed and disposed in finally; the success message
            // appears only when the export returned true.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.SST_SignAndSend, true)) return;

            #region Получение переменной пачки
            UltraGridRow yrlRow = null;
            if (ugDocTree.ActiveCell != null)
            {
                // A child row's parent, or the package row itself.
                yrlRow = ugDocTree.ActiveCell.Row.ParentRow == null ? ugDocTree.ActiveCell.Row : ugDocTree.ActiveCell.Row.ParentRow;
            }
            else if (ugDocTree.ActiveRow != null)
            {
                yrlRow = ugDocTree.ActiveRow.ParentRow == null ? ugDocTree.ActiveRow : ugDocTree.ActiveRow.ParentRow;

            }

            if (yrlRow == null)
                return;
            #endregion

            #region Колекция карточек пачки
            List<long> yrlCards = new List<long>();
            // Child rows with a non-null CARDCODE are taken; a DBNull placeholder is skipped.
            foreach (UltraGridRow pckRow in yrlRow.ChildBands[0].Rows)
            {
                if (pckRow.Cells["CARDCODE"].Value != null && pckRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(pckRow.Cells["CARDCODE"].Value);
                    yrlCards.Add(cardCode);
                }
            }
            #endregion

            if (yrlCards.Count > 0)
            {
                #region Загрузка формат документов
                IReps rep = ObjHelper.GetReps;
                List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
                bool result = true;

                try
                {
                    foreach (long card in yrlCards)
                        docs.Add(rep.OpenDocument(card, true));
                #endregion

                    #region Экспорт в PDF
                    using (DocPrint prDoc = new DocPrint()) //'экспорт
                    {
                            result = prDoc.PrintDocumentsToPdf(docs, SubSystems.TELDANEX_DOC);
                    }
                }
                finally
                {
                    #region освобождение документов
                        // Documents opened before a failure are still closed and disposed.
                        foreach (ZDocumentImplData doc in docs)
                        {
                            rep.CloseDocument(doc.FCardCode);
                            doc.Dispose();
                        }
                    #endregion
                    }
                #endregion

                #region Вывод сообщения об удачной загрузке
                    if (result)
                    {
                        MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                #endregion
                }
            }

        #region Сохранение
        /// <summary>
        /// Writes the package's exported XML file into a chosen folder, either plain with an
        /// adjusted name or, when isCrypted, signed, packed and wrapped in an encrypted mail block
        /// for a selected HTTP address.
        /// </summary>
        private void save(bool isCrypted)
        {
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

            string path = string.Empty;
            long short_cut_code = 0;
            bool isErr = false;
            UltraGridRow yrlRow = null;
            string yrlCode = string.Empty;
            KeyChkResult attrCheckCode = KeyChkResult.Ok;

            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            GetCurrYrlCardCode(ref short_cut_code, ref yrlRow);
            if (yrlRow != null)
            {
                yrlCode = (yrlRow.Cells["CHARCODE"].Value).ToString();
                attrCheckCode = protect.CanProcessDocDate(Client.Globals.CurrentFirm, yrlCode, PerDate, (int)PerType, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.COR_DOC, Client.Globals.InteropMode == PrgInteropMode.AsioInterop);
                if (attrCheckCode == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.AsioInterop && !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.DOC_FLOW_GUI))
                {
                    attrCheckCode = KeyChkResult.NoPassDKFeature;
                }
                // Only the plain export treats a -8 result as Ok.
                if (!isCrypted && (int)attrCheckCode == -8)
                    attrCheckCode = KeyChkResult.Ok;
            }

            if (short_cut_code > 0 && attrCheckCode == KeyChkResult.Ok)
            {
                if (isErr)
                {
                    if (MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }

                FolderBrowserDialog dir = new FolderBrowserDialog();
                dir.Description = Properties.MonthPers.SelectDir;
                if (dir.ShowDialog() == DialogResult.OK)
                {
                    path = dir.SelectedPath;
                    dir.Dispose();
                    #region Экспорт
                    object formWait = null;
                    try
                    {
                        formWait = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingExportDBF);
                        (formWait as UserControl).Refresh();

                        // Обновляем в таблице арм
                        ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(short_cut_code);

                        // An empty or null export ends the method without a message.
                        List<ZDocExpItem> xZDI = DocOperations.ExportToXml(short_cut_code);
                        if (xZDI == null || xZDI.Count == 0 || xZDI[0] == null) return;
                        if (isCrypted)
                        {
                            // Crypted path: the file is placed in the signing registry and given
                            // every signature; each failing step below returns silently.
                            DOCSIGNDataTable r = ObjHelper.GetReps.SetDocumentToSigningReestr(short_cut_code, xZDI[0].FileBody, xZDI[0].FileName);
                            DOCSIGNRow r1 = r.Count > 0 ? r[0] : null;
                            if (r1 == null)
                                return;
                            if (!DocSigner.CreateInstance(r1, ZFormPartSubSys.None, SubSystems.COR_DOC).MakeSpecialDocAllSign(true, true, true, SubSystems.COR_DOC))
                                return;

                            // подписанная xml 
                            byte[] signedBody = null;
                            // packDoc
                            byte[] packedBody;
                            // The signed XML is packed with LZMA.
                            ZvitInterface.UniCrypt.ZipPacker.PackXmlLZMA(r1.SIGNFILE, out packedBody);

                            SignInfo si;
                            SignInfo[] signTypeList = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.None);
                            // The last entry of the sign queue selects the stamp certificate.
                            if (signTypeList != null && signTypeList.Length > 0) si = signTypeList[signTypeList.Length - 1];
                            else return;

                            CERTIFDataTable sDtc = DocSigner.GetOrgCertBySignInfo(si, true, 
                                CertAppointment.StampSign);
                            if (sDtc == null || sDtc.Rows.Count == 0)
                            {
                                MsgBox.Show(ZvitShared.Resource.MailResource.ErrNoStampKeys,
                                    Client.Globals.PrgName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                return;
                            }

                            CERTIFRow signCert = sDtc[0];
                            // Key info comes from the stored key for the certificate serial or,
                            // failing that, from a certificate selection dialog.
                            DocSigner.CertSKeyInfo skeyInfo = DocSigner.GetCertKeyInfoBySignInfo(si.SignState, signCert.SERIAL);
                            if (skeyInfo == null)
                            {
                                FormSelectCert fsc = new FormSelectCert(si, sDtc);
                                if (fsc.ShowDialog() == DialogResult.OK)
                                {
                                    skeyInfo = fsc.CertSKeyInfo;
                                }
                            }
                            if (skeyInfo == null) return;

                            byte[] rcvCert = null;
                            ADDRBOOKRow addrRow = null;
                            // addrRow starts null, so the address dialog always runs; a
                            // non-negative part from the sign row narrows the address list.
                            if (addrRow == null)
                            {
                                // выбор субсистемы для кастомного отображения 
                                int snd = ObjHelper.GetReps.GetPartByDocSign(Convert.ToInt64(r1.CODE));
                                if (snd >= 0) addrRow = FormSelAddr.ShowSelAddr(MailAddrType.HTTP, snd, false);
                                else addrRow = FormSelAddr.ShowSelAddr(MailAddrType.HTTP);
                            }
                            if (addrRow == null) return;

                            string rcvCertInfo;
                            // The recipient certificate must be found and its data non-empty.
                            CERTIFRow rcvCertificate = Mailer.GetSertByAddr(MailAddrType.HTTP, addrRow, out rcvCertInfo, ZFormPartSubSys.Erase);
                            if (rcvCertificate == null) return;

                            rcvCert = rcvCertificate.CERTDATA;
                            if (rcvCert == null || rcvCert.Length == 0) return;

                            string packFileName = r1.FILENAME;
                            // Sender and recipient EDRPOU are both the current firm's; the sender
                            // address field carries the recipient certificate info.
                            MailHeader header = new MailHeader(false, Client.Globals.InteropMode == PrgInteropMode.AsioInterop, (int)MailHeader.IndexId.PersonLocalHost);
                            header.Add(MailHeader.HeaderKeys.MessageContent, packFileName); // имя упакованного файла
                            header.Add(MailHeader.HeaderKeys.SenderEDRPOU, Client.Globals.CurrentFirmEDRPOU); // ЕДРПОУ отправителя
                            header.Add(MailHeader.HeaderKeys.RecipientEDRPOU, Client.Globals.CurrentFirmEDRPOU); // ЕДРПОУ получателя
                            header.Add(MailHeader.HeaderKeys.SenderNameRec, Client.Globals.CurrentFirmName); // название отправителя
                            header.Add(MailHeader.HeaderKeys.SenderFullAddress, rcvCertInfo);
                            header.Add(MailHeader.HeaderKeys.SenderMailDate, DateTime.Now.ToString("yyyyMMddHHmmss")); // дата отправки

                            if (header.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.CryptedMessageFile)))
                                header.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.CryptedMessageFile));

                            // The packed body is encrypted for the recipient certificate and
                            // signed with the stamp key; a null block stops the export.
                            signedBody = MailMsgBlock.MakeBlock(Client.Globals.UserID, header, packedBody, rcvCert, signCert.CERTDATA, skeyInfo.SKeyBuffer, skeyInfo.SKeyPwd);
                            if (signedBody == null) return;

                            xZDI[0].FileBody = signedBody;
                        }
                        else
                        {
                            // Plain path: for names longer than 40 characters, character 38 is
                            // replaced with '0'. Example: a 45-character name keeps its length
                            // with only that position changed.
                            StringBuilder sb = new StringBuilder(xZDI[0].FileName);
                            if (sb.Length > 40)
                                sb[38] = '0';
                            xZDI[0].FileName = sb.ToString();
                        }
                        // An upper-case .PFZ in the name is written as lower-case .pfz.
                        System.IO.File.WriteAllBytes(System.IO.Path.Combine(path, xZDI[0].FileName.Replace(".PFZ", ".pfz")), xZDI[0].FileBody);
                    }
                    catch (Exception ex)
                    {
                        // Any exception is shown as an export error and the success message is
                        // skipped.
                        MsgBox.Show(Properties.MonthPers.ExportError + Environment.NewLine + Environment.NewLine + ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        if (formWait != null)
                            Client.Globals.MainWindow.HideWait(formWait);
                    }

                    #endregion

                    MsgBox.Show(Properties.MonthPers.ExportOk, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                if (attrCheckCode != KeyChkResult.Ok)
                {
                    MsgBox.Show(attrCheckCode == KeyChkResult.PassIsNotValid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Доп функции
        /// <summary>
        /// Every period in this control is monthly.
        /// </summary>
        private EPeriodType PerType
        {
            get { return EPeriodType.Month; }
        }

        /// <summary>
        /// December 1 of the selected year; SelectedItem is cast to int, so a combo with nothing
        /// selected throws here.
        /// </summary>
        private DateTime PerDate
        {
            get { return new DateTime((int)tsComboYear.SelectedItem, 12, 1); }
        }

        /// <summary>
        /// Отдає строку і код для заповнення ярлика
        /// </summary>
        /// <param name="short_cut_code">код ярлыка</param>
        /// <param name="ugrMain">строка гріда</param>
        private void GetCurrYrlCardCode(ref long short_cut_code, ref UltraGridRow ugrMain)
        {
            // Returns the package row and its CARDCODE for the active cell or row: the row itself
            // at top level, else its parent. Both arguments stay unchanged when nothing is active.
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
        /// <summary>
        /// Same selection rule as GetCurrYrlCardCode, returning only the code; 0 when nothing is
        /// active. Package rows always hold a number because RefreshGrid stores 0 for a null
        /// CARDCODE.
        /// </summary>
        private long CurrYrlCardCode
        {
            get
            {
                long retVal = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.ParentRow == null)
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// The active row's own card; 0 for a placeholder child or when nothing is active.
        /// </summary>
        private long CurrCardCode
        {
            get
            {
                long retVal = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != null &&
                        ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != null &&
                        ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// FORMCODE of the active row, package or child.
        /// </summary>
        private long CurrFormCode
        {
            get
            {
                long retVal = 0;
                if (ugDocTree.ActiveCell != null)
                {
                    retVal = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    retVal = Convert.ToInt64(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                return retVal;
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards.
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

        /// <summary>
        /// Заполняет список названиями кнопок
        /// </summary>
        private void FillListAccessDisabledButton()
        {
            // Builds the names of buttons denied by access: edit-related ones without edit access,
            // sign, send and export ones without export access, plus del and print from their own
            // settings.
            List<string> Ret = new List<string>();

            if (!AccEditDocument)
                Ret.AddRange(new string[] { "add", "edit", "copy", "import", "save", "check_doc", "importXMLPCKZVBZDI" });
     
            if (!AccExport)
                Ret.AddRange(new string[] { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });

            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX_DOC_APPENDIX_5, SettingsType.SST_DelDocument, false))
                    Ret.Add("del");

            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX_DOC_APPENDIX_5, SettingsType.SST_ExportAndPrint, false))
                    Ret.Add("print");

            // The list replaces AccListDisabledBotton only when non-empty; with full access the
            // field stays null.
            if (Ret.Count > 0)
            {
                if (AccListDisabledBotton == null)
                    AccListDisabledBotton = new List<string>();
                AccListDisabledBotton = Ret;
            }
        }
        /// <summary>
        /// Делает кнопки неактивными по списку
        /// </summary>
        void AccessDisabledButtonTool()
        {
            // Only buttons currently enabled are touched, and each is both disabled and hidden.
            if (_MainWindow == null || AccListDisabledBotton == null) 
                return; //если списки не заполнены - выход

            ButtonTool tll = null;
            foreach (string n in AccListDisabledBotton)
            {
                tll = _MainWindow.GetButtonToolByName(n);
                if (tll != null && tll.SharedProps.Enabled)
                {
                    tll.SharedProps.Enabled = false;
                    tll.SharedProps.Visible = false;
                }
            }
        }
        /// <summary>
        /// Добавляет названия выключенных кнопок к действующему списку документа
        /// </summary>
        /// <param name="Doc"></param>
        void DocAddDisabledMenuItemsList(ref ZDocumentImplData Doc)
        {
            // Example: an existing disabled list [copy, del] and the access list [del, print]
            // become [copy, del, print]; a null or empty list just receives the access list.
            // InVisibleMenuItemsList gets the same merge.
            if (AccListDisabledBotton == null) return; //если списки кнопок пусты - выход

            if (Doc.DisabledMenuItemsList == null)
            {
                Doc.DisabledMenuItemsList = new List<string>();
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.DisabledMenuItemsList.Count == 0)
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            else
                foreach (string n in AccListDisabledBotton)
                {
                    if (Doc.DisabledMenuItemsList.IndexOf(n) < 0) //добавляем только недобавленные
                    {
                        Doc.DisabledMenuItemsList.Add(n);
                    }
                }

            if (Doc.InVisibleMenuItemsList == null)
            {
                Doc.InVisibleMenuItemsList = new List<string>();
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else if (Doc.InVisibleMenuItemsList.Count == 0)
                Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
            else
                foreach (string n in AccListDisabledBotton)
                {
                    if (Doc.InVisibleMenuItemsList.IndexOf(n) < 0) //добавляем только недобавленные
                    {
                        Doc.InVisibleMenuItemsList.Add(n);
                    }
                }

        }

        /// <summary>
        /// Top-band rows that are collapsed, as semicolon-joined CARDCODE values such as "15;27".
        /// </summary>
        private string CollapseRows
        {
            get //получить список свернутых записей
            {
                StringBuilder ret = new StringBuilder();
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (!row.Expanded)
                    {
                        ret.Append(((ret.Length > 0) ? ";" : string.Empty) + (row.Cells["CARDCODE"].Value).ToString());
                    }
                }
                return ret.ToString();
            }
        }

        /// <summary>
        /// Метод свертывает список в зависимости от значений в collapseCards (там свернутые карточки)
        /// </summary>
        private void refreshCollapsed()
        {
            // An empty collapseCards leaves expansion as the grid set it; otherwise each package
            // is collapsed if listed and expanded if not.
            if (collapseCards.Count < 1) return;
            foreach (UltraGridRow row in ugDocTree.Rows)
            {
                // The unboxing cast needs a long value, which the CARDCODE column type gives.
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

        private void ugDocTree_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            // Adds the collapsed package's code once.
            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) < 0)
            {
                collapseCards.Add((long)e.Row.Cells["CARDCODE"].Value);
            }
        }

        private void ugDocTree_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // Ignored during a rebuild; otherwise the code is dropped so the package reopens
            // expanded next time.
            if (RefreshGrd) return;
            if (collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) >= 0)
            {
                collapseCards.Remove((long)e.Row.Cells["CARDCODE"].Value);
            }
        }

        /// <summary>
        /// Проверяем, надо ли делать разрешение для по редактированию кода формы (может он уже и не актуальный и можно изменить по выбору пользователя)
        /// </summary>
        /// <param name="formcode">код формы</param>
        /// <returns>возможно ли редактирование</returns>
        private bool CheckActualForm(int formcode)
        {
            // A formcode of 0 is taken from the active row. The form passes when it is actual at
            // PerDate or at Date01_2016; otherwise a message is shown and false returned.
            if (formcode == 0)
            {
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
                        formcode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                else if (ugDocTree.ActiveRow != null)
                {
                    if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
                        formcode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
            }
            if (!ContibutionFunc.IsActualContribution(formcode, PerDate) && !ContibutionFunc.IsActualContribution(formcode, ZMonthPersValidate.Date01_2016))
            {
                MsgBox.Show(Properties.MonthPers.DontUseOldForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion
        #region Конвертація формы в накладну
        /// <summary>
        /// Converts the active package through TELDANEXFunc.ConvertTELDANEXFormToNakl with a fixed
        /// form-code map chosen by period; runs only when Client.Globals.InZvit is true.
        /// </summary>
        private void crtNaklFormFromTELDANEX_Execute(ToolBase tool)
        {
            if (!Client.Globals.InZvit) return;
            Dictionary<long, long> cardCodeTELDANEXCols = new Dictionary<long, long>();
            // From Date12_2013 the newer source codes are mapped, otherwise the older ones; the
            // target codes are the same in both maps.
            if (PerDate >= ZMonthPersValidate.Date12_2013)
            {
                cardCodeTELDANEXCols.Add(9939, 9180);
                cardCodeTELDANEXCols.Add(9940, 9181);
                cardCodeTELDANEXCols.Add(9941, 9184);
                cardCodeTELDANEXCols.Add(9943, 9185);
                cardCodeTELDANEXCols.Add(9944, 9186);
            }
            else
            {
                cardCodeTELDANEXCols.Add(8925, 9180);
                cardCodeTELDANEXCols.Add(8922, 9181);
                cardCodeTELDANEXCols.Add(8923, 9184);
                cardCodeTELDANEXCols.Add(8924, 9185);
                cardCodeTELDANEXCols.Add(8926, 9186);
            }

            Dictionary<long, long> retNakldCodes = new Dictionary<long, long>();
            long cardCodeTELDANEX = 0;
            UltraGridRow yrlRow = null;
            GetCurrYrlCardCode(ref cardCodeTELDANEX, ref yrlRow);
            if (cardCodeTELDANEX > 0)
            {
                // The package's own FORMCODE is passed along.
                long yearTypeTELDANEXFormCode = Convert.ToInt64(yrlRow.Cells["FORMCODE"].Value);
                TELDANEXFunc.ConvertTELDANEXFormToNakl(cardCodeTELDANEXCols, retNakldCodes, cardCodeTELDANEX, yearTypeTELDANEXFormCode, PerDate, PerType);
            }
        }
        #endregion
        #region LOG
        /// <summary>
        /// Записывает событие в лог
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum)
        {
            // Card-based overload: the fields are read from the card inside the three-argument
            // method.
            AddLogEvent(CARDCODE, logEnum, null);
        }

        /// <summary>
        /// Записывает событие в лог
        /// </summary>
        private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
        {
            // Delete events pass fields captured before deletion; -1 is passed as the card code,
            // which the three-argument method does not read for the delete event.
            AddLogEvent(-1, logEnum, dic);
        }

        /// <summary>
        /// Записывает событие в лог
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
        {
            // Every event but delete reloads the fields from the card, replacing any dic passed
            // in.
            if (logEnum != LogEnum.logEventDeleteDocAppendix5)
                dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, "PERDATE", "PERTYPE", "DOCNAME", "FORM");
            // An empty document name is replaced by the fixed appendix title before the log line
            // is built. DOCNAME is only read from a non-empty dictionary.
            if (dic.Count > 0 && Convert.ToString(dic["DOCNAME"]) == string.Empty)
            {
                dic.Remove("DOCNAME");
                dic.Add("DOCNAME", "Додаток 5 Звіт про суми нарахованого доходу застрахованих осіб та суми нарахованого єдиного внеску");
            }

            // An empty dictionary writes nothing; otherwise the line is the period name, the
            // form's char code and the document name.
            if (dic.Count > 0)
            {
                DateTime PERDATE = Convert.ToDateTime(dic["PERDATE"]);
                int FORMCODE = Convert.ToInt32(dic["FORM"]);
                int PERTYPE = Convert.ToInt32(dic["PERTYPE"]);
                string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(FORMCODE);
                string DOCNAME = Convert.ToString(dic["DOCNAME"]);
                Client.Globals.CurrentEvent(logEnum, PeriodInfo.GetPeriodAnsiName(PERDATE, (EPeriodType)PERTYPE, true) + " " + CHARCODE + " " + DOCNAME);
            }
        }
        #endregion
        #endregion
    }
}
