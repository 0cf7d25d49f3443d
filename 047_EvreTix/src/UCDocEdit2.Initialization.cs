/*
 * Builds an editor control for one report document and prepares it for display. The parameterless
 * constructor sets up the designer components and the zoom track-bar mouse handlers. The main
 * constructor chains through it, then narrows the document's disabled menu items and EnableOp
 * flags, prepares the help file, script globals and e-form state, decides read-only mode, computes
 * the starting zoom, hooks the view's events and shows the report. It then shows script and
 * document messages, fires the edit-parameter callbacks, applies template access checks and looks
 * up related government queries. Most steps read or change the shared FDocData and visualDoc
 * objects, so visualDoc must be taken from FDocData before any table, script or attribute call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitShared.Helpers;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, IDisposable, ITabPropsDocEditAdapter, ICustomToolCaption,
        ITabUserClose, ITabUserPopUp {
        #region Переменные

        /// <summary>
        /// Доступные варианты действий с текущей формой. (дополняется в разных обработчиках, допустим здесь в промежуточной версии так!)
        /// </summary>
        private string _PossibleActions = String.Empty;

        /// <summary>
        /// Строки со справочника DOCSIGN, список по возможности динамически обновлять.
        /// </summary>
        private List<ZvitData.RepDS.DOCSIGNRow> _Dod1SignRows = new List<ZvitData.RepDS.DOCSIGNRow>();

        /// <summary>
        /// Page-fit zoom factor; the main constructor sets it to the value computed for formZoom,
        /// and it stays 1 until then.
        /// </summary>
        private decimal ZOOM_KOEF = 1.0M;
        #endregion

        #region Размеры полей и флаги редактируемого отчета

        private bool IsHideZoom = true;
        /// <summary>
        /// Ratio of the usable control width to the printed page width, rounded to two places; the
        /// main constructor replaces any value below 0.7 with 1.
        /// </summary>
        protected decimal formZoom = 1M;
        /// <summary>
        /// The text after the "Zoom" prefix is parsed as a percent to give the default zoom, so
        /// "Zoom90" yields 0.9; a key without a number after the prefix would make Decimal.Parse
        /// throw.
        /// </summary>
        protected string DocZoomKey = "Zoom90";

        private int stepWidth = 1;
        private int PreVScroll = -1;
        private int PreHScroll = -1;

        #endregion

        private bool _NeedCheckPartner = true;
        private List<string> _SearchFields = new List<string>();
        /// <summary>
        /// Built with four null arguments and 2; its FormCode is filled only at the end of the main
        /// constructor, when the six-character group code passes the RRO signer check.
        /// </summary>
        private EvreTix.RTFDoc.PDRstUtils.DocInfo _DocInfo = new EvreTix.RTFDoc.PDRstUtils.DocInfo(null, null, null, null, 2);
        private bool prefind = true;

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCDocEdit2() {
            // Marks construction as in progress before the designer components are created; the
            // main constructor clears the flag only near its end, just before the packet-form
            // check.
            _Construct = true;
            InitializeComponent();

            viewVisualDocument.BorderStyle = BorderStyle.None;
            ultraLabelDocState.Text = string.Empty;
            // Starts without a flag status list; the main constructor recomputes this from the
            // template.
            _DocHasFlagStatusList = false;
            ultraTBZoom.MouseDown += ultraTBZoom_MouseDown;
            ultraTBZoom.MouseUp += ultraTBZoom_MouseUp;
        }

        /// <summary>
        /// Convenience overload that passes no page margin and isUCVAT false to the full
        /// constructor.
        /// </summary>
        public UCDocEdit2(ZDocumentImplData doc_data, int width, bool focus, EvreTix.Doc.DocEditParams editParams, UCDocMain2 docMain, SubSystems subSystem, DocOpenMode openMode) : this(doc_data, width, focus, editParams, docMain, null, subSystem, openMode, false) {
        }

        public UCDocEdit2(ZDocumentImplData doc_data, int width, bool focus, EvreTix.Doc.DocEditParams editParams, UCDocMain2 docMain,
            Padding? pageMargin, SubSystems subSystem, DocOpenMode openMode, bool isUCVAT = false) : this() {
            // Chains to this() first, so the designer controls used below already exist when the
            // document data is applied.
            _isUCVAT = isUCVAT;
            _DocMain = docMain;
            _EditParams = editParams;
            FDocData = doc_data;
            _SubSystem = subSystem;
            _OpenMode = openMode;

            // Runs after _SubSystem is taken from the argument, so for any template whose CHARCODE
            // starts with MOZ066 the override wins over the passed subsystem.
            if (doc_data.FTmpl.FTmplData.CHARCODE.StartsWith("MOZ066")) {
                //нет явного кода подсистемы в коде документа МОЗ066
                _SubSystem = SubSystems.MOZManagment;
            }
            // The as-cast gives null when the document instance is not a VisualDocument; the steps
            // below use visualDoc without a null test, so the data must supply one.
            visualDoc = FDocData.GetDocumentInstance() as VisualDocument;
            //Проверяем если документ не заблокирован, то читаем из базы
            if (!doc_data.IsBlocked && ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization) {
                // The resource is registered with the client lifetime manager only for an
                // unblocked document and only in the network realization.
                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(FDocData.DocResourceID);
            }

            #region «Пакет документов» доступен для Многофункционального документа и «РАСЧЕТ страховых взносов на обязательное государственное социальное страхование на случай травматизма на производстве и профессиональных заболеваний» (ЕСППЗЗТ...)
            // GRPCODE is checked for null first because reading a null typed-dataset column
            // throws.
            if (!FDocData.FTmpl.FTmplData.IsGRPCODENull() && FDocData.FTmpl.FTmplData.GRPCODE == "PD0101") {
                // Every block that adds to DisabledMenuItemsList creates the list first when it is
                // null, because the data may arrive without one.
                if (FDocData.DisabledMenuItemsList == null)
                    FDocData.DisabledMenuItemsList = new List<string>();
                FDocData.DisabledMenuItemsList.Add("sign_reestr");
                FDocData.DisabledMenuItemsList.Add("set_sign_reestr");
                FDocData.DisabledMenuItemsList.Add("save_crypt_doc");
                FDocData.DisabledMenuItemsList.Add("send");
                FDocData.DisabledMenuItemsList.Add("SendToPdr");
                // Clears only the listed bits with AND-NOT and leaves the other permitted
                // operations as they were; for example, EnableOp holding Sign and Print keeps only
                // Print.
                FDocData.EnableOp &= ~(EnableOperations.PacketDocFlow | EnableOperations.Sign | EnableOperations.Crypt
                         | EnableOperations.SimpleSend | EnableOperations.SendFlow);
            }
            #endregion


            #region «Рассчитать дату начала страхового случая» доступен только для документов с кодом «С11002».
            // The inverse of the test above: a null GRPCODE also disables the item, so only
            // templates whose group code is exactly C11002 keep it.
            if (FDocData.FTmpl.FTmplData.IsGRPCODENull() || FDocData.FTmpl.FTmplData.GRPCODE != "C11002") {
                if (FDocData.DisabledMenuItemsList == null)
                    FDocData.DisabledMenuItemsList = new List<string>();
                FDocData.DisabledMenuItemsList.Add("Fill_C1100201_Date_Group");
            }
            #endregion




            #region «Пакет документов» должен быть недоступен для типовых форм с вкладкой «Данные»
            // Each name is added only if absent, so the list holds each of these entries once even
            // when earlier code already disabled some; the template part value 56 is compared as
            // it stands.
            if (this.Doc != null
                && FDocData.FTmpl.FormPart == 56) {
                if (FDocData.DisabledMenuItemsList == null)
                    FDocData.DisabledMenuItemsList = new List<string>();

                if (!FDocData.DisabledMenuItemsList.Contains("add")) {
                    FDocData.DisabledMenuItemsList.Add("add");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("addpernew")) {
                    FDocData.DisabledMenuItemsList.Add("addpernew");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("addifrs")) {
                    FDocData.DisabledMenuItemsList.Add("addifrs");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("addPachkaDoc")) {
                    FDocData.DisabledMenuItemsList.Add("addPachkaDoc");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("addNewDoc")) {
                    FDocData.DisabledMenuItemsList.Add("addNewDoc");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("edit")) {
                    FDocData.DisabledMenuItemsList.Add("edit");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("del")) {
                    FDocData.DisabledMenuItemsList.Add("del");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("copy")) {
                    FDocData.DisabledMenuItemsList.Add("copy");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("move")) {
                    FDocData.DisabledMenuItemsList.Add("move");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("save_crypt_doc")) {
                    FDocData.DisabledMenuItemsList.Add("save_crypt_doc");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("add_xbrl")) {
                    FDocData.DisabledMenuItemsList.Add("add_xbrl");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("sign_xbrl")) {
                    FDocData.DisabledMenuItemsList.Add("sign_xbrl");
                }
                if (!FDocData.DisabledMenuItemsList.Contains("filter_on")) {
                    FDocData.DisabledMenuItemsList.Add("filter_on");
                }

            }
            #endregion

            IsHideZoomMode = true;
            IsHideZoom = true;

            string helpPath = CurrHelpFileName;
            // When the data carries help bytes and nothing exists at the help path, the bytes are
            // written there first, so the existence test below finds the file.
            if (FDocData.HelpFileBuff != null && !File.Exists(helpPath))		// File expected but doesn't exist.
            {
                byte[] bytes = FDocData.HelpFileBuff;
                File.WriteAllBytes(helpPath, bytes);
            }
            #region CHM - главы из CHM обязательно должны быть в XML шаблона. Начало.
            // Without a help file the panel is hidden and tagged invisible; otherwise the CHM
            // chapter links are read, the panel is made visible and then collapsed by
            // HideHelpPanel, and the help provider is pointed at the file.
            if (!File.Exists(helpPath)) {
                panelHelp.Visible = false;
                panelHelp.Tag = PanelHelpState.invisible;
            }
            else {
                HelpDocLinks = CHMStorageProvider.GetStrgChmLinks(helpPath);
                panelHelp.Visible = true;
                HideHelpPanel();
                providerHelp.HelpNamespace = helpPath;
            }

            #endregion

            InitScriptFunctionColl();

            // The document uses the data's GlobalVar collection; INTEGRATIONMODE is overwritten
            // when present and added otherwise, which avoids the exception Add raises on an
            // existing key.
            visualDoc.GlobalVar = doc_data.GlobalVar;

            if (visualDoc.GlobalVar != null) {
                if (visualDoc.GlobalVar.ContainsKey("INTEGRATIONMODE"))
                    visualDoc.GlobalVar["INTEGRATIONMODE"] = Client.Globals.MainWindow.Interop1C.Available;
                else
                    visualDoc.GlobalVar.Add("INTEGRATIONMODE", Client.Globals.MainWindow.Interop1C.Available);
            }
            #region Проверка е-формы и попытка её перевести в форму для бухгалтеров. начало

            // E-form preparation is skipped entirely when the document is opened only for viewing.
            if (IsEFormCharcode && _OpenMode != DocOpenMode.View) {
                if (Is1DFCharcode || IsEsv1DfDod4) {
                    IDocumentTable indocTTable = visualDoc.GetTable("TAB1");
                    // On first open, only plain 1-DF runs the NewDocument script and then drops
                    // the last row when more than one exists; for example, three rows become two.
                    if (IsFirstTimeOpen) {
                        //В 1-ДФ есть проблема с авто-добавлением строки в ТАБЛИЦЕ. Т.к. для него нужно прогонять скрипт. Не знаю, как можно прогнать его так, чтобы он не пискнул. ID=83289.
                        if (!IsEsv1DfDod4) {
                            visualDoc.Script.NewDocument();
                            if (indocTTable.GetRowCount() > 1)
                                visualDoc.GetTable("TAB1").RemoveRow(indocTTable.GetRowCount() - 1);
                        }

                        // Заполним номер записи
                        MELVILIA.Document.MetaInfo.PropertyInfo recnoProp = indocTTable.GetPropertyByName("RECNO");
                        if (recnoProp != null) {
                            int RECNO = 0;

                            // The row count is read once, and rows are numbered from 1 in table
                            // order, so two rows get RECNO 1 and 2 whatever they held before.
                            for (int nRow = 0, nRowCount = indocTTable.GetRowCount(); nRow < nRowCount; nRow++) {
                                RECNO += 1;
                                indocTTable.GetRow(nRow).SetValue(recnoProp, RECNO);
                            }
                        }
                    }
                    else {
                        // On a later open, only a table with exactly one row is touched, and its
                        // RECNO is set to 1 only when it is still empty.
                        if (indocTTable.GetRowCount() == 1) {
                            MELVILIA.Document.MetaInfo.PropertyInfo recnoProp = indocTTable.GetPropertyByName("RECNO");
                            if (recnoProp != null && indocTTable.GetRow(0).GetValue(recnoProp) == null)
                                indocTTable.GetRow(0).SetValue(recnoProp, 1);
                        }
                    }
                }
                // Runs for every editable e-form, after the table rows above are prepared, whether
                // or not it is a 1-DF variant.
                CreateEFormInstance();
            }

            #endregion End
            #region Устанавливаем и проверяем режимы доступности

            // Missing Edit access forces the data to read-only, which then sends control into the
            // first branch below.
            if (!IsActionAccess("Edit"))
                FDocData.ReadOnly = true;

            if (FDocData.ReadOnly) {
                this.ReadOnly = true;
                // The full read-only path also sets disableAllOperation, which the other two
                // read-only paths below leave untouched.
                this.disableAllOperation = true;				// запретить ВСЕ операции (даже "подсчитать")
                FDocData.AskBeforeSave = false;					// спрашивать о сохранении перед закрытием НЕ надо
            }
            else if (FDocData.FDocState != DocState.Client && FDocData.FDocState != DocState.ClientPacket ||
                    FDocData.FDocSendStt == DocSendStt.FormLocked) {
                // Reached when the state is neither Client nor ClientPacket, or when the send
                // status is FormLocked; && binds tighter than ||, so the lock alone is enough.
                this.ReadOnly = true;							// документ не в состоянии редактирования
                FDocData.AskBeforeSave = false;					// спрашивать о сохранении перед закрытием НЕ надо
            }
            else {
                // Contribution and certificate-request forms are exempt from the demo-mode lock
                // that applies to processed (Ppo) documents.
                bool bForbidPpo = ContibutionFunc.IsContributionForm(FDocData.FCardData.CHARCODE)
                        || CertReqFunction.IsCertReqForm(FDocData.FCardData.CHARCODE);
                if (!bForbidPpo && FDocData.FStatus == DocStatus.Ppo && DocManager.IsSubSysDemoMode((int)FDocData.FCardData.IDORG, FDocData.FormCode)) {	// идёт демо-режим еще одной подсистемы
                    this.ReadOnly = true;
                    FDocData.AskBeforeSave = false;				// спрашивать о сохранении перед закрытием НЕ надо
                }
            }
            if (CertReqFunction.IsCertReqForm(FDocData.FCardData.CHARCODE)
                    && FDocData.FStatus == DocStatus.Ppo) {
                // Applied after the branches above, so a certificate-request form in Ppo status
                // asks before saving even when a branch cleared the flag.
                FDocData.AskBeforeSave = true;						// убрано DocManager.ConsiderClosedDocsOfSpecSubSysAsSaved, => здесь надо явно поставить AskBeforeSave
            }
            #endregion End
            // On first open, the document is loaded through the integration interface except in DB
            // sync mode and for ESV 1-DF forms; an existing e-form is refreshed so it shows the
            // loaded values.
            if (IsFirstTimeOpen && ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.DBSyncMode && !ZvitInterface.Esv1DfFunctions.IsEsv1DfForm(FDocData.FormCode)) {
                Client.Globals.MainWindow.Interop1C.LoadDocument(FDocData);
                if (IsEFormCharcode && eForm != null)
                    eForm.RefreshDocument();
            }

            viewVisualDocument.RightInfo.Hide();

            // Leaves a margin of 80 units; a width of zero or less falls back to the main window
            // width, so a width of 1000 gives 920.
            int iFormWidth = (width > 0 ? width - 80 : Client.Globals.MainWindow.MainWindowWidth - 80);


            #region Задание начальных значений для отображения документа в окне
            if (pageMargin.HasValue) {
                viewVisualDocument.PageMargin = pageMargin.Value;
            }
            // Divides the usable width by resolution times page width; for example, 920 over a
            // product of 1000 gives 0.92, which is kept, while a product of 1400 gives 0.66, which
            // falls below 0.7 and becomes 1.0.
            this.formZoom = Math.Round((decimal)iFormWidth / ((decimal)Client.Globals.GrpContextRes * (decimal)visualDoc.Report.DefPageSize.Width), 2);
            if (this.formZoom < ((decimal)0.7))
                this.formZoom = 1.0M;

            this.ZOOM_KOEF = this.formZoom;

            decimal initZoom = 1.0M;
            // With the default key "Zoom90" the prefix is removed, "90" is parsed and divided by
            // 100, giving 0.9.
            initZoom = Decimal.Parse(this.DocZoomKey.Replace("Zoom", "")) / 100M; // Уровень увеличения по умолчанию
            #endregion

            _DocHasFlagStatusList = false;
            #region Проверяем есть ли состояния.
            // Flag states are loaded only for template part 0, only when edit parameters are
            // absent or allow flags, and never for NBU2GNAU or DMSU documents; the field becomes
            // true only for a non-empty list.
            if (FDocData.FTmpl.FormPart == 0 && (editParams == null || editParams.EnableStanFlags) && this.RepManagerObject.HasFlagsStatusList(FDocData.FTmpl.FTmplData.CHARCODE) &&
                !this.RepManagerObject.IsNBU2GNAUDoc(this.FDocData.FTmpl.FTmplData.CHARCODE) &&
                !this.RepManagerObject.IsDMSUDoc(this.FDocData.FTmpl.FTmplData.CHARCODE)) {
                visualDoc.Report.FlagsConstItems = this.GetDocFlagStatusList();
                _DocHasFlagStatusList = visualDoc.Report.FlagsConstItems != null && visualDoc.Report.FlagsConstItems.Length > 0;
            }
            #endregion
            #region Определяем объект "По одному листу на страницу"
            if (FDocData.FTmpl.FormPart == 0 || FDocData.FTmpl.FormPart == 1 || FDocData.FTmpl.FormPart == 24 || FDocData.FTmpl.FormPart == 29) {
                // Sets the hide_repks attribute to the string "True", which is what bool.ToString
                // returns, for template parts 0, 1, 24 and 29.
                visualDoc.SetAttribute("hide_repks", true.ToString());
            }
            #endregion
            // QR information and signers are filled before the view receives the document;
            // RebuildReport is passed as the callback for the signer step.
            ZvitShared.Mechanics.PrintingBase.SetDocInfoQR(Client.Globals.Ctx, Doc, visualDoc);
            ZvitShared.Mechanics.PrintingBase.FillSigners(Client.Globals.Ctx, false, Doc, new MethodInvoker(RebuildReport), false);

            #region Восстановление окна документа
            viewVisualDocument.VisualDocument = visualDoc;

            RefreshStatusStamps();

            // Template part 0 gets both the changed and changing field handlers plus page flags,
            // certificate-request forms get only the changed handler, and every document gets the
            // general changed handler added after them.
            if (FDocData.FTmpl.FormPart == 0) {
                viewVisualDocument.DocFieldChanged += new EventHandler(viewVisualDocument_DocFieldChanged);
                viewVisualDocument.DocFieldChanging += new EventHandler(viewVisualDocument_DocFieldChanging);
                FlagsToVDPageFlags();
            }
            else if (CertReqFunction.IsCertReqForm(FDocData.FTmpl.FTmplData.CHARCODE)) {
                viewVisualDocument.DocFieldChanged += new EventHandler(viewVisualDocument_DocFieldChanged);
            }
            viewVisualDocument.DocFieldChanged += new EventHandler(viewVisualDocument_DocFieldChangedHandler);
            viewVisualDocument.FocusControl += new FocusControlHandler(viewVisualDocument_FocusControl);
            viewVisualDocument.VisualDocument.BackFieldPaint += DrawFielForeground;
            this.viewVisualDocument.ViewCellClick += new System.EventHandler<MELVILIA.Report.Control.ViewCellClickEventArgs>(this.ViewCellClickHandler);

            #region Устанавливаем уровень детализации цифр

            // The um_digit attribute gives the digit detail level; a missing value converts to 0
            // and a non-numeric one makes the conversion throw.
            viewVisualDocument.UmDigit = Convert.ToInt32(visualDoc.GetAttribute("um_digit"));
            // An empty or null null-format string keeps the view's own setting, while the all-null
            // format is always copied.
            if (!string.IsNullOrEmpty(FDocData.FTmpl.NullFormatedValue)) {
                viewVisualDocument.NullFormatedValue = FDocData.FTmpl.NullFormatedValue;
            }
            viewVisualDocument.AllNullFormatedValue = FDocData.FTmpl.AllNullFormatedValue;
            viewVisualDocument.UserShortCurrencyFormat = Client.Globals.UseShortCurrency;
            #endregion

            // Combines the default and page-fit factors; with 0.9 and 0.92 the zoom becomes 0.828.
            Zoom = initZoom * formZoom;

            //Треба зробити перевірку на кількість сторінок в документі. На устройствах с устаревшими процессорами поторможка при запуске.
            if (IsEFormCharcode && viewVisualDocument.Report.PrintPageCount > 4000) {
                // E-forms with more than 4000 print pages are not rendered here; needViewReport
                // defers that, and the e-form page count below is skipped for them.
                needViewReport = true;
            }
            else {
                viewVisualDocument.ViewReport(focus);
            }
            #endregion

            viewVisualDocument.HighlightColor = _HightlightColor;
            if (_EditParams != null && _EditParams.HightlightingTableName != null) {
                CheckSetHightlightedRow(_EditParams.HightlightingTableLine, _EditParams.HightlightingTableName);
            }

            // Scripts are allowed and change tracking starts only after all the setup writes
            // above, and the selected-cell callback is attached after that.
            if (visualDoc.Script != null)
                visualDoc.Script.isScriptAllow = true;
            visualDoc.StartTraceChanges();
            SetCallBackChanged(new MELVILIA.Report.Control.ReportOperationEnabledEventHandler(ReportSelectedCellChanged));
            if (IsEFormMode && !needViewReport)
                eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;
            // Print requisites are attached only for template part 6 and cleared for every other
            // part.
            if (FDocData.FTmpl.FormPart == 6) {
                viewVisualDocument.PrintDocRek = Client.Globals.PrintDocRek;
            }
            else {
                viewVisualDocument.PrintDocRek = null;
            }

            viewVisualDocument.AllowNegativeValue = !FDocData.FTmpl.DisableNegativeValues;

            #region ЮЗ картинки
            CheckForSignImages();
            // The signer image dictionary is created when missing so the refresh below always has
            // a target to fill.
            if (viewVisualDocument.Report.SignerImages == null)
                viewVisualDocument.Report.SignerImages = new Dictionary<StampKind, List<Image>>();
            ZvitShared.Mechanics.PrintingBase.RefreshDocSignImages(Client.Globals.Ctx, Doc, viewVisualDocument.Report.SignerImages, signImageList);
            #endregion

            #region Комбинированная версия
            // In DB sync mode the identifiers "47" and "7" are appended to the view's hidden list,
            // which is created first when it is null.
            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.DBSyncMode) {
                if (viewVisualDocument.DontShowSprList == null) {
                    viewVisualDocument.DontShowSprList = new List<string>();
                }
                viewVisualDocument.DontShowSprList.AddRange(new string[] { "47", "7" });
            }

            if (!ReadOnly) {
                // Strips send, sign, crypt and print operations only for editable FSS attachment
                // forms that are not the main FSS form.
                if (!IsFSSMainForm && IsFSSDodForm) {
                    FDocData.EnableOp &= ~(EnableOperations.PacketDocFlow | EnableOperations.SendFlow | EnableOperations.Sign | EnableOperations.SendFlow | EnableOperations.Crypt | EnableOperations.Print | EnableOperations.Send);
                }
            }

            #endregion
            #region Комбинированная версия. Конец
            // The four message groups are shown in turn: script info, script warnings, document
            // warnings, then document info. Each group is one box with one message per line and
            // literal \n sequences turned into line breaks, and a null or empty group shows
            // nothing.
            if (this.visualDoc.Script != null && visualDoc.Script.InfoFormatted != null && visualDoc.Script.InfoFormatted.Count > 0) {
                System.Text.StringBuilder messageBoxString = new System.Text.StringBuilder();
                foreach (ErorrInfo error in visualDoc.Script.InfoFormatted) {
                    messageBoxString.AppendLine(error.errorMessage.Replace(@"\n", "\n"));
                }
                MsgBox.Show(messageBoxString.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (this.visualDoc.Script != null && visualDoc.Script.WarningFormatted != null && visualDoc.Script.WarningFormatted.Count > 0) {
                System.Text.StringBuilder messageBoxString = new System.Text.StringBuilder();
                foreach (ErorrInfo error in visualDoc.Script.WarningFormatted) {
                    messageBoxString.AppendLine(error.errorMessage.Replace(@"\n", "\n"));
                }
                MsgBox.Show(messageBoxString.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (visualDoc.WarningList != null && visualDoc.WarningList.Count > 0) {
                System.Text.StringBuilder messageBoxString = new System.Text.StringBuilder();
                foreach (ErorrInfo error in visualDoc.WarningList) {
                    messageBoxString.AppendLine(error.errorMessage.Replace(@"\n", "\n"));
                }
                MsgBox.Show(messageBoxString.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (visualDoc.InfoList != null && visualDoc.InfoList.Count > 0) {
                System.Text.StringBuilder messageBoxString = new System.Text.StringBuilder();
                foreach (ErorrInfo error in visualDoc.InfoList) {
                    messageBoxString.AppendLine(error.errorMessage.Replace(@"\n", "\n"));
                }
                MsgBox.Show(messageBoxString.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion

            // Turns off the native auto-increment before the post-init callbacks run.
            EnableNativeAutoInc(false);

            LogEvent(LogEnum.lgeDocOpen2);   // Порядок вызова - перед PostInitDocument

            // The post-init and access-settings callbacks fire only when edit parameters were
            // supplied.
            if (EditParams != null) {
                EditParams.OnPostInitDocument(this, new EventArgs());
                EditParams.OnLoadAccessSettings(
                    this,  new EvreTix.Doc.AccessSettingsEventArgs());
            }

            bool showNaklMsg = false;

            if (FDocData != null) {
                // For invoice forms, the Nakltable access check runs without showing a message,
                // and a denial turns read-only on below; template read-only is checked by CHARCODE
                // for these forms and by GRPCODE for all others.
                if (NaklFunction.IsNaklForm(FDocData.FormCode)) {
                    if (_EditParams != null) {
                        var args = new EvreTix.Doc.AccessSettingsEventArgs() { SettingsType = ZvitInterface.Adm.SettingsType.Nakltable, ShowMsg = false };
                        _EditParams.OnAccessSettingCheck(this, args);
                        showNaklMsg = !args.CanAccess;
                    }
                    _templateReadOnly = AccessChecksHelper.IsFormReadOnly((FDocData.FTmpl.FTmplData)["CHARCODE"].ToString(), (int)Client.Globals.UserID, true);
                }
                else {
                    _templateReadOnly = AccessChecksHelper.IsFormReadOnly((FDocData.FTmpl.FTmplData)["GRPCODE"].ToString(), (int)Client.Globals.UserID, false);
                }
            }

            if (showNaklMsg)
                ReadOnly = true;
            // Applies to both main and attachment FSS forms whether or not the document is
            // read-only, unlike the editable-only restriction above.
            if (IsFSSMainForm || IsFSSDodForm) 				// ФСС нельзя подписывать, отправлять, закрывать
                FDocData.EnableOp &= ~(EnableOperations.Send | EnableOperations.PacketDocFlow | EnableOperations.SendFlow | EnableOperations.Close | EnableOperations.Sign | EnableOperations.Delete);
            // Demo mode on a processed document strips the widest set of operations, without the
            // contribution and certificate-request exemption used for the read-only decision.
            if (FDocData.FStatus == DocStatus.Ppo && DocManager.IsSubSysDemoMode((int)FDocData.FCardData.IDORG, FDocData.FormCode)) {	// идёт демо-режим подсистемы в отработанном документе
                FDocData.EnableOp &= ~(EnableOperations.Sign | EnableOperations.Send | EnableOperations.SimpleSend | EnableOperations.Crypt | EnableOperations.PacketDocFlow | EnableOperations.SendFlow | EnableOperations.SaveCryptDoc | EnableOperations.Delete | EnableOperations.Copy | EnableOperations.Move | EnableOperations.Edit | EnableOperations.Add | EnableOperations.AddNaklDoc);
            }

            // A failure in either call is ignored so opening continues; _ConsHistory may then be
            // created while _DocHasConsHistory keeps its earlier value.
            try {
                _ConsHistory = new ZvitData.RepDS.CORPFLDCONSHISTDataTable();
                _DocHasConsHistory = ZvitInterface.ObjHelper.GetCorpGalsaRix.CheckDocHasConsHistory(FDocData.FCardCode);

            }
            catch {

            }
            // Only NewAsEdit registers the zoom track bar with the main window, showing it unless
            // in e-form mode; View hides it, and every other mode leaves it as it is.
            if (_OpenMode == DocOpenMode.NewAsEdit) {
                ZvitClientInterface.Client.Globals.MainWindow.SetZoomCtrl(ultraTBZoom);
                ZvitClientInterface.Client.Globals.MainWindow.tbZoomVisible = !IsEFormMode;
            }
            else if (_OpenMode == DocOpenMode.View) {
                ultraTBZoom.Visible = false;
                ZvitClientInterface.Client.Globals.MainWindow.tbZoomVisible = false;
            }
            #region Документы пакетом
            // Construction is marked finished before the packet-form lookup and the packet
            // drop-down button are created.
            this._Construct = false;
            this._IsPacketForm = ZvitInterface.ObjHelper.GetReps.CheckIsDPAPacketForm((long)this.FDocData.FormCode, ZvitInterface.PacketFormType.Secondary);
            packDropDwnBtn = new PacketDropDownBtn();
            #endregion
            #region Проверка является ли запрос родительским/дочерним
            CheckGovQryIsParentOrChild();
            #endregion
            // Counts as changed after the check only while the document has not been sent.
            _NaklDocChangedAfterCheck = FDocData.FDocSendStt == DocSendStt.NotSent;


            // Child documents, those with IDPARENT set, of contribution or ESV 1-DF forms cannot
            // add batch documents, and they also cannot add records except for the Dod4 variant.
            if (FDocData != null && FDocData.FCardData != null
                && !FDocData.FCardData.IsIDPARENTNull()) {
                if (IsContribution || IsEsv1Df) {
                    if (FDocData.DisabledMenuItemsList == null)
                        FDocData.DisabledMenuItemsList = new List<string>();

                    // ТК; подсистеме СВ разрешено создавать ИС
                    if (!IsEsv1DfDod4)
                        FDocData.DisabledMenuItemsList.Add("add");
                    FDocData.DisabledMenuItemsList.Add("addPachkaDoc");
                }
            }

            #region Заполним грпкод для проверки на тип получателя
            // Takes at most six characters, so a shorter code such as "AB1" is used whole rather
            // than making Substring throw.
            int findSymbols = Math.Min(6, FDocData.FCardData.CHARCODE.Length);

            this._GrpCode = FDocData.FCardData.CHARCODE.Substring(0, findSymbols);
            if (this._DocInfo != null && NaklFunction.IsRROGrpSignerCheck(_GrpCode)) {
                this._DocInfo.FormCode = this.FDocData.FormCode;
            }
            #endregion
        }

        /// <summary>
        /// Parent-type query forms look up their children by this card code, and answer forms look
        /// up their parent. A non-empty result sets the flag and takes the first row's CARDCODE, or
        /// 0 when it is null, while no match leaves both fields as they were.
        /// </summary>
        private void CheckGovQryIsParentOrChild() {
            if (NaklFunction.isRequestGovQry(GovQryType.BatchParent, FDocData.FormCode)
                || NaklFunction.isRequestGovQry(GovQryType.ParentAndRecord, FDocData.FormCode)
                || NaklFunction.isRequestGovQry(GovQryType.Parent, FDocData.FormCode)
            ) {
                ZvitData.GovQryDS.GOVQRYDataTable govQryChilds = ZvitInterface.ObjHelper.GetGovQry.GetQrysByParentCardcode(FDocData.FCardCode);
                if (govQryChilds != null && govQryChilds.Count != 0) {
                    _isQryParentOrChild = true;
                    idParentOrChild = govQryChilds[0].IsCARDCODENull() ? 0 : govQryChilds[0].CARDCODE;
                }
            }
            else if (NaklFunction.IsAnswerGovQryMainTypes(FDocData.FormCode)) {
                ZvitData.GovQryDS.GOVQRYDataTable govQryParent = ZvitInterface.ObjHelper.GetGovQry.GetQrysByChildCardcode(FDocData.FCardCode);
                if (govQryParent != null && govQryParent.Count != 0) {
                    _isQryParentOrChild = true;
                    idParentOrChild = govQryParent[0].IsCARDCODENull() ? 0 : govQryParent[0].CARDCODE;
                }
            }
        }
    }
}
