/*
 * Builds the document-editing control around a document data object. The constructor works in a
 * fixed order: it takes the visual document, prepares the help panel and the script menu, and
 * adjusts 1DF tables before it creates any E-Form editor. It then settles read-only status,
 * computes zoom, configures and shows the viewer, and only after that allows scripts and starts
 * change tracing. The two field-change handlers keep the flag-status fields tied together: the
 * changing handler clears every flag field, and the changed handler maps the edited field's group
 * to a DocFlags value, guarded by a re-entry counter. Script menu items are built from the
 * script's method list and dispatched by item name in one click handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using ZvitShared.Client;
using MELVILIA.Document;
using MELVILIA.Report.Control;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using System.Linq;
using MELVILIA.Document.Data;
using System.IO;
using EvreTix.Adm.Cert;

namespace EvreTix
{
    public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, EvreTix.Doc.IUCDocEdit
    {
        /// <summary>
        /// Chains to this() before the body runs, so whatever that constructor sets up is in place
        /// here. A positive width drives the zoom calculation; zero or less falls back to the main
        /// window width. The parameter editParams may be null, and each use below checks for that.
        /// </summary>
        public UCDocEdit(ZvitInterface.ZDocumentImplData doc_data, int width, bool focus, DocEditParams editParams, SubSystems subSystem) : this()
        {
            FDocData = doc_data;
            _EditParams = editParams;
            _SubSystem = subSystem;
            // Most of the code below casts visualDoc to Document, so it relies on the instance
            // returned here being a Document.
            visualDoc = FDocData.GetDocumentInstance();
            // Only a document that is not blocked registers its resource ID with the client
            // lifetime manager.
            if (!doc_data.IsBlocked)
            {
                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(FDocData.DocResourceID);
            }

            string helpFileName = CurrHelpFileName;
            // The help file is written from the buffer only when it is not already on disk, so an
            // existing file is kept as it is. With no buffer and no file, the check that follows
            // hides the panel.
            if (FDocData.HelpFileBuff != null && !File.Exists(helpFileName))
            {
                File.WriteAllBytes(helpFileName, FDocData.HelpFileBuff);
            }
            if (!File.Exists(helpFileName))
            {
                this.panelHelp.Visible = false;
                // The Tag records the panel state, which is stored beside Visible.
                this.panelHelp.Tag = PanelHelpState.invisible;
            }
            else 
            {
                // The CHM link list is read from the file first. The panel is then made visible
                // and immediately collapsed through HideHelpPanel, so help is available but starts
                // hidden.
                HelpDocLinks = MELVILIA.Report.Control.CHMStorageProvider.GetStrgChmLinks(helpFileName);
                this.panelHelp.Visible = true;
                this.HideHelpPanel();
                this.providerHelp.HelpNamespace = helpFileName;
            }

            // This must run before the JSON export items are appended, because
            // InitScriptFunctionColl clears the drop-down when the document has a script and would
            // remove them.
            InitScriptFunctionColl();

            // Добавление кнопок экспорта документов в JSON файлы
            if (FDocData.FTmpl.FTmplData.CHARCODE.StartsWith("C11001"))
            {
                // Both export items share Script_Function_Click, which recognises them by Name.
                // That handler checks for a script first, so these exports act only when the
                // document has one.
                ToolStripMenuItem clearFilterBtn = new ToolStripMenuItem("Експорт даних у JSON для електронних ЛН");
                clearFilterBtn.Name = "ExpToJSON";
                clearFilterBtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                clearFilterBtn.Click += new System.EventHandler(this.Script_Function_Click);
                this.tSDropDownBtScriptProgramList.DropDownItems.Add(clearFilterBtn);

                // The paper variant passes true to ExpC1100101ToJSON, and the electronic variant
                // passes false.
                ToolStripMenuItem clearFilterBtn2 = new ToolStripMenuItem("Експорт даних у JSON для паперових ЛН");
                clearFilterBtn2.Name = "ExpToJSONPaper";
                clearFilterBtn2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                clearFilterBtn2.Click += new System.EventHandler(this.Script_Function_Click);
                this.tSDropDownBtScriptProgramList.DropDownItems.Add(clearFilterBtn2);
            }

            (visualDoc as Document).GlobalVar = doc_data.GlobalVar;
            // When GlobalVar is null, the mode is not recorded. Otherwise an existing
            // INTEGRATIONMODE entry is overwritten and a missing one is added, so there is never a
            // second Add for the key.
            if((visualDoc as Document).GlobalVar != null)
            {
                if((visualDoc as Document).GlobalVar.ContainsKey("INTEGRATIONMODE"))
                    (visualDoc as Document).GlobalVar["INTEGRATIONMODE"] = Client.Globals.MainWindow.Interop1C.Available;
                else
                    (visualDoc as Document).GlobalVar.Add("INTEGRATIONMODE", Client.Globals.MainWindow.Interop1C.Available); 
            }

            #region Работа с E-Form obj
            if (IsEFormCharcode)
            {
                if (Is1DFCharcode)
                {
                    // 1DF forms keep table TAB1 in a prepared shape before the E-Form is built
                    // from it.
                    IDocumentTable table = visualDoc.GetTable("TAB1");
                    // On a first open the script's NewDocument runs, the last row is dropped if
                    // there is more than one, and RECNO is renumbered from 1. For example, three
                    // rows become two, numbered 1 and 2. A single row is never removed.
                    if (IsFirstTimeOpen)
                    {
                        (visualDoc as Document).Script.NewDocument();
                        if (table.GetRowCount() > 1)
                            visualDoc.GetTable("TAB1").RemoveRow(table.GetRowCount() - 1);

                        PropertyInfo pfRecNo = table.GetPropertyByName("RECNO");
                        if (pfRecNo != null)
                        {
                            int numOrd = 0;
                            for (int i = 0, iEnd = table.GetRowCount(); i < iEnd; i++)
                            {
                                numOrd++;
                                table.GetRow(i).SetValue(pfRecNo, numOrd);
                            }
                        }
                    }
                    else
                    {
                        // On a later open only a lone row with an empty RECNO is touched, and it
                        // gets 1.
                        if (table.GetRowCount() == 1)
                        {
                            PropertyInfo pfRecNo = table.GetPropertyByName("RECNO");
                            if (pfRecNo != null && table.GetRow(0).GetValue(pfRecNo) == null)
                                table.GetRow(0).SetValue(pfRecNo, 1);
                        }
                    }
                }

                // Created after the table preparation, so the E-Form sees the adjusted rows.
                CreateEFormInstance();
            }
            #endregion

            // #40160 Если заявка белого списка в состоянии отправлен, то её нельзя редакировать
            if (CertReqFunction.IsCertReqForm(FDocData.FormCode) && !CertReqDocEditParams.IsMemoValNull(visualDoc)
                && FDocData.FDocSendStt == DocSendStt.Send_OK)
            {
                // Setting FDocData.ReadOnly here skips the state-based block below, and the final
                // check at the end of the constructor makes the control read-only.
                FDocData.ReadOnly = true;
            }

            // Because && binds tighter than ||, this condition reads as (state is neither New nor
            // Copy) or (send status is Error). Such documents become read-only with AskBeforeSave
            // off. In ZvitCorp mode the single exception is an unsent Nakl form, which stays
            // editable.
            if (!FDocData.ReadOnly)
            {
                // Отчетные формы не для редактирования
                if (FDocData.FDocState != DocState.New && FDocData.FDocState != DocState.Copy ||
                    FDocData.FDocSendStt == DocSendStt.Error)
                {
                    if(Client.Globals.InteropMode == PrgInteropMode.ZvitCorp)
                    {
                        if (NaklFunction.IsNaklForm(FDocData.FormCode) && FDocData.FDocSendStt == DocSendStt.NotSend)
                            this.ReadOnly = false;
                        else
                        {
                            this.ReadOnly = true;
                            this.FDocData.AskBeforeSave = false;
                        }
                    }
                    else
                    {
                        this.ReadOnly = true;
                        this.FDocData.AskBeforeSave = false;
                    }
                }
            }

            // Вычисление масштабирования
            int FWidth = width > 0 ? width - 80 : Client.Globals.MainWindow.MainWindowWidth - 80;
            // The fit zoom is the usable width divided by resolution times the default page width,
            // rounded to two places. For example, width 1000 gives 920; with resolution 1 and page
            // width 800 that is 1.15. Any result below 0.7 is replaced by 1, so narrow windows
            // show the page unscaled.
            formZoom = Math.Round((decimal)FWidth / ((decimal)Client.Globals.GrpContextRes * (decimal)visualDoc.Report.DefPageSize.Width), 2);
            if (formZoom < (decimal)0.7) formZoom = (decimal)1;

            decimal docZoom = (decimal)1;
            // The zoom key's text after removing "Zoom" is parsed as a percentage, so a key of
            // Zoom150 gives 1.5. A key whose remainder is not a number makes decimal.Parse throw.
            docZoom = decimal.Parse(DocZoomKey.Replace("Zoom", ""))/100;

            ultraToolbarsManager.ToolClick +=ultraToolbarsManager_ToolClick;

            _DocHasFlagStatusList = false;
            // Flag-status lists apply only to form part 0, when there are no edit params or they
            // enable the flags. The charcode must also have a list and be neither an NBU2GNAU nor
            // a DMSU document. _DocHasFlagStatusList becomes true only for a non-empty list, and
            // both field handlers return early without it.
            if (FDocData.FTmpl.FormPart == 0)
            {
                if (editParams == null || editParams.EnableStanFlags)
                {
                    if (RepManagerObject.HasFlagsStatusList(FDocData.FTmpl.FTmplData.CHARCODE))
                    {
                        if (!RepManagerObject.IsNBU2GNAUDoc(FDocData.FTmpl.FTmplData.CHARCODE)
                                && !RepManagerObject.IsDMSUDoc(FDocData.FTmpl.FTmplData.CHARCODE))
                        {
                            visualDoc.Report.FlagsConstItems = GetDocFlagStatusList();
                            _DocHasFlagStatusList = (visualDoc.Report.FlagsConstItems != null) &&
                                                    (visualDoc.Report.FlagsConstItems.Length != 0);
                        }
                    }
                }
            }

            // Form parts 0, 1, 24 and 29 get the hide_repks attribute set to the string "True".
            if (FDocData.FTmpl.FormPart == 0 || FDocData.FTmpl.FormPart == 1
                    || FDocData.FTmpl.FormPart == 24
                    || FDocData.FTmpl.FormPart == 29)
            {
                visualDoc.SetAttribute("hide_repks", true.ToString());
            }

            // Отображение кода QR
            ZvitShared.Mechanics.PrintingBase.SetDocInfoQR(Client.Globals.Ctx, this.Doc, visualDoc);

            // Fill signers
            ZvitShared.Mechanics.PrintingBase.FillSigners(Client.Globals.Ctx, false, this.Doc, new MethodInvoker(this.RebuildReport), false);

            // The viewer receives the document only after the QR code and signers have been
            // applied to it.
            viewVisualDocument.VisualDocument = visualDoc;
            RefreshStatusStamps();

            // Подписка на событие PostDocField
            if (FDocData.FTmpl.FormPart == 0)
            {
                // Only form part 0 gets both field handlers. Certificate-request forms of other
                // parts get only the Changed handler, and all other forms get neither.
                viewVisualDocument.DocFieldChanged +=
                    new EventHandler(viewVisualDocument_DocFieldChanged);
                viewVisualDocument.DocFieldChanging +=
                    new EventHandler(viewVisualDocument_DocFieldChanging);

                // The control sum is replaced by CtrlSum only when one already exists and
                // FlagsToVDPageFlags returns true.
                if (FDocData.FCtrlSum != null && FlagsToVDPageFlags())
                {
                    FDocData.FCtrlSum = (decimal)CtrlSum;
                }
            }
            else
            {
                if (CertReqFunction.IsCertReqForm(FDocData.FTmpl.FTmplData.CHARCODE))
                {
                    viewVisualDocument.DocFieldChanged +=
                    new EventHandler(viewVisualDocument_DocFieldChanged);
                }
            }

            // Подписка на событие ViewCellClick
            viewVisualDocument.ViewCellClick +=
                new EventHandler<ViewCellClickEventArgs>(ViewCellClickHandler);

            // Convert.ToInt32 turns a missing attribute into 0 and throws on text that is not a
            // number.
            viewVisualDocument.UmDigit = Convert.ToInt32((visualDoc as Document).GetAttribute("um_digit"));
            // An empty NullFormatedValue leaves the viewer's own value in place, while
            // AllNullFormatedValue is always copied.
            if (!string.IsNullOrEmpty(FDocData.FTmpl.NullFormatedValue))
            {
                viewVisualDocument.NullFormatedValue = FDocData.FTmpl.NullFormatedValue;
            }

            viewVisualDocument.AllNullFormatedValue = FDocData.FTmpl.AllNullFormatedValue;
            viewVisualDocument.UserShortCurrencyFormat = Client.Globals.UseShortCurrency;

            // Final zoom is the key factor times the fit factor; for example, 1.5 × 1.15 = 1.725.
            Zoom = docZoom * formZoom;
            // Отображение документа
            viewVisualDocument.ViewReport(focus);
            // Scripts are allowed, and change tracing starts, only after ViewReport has shown the
            // document.
            if ((visualDoc as Document).Script != null)
            {
                (visualDoc as Document).Script.isScriptAllow = true;
            }

            (visualDoc as Document).StartTraceChanges();
            // The callback is registered after tracing starts.
            SetCallBackChanged(new MELVILIA.Report.Control.ReportOperationEnabledEventHandler(ReportSelectedCellChanged));

            // EForm
            if (IsEFormMode)
            {
                // The page count is read after the report has been shown.
                eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;
            }

            // Документ целиком на печать ?
            if (FDocData.FTmpl.FormPart == 6)
            {
                viewVisualDocument.PrintDocRek = Client.Globals.PrintDocRek;
            }

            // Negative values are allowed unless the template disables them.
            viewVisualDocument.AllowNegativeValue = !FDocData.FTmpl.DisableNegativeValues;

            // Checks the zoom toolbar button that matches the key used for the zoom factor.
            if (ultraToolbarsManager.Visible)
            {
                Infragistics.Win.UltraWinToolbars.StateButtonTool t =
                    (ultraToolbarsManager.Tools[DocZoomKey] as Infragistics.Win.UltraWinToolbars.StateButtonTool);
                if (t != null)
                    t.Checked = true;
            }

            #region CheckForSignImages
            // Hides signature and stamp images and records them by sign state.
            CheckForSignImages();
            #endregion

            #region Проверка полей таблиц справочника, которые не должны отображаться, если эклектронный документ
            // In ZvitCorp mode the reference codes to hide are chosen by the template's GRPCODE.
            // The list is created when missing and then only appended to, so earlier entries stay.
            if (Client.Globals.InteropMode == PrgInteropMode.ZvitCorp)
            {
                if (viewVisualDocument.DontShowSprList == null)
                {
                    viewVisualDocument.DontShowSprList = new List<string>();
                }

                // The first matching branch wins. Codes J12041, J12042, F12041 and F12042
                // deliberately add nothing, while every code not listed adds "47" and "7".
                if (FDocData.FTmpl != null && (FDocData.FTmpl.FTmplData.GRPCODE == "S04012" || FDocData.FTmpl.FTmplData.GRPCODE == "PD0102"))
                {
                    viewVisualDocument.DontShowSprList.AddRange(new string[] { "47" }); // для сервисного сбора
                }
                else if (FDocData.FTmpl != null && (FDocData.FTmpl.FTmplData.GRPCODE == "J12010" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J12012" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J12110" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J12112" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J02064" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J02065" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J02082" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "J02084" ||
                                                   // #48071
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "F02064" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "F02065" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "F02082" ||
                                                   FDocData.FTmpl.FTmplData.GRPCODE == "F02084"
                                                    ))
                {
                    viewVisualDocument.DontShowSprList.AddRange(new string[] { "250", "7" }); // декларации по исполнительскому сбору
                }
                else if (FDocData.FTmpl != null && NaklFunction.IsExciseForm(FDocData.FormCode))
                {
                    // !!!Показывать подписанта просил не трогать вообще, из-за этого не пояывлялась отметка об отправке. По правилам минюста не можем переназначать, а при открытии - можем.
                    viewVisualDocument.DontShowSprList.AddRange(new string[] { "7" }); // для акцизных, не показывать подписанта
                }
                //#50678
                else if (FDocData.FTmpl != null && FDocData.FTmpl.FTmplData.GRPCODE == "J12041") //#50678_1
                    ;
                else if (FDocData.FTmpl.FTmplData.GRPCODE == "J12042" || //#50678_2
                            FDocData.FTmpl.FTmplData.GRPCODE == "F12041" || //#50678_3
                            FDocData.FTmpl.FTmplData.GRPCODE == "F12042")   //#50678_4
                    ;
                else
                {
                    viewVisualDocument.DontShowSprList.AddRange(new string[] { "47", "7" }); // для остальных
                }
            }
            #endregion 

            #region WarnMsg
            // All warnings are joined one per line into a single message box rather than one box
            // each.
            if (visualDoc.WarningList != null && visualDoc.WarningList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ErorrInfo item in visualDoc.WarningList)
                {
                    sb.AppendLine(item.errorMessage);
                }

                MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion
            #region InfoMsg
            // Info messages are shown the same way, with the information icon.
            if (visualDoc.InfoList != null && visualDoc.InfoList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ErorrInfo item in visualDoc.InfoList)
                {
                    sb.AppendLine(item.errorMessage);
                }

                MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
            // These flags are computed after the read-only decision, so that decision does not use
            // them.
            _IsPacketForm = ObjHelper.GetReps.CheckIsDPAPacketForm(FDocData.FormCode, PacketFormType.DeclarationAndOtherSignedByOther);
            _IsNaklForm = NaklFunction.IsNaklForm(FDocData.FormCode);
            // Created here for later use by the control.
            packDropDwnBtn = new PacketDropDownBtn();
            // _IsNaklForm is set only here; the read-only decision above checks the form code
            // directly for the corporate-mode exception.
            EnableNativeAutoInc(false);

            // The open event is logged before the edit-params callbacks run.
            LogEvent(LogEnum.Open);
            // Post-init and access-settings callbacks may change the document, so the report is
            // rebuilt afterwards to show their effect.
            if (_EditParams != null)
            {
                _EditParams.OnPostInitDocument(this, new EventArgs());
                _EditParams.OnLoadAccessSettings(this, new AccessSettingsEventArgs());
                viewVisualDocument.RebuildReport();
            }

            bool cantSave = false;
            // Nakl forms with edit params get a silent access check for electronic-document
            // editing, and a refusal makes the control read-only.
            if (FDocData != null && _EditParams != null && _IsNaklForm)
            {
                AccessSettingsEventArgs arg = new AccessSettingsEventArgs() { SettingsType = ZvitInterface.Adm.SettingsType.EDocumentEdit, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, arg);
                cantSave = !arg.CanAccess;
            }

            if (cantSave) ReadOnly = true;
            // Document info is filled after edit params may have set read-only and before the
            // final read-only enforcement below.
            FillDocInfo();

            // Enforced last, so the certificate-request rule and any earlier FDocData flag win
            // over every decision above.
            if (FDocData.ReadOnly)
            {
                ReadOnly = true;
                FDocData.AskBeforeSave = false;
            } 
        }

        /// <summary>
        /// The handler unsubscribes itself first, so it runs once even if the handle is recreated.
        /// The user data folder must be set in CreationProperties before EnsureCoreWebView2Async
        /// initialises the control. Any failure is swallowed, leaving the help web view
        /// uninitialised.
        /// </summary>
        private async void UCDocEdit_HandleCreated(object sender, EventArgs e)
        {
            HandleCreated -= UCDocEdit_HandleCreated;
            try
            {
                string userFolder = DataFolders.AppData;
                webView2Help.CreationProperties = new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties { UserDataFolder = userFolder };
                await webView2Help.EnsureCoreWebView2Async(null);
            }
            catch { }
        }

        /// <summary>
        /// Обработчик на изменение значения поля документа
        /// </summary>
        /// <param name="sender">Объект источник события</param>
        /// <param name="e">Аргумент события</param>
        void viewVisualDocument_DocFieldChanged(object sender, EventArgs e)
        {
            // Edit params are notified of every change before the flag logic, even when the
            // document has no flag list.
            DocFieldChangedEventArgs evarg = e as DocFieldChangedEventArgs;
            if (evarg == null)
            {
                return;
            }
            if(EditParams != null)
            {
                EditParams.OnPostDocValueChanged(this, evarg);
            }
            if (!_DocHasFlagStatusList)
                return;

            // Finds the first group, by outer index, whose names match the field
            // case-insensitively; a field in no group ends here.
            int flagsStatusIndex = -1;

            for (int i = 0; i < GetDocFlagStatusList().Length; i++)
            {
                if (flagsStatusIndex != -1)
                    break;
                foreach (string item in GetDocFlagStatusList()[i])
                {
                    if (string.Compare(item, evarg.DocFieldName, true) == 0)
                    {
                        flagsStatusIndex = i;
                        break;
                    }
                }
            }

            if (flagsStatusIndex == -1)
            {
                return;
            }

            // A call that arrives while FlagsToVisualDoc is still running from an outer call
            // returns here, so the flag update does not recurse.
            if (_StatusComboChgLock != 0)
            {
                return;
            }

            try
            {
                _StatusComboChgLock++;

                ZvitInterface.DocFlags flags = 0;
                // Group indexes 0 to 4 map to the five flags; for example, a field in group 2
                // gives Confirmed. Any higher index leaves flags at 0, which is still passed on.
                switch (flagsStatusIndex)
                {
                    case 0:
                        flags = ZvitInterface.DocFlags.EditableDoc;
                        break;
                    case 1:
                        flags = ZvitInterface.DocFlags.Assembly;
                        break;
                    case 2:
                        flags = ZvitInterface.DocFlags.Confirmed;
                        break;
                    case 3:
                        flags = ZvitInterface.DocFlags.Agregate;
                        break;
                    case 4:
                        flags = ZvitInterface.DocFlags.StatisticGood;
                        break;
                }

                FlagsToVisualDoc(flags);
            }
            finally
            {
                // Decremented in finally, so an exception inside FlagsToVisualDoc does not leave
                // the handler locked.
                _StatusComboChgLock--;
            }
        }

        /// <summary>
        /// Обработчик события на изменение поля документа
        /// </summary>
        /// <param name="sender">Объект источник событий</param>
        /// <param name="e">Аргумент события</param>
        void viewVisualDocument_DocFieldChanging(object sender, EventArgs e)
        {
            DocFieldChangingEventArgs evarg =  e as DocFieldChangingEventArgs;
            if (evarg == null)
            {
                return;
            }

            // Nakl forms use only the date rule below and never reach the flag logic. A null new
            // value is let through.
            if (NaklFunction.IsNaklForm(FDocData.FormCode))
            {
                if (evarg.DocFieldVal == null)
                    return;
                // With && binding tighter than ||, this matches field N11 on a PN form or field
                // N15 on a D2 form.
                if (evarg.DocFieldName == "N11" && NaklFunction.IsPNForm(FDocData.FormCode) ||
                    evarg.DocFieldName == "N15" && NaklFunction.IsD2Form(FDocData.FormCode))
                {
                    DateTime docDate = Convert.ToDateTime(evarg.DocFieldVal);
                    // A date on or after Date01012015 is refused on the older blanks. Forms 11530,
                    // 11518, 11531 and 11519, and forms accepted by IsHigherThen7NaklForm, are
                    // exempt. A value that cannot be converted to a date makes Convert.ToDateTime
                    // throw.
                    if (FDocData.FormCode != 11530L && FDocData.FormCode != 11518L && FDocData.FormCode != 11531L &&
                        FDocData.FormCode != 11519L && !NaklFunction.IsHigherThen7NaklForm(FDocData.FormCode) && 
                        docDate >= NaklFunction.Date01012015)
                    {
                        MsgBox.Show("Для даного застарілого бланку документа значення\nдати виписки не повинно перевищувати 31.12.2014", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Setting CanceleChange tells the viewer to reject the edit after the
                        // warning.
                        evarg.CanceleChange = true;
                    }
                }
                return;
            }

            if (!_DocHasFlagStatusList)
                return;

            string[][] flagsStatusString = GetDocFlagStatusList();

            bool isFlagsStudName = false;

            for (int i = 0; i < flagsStatusString.Length; i++)
            {
                if (isFlagsStudName) break;
                foreach (string item in flagsStatusString[i])
                {
                    if (string.Compare(evarg.DocFieldName, item, true) == 0)
                    {
                        isFlagsStudName = true;
                        break;
                    }
                }
            }

            // Fields outside every flag group are left alone.
            if (!isFlagsStudName)
                return;

            // Clears every field named in any group, the edited one included; a name with no
            // matching property is skipped.
            for (int i = 0; i < flagsStatusString.Length; i++)
            {
                foreach (string item in flagsStatusString[i])
                {
                    PropertyInfo pfd = visualDoc.GetPropertyInfoByName(item);
                    if (pfd != null)
                        visualDoc.SetValue(pfd, null);
                }
            }
        }

        #region CheckForSignImages()
        /// <summary>
        /// Runs only when the template has images. For each image cell whose name, with the
        /// extension removed and uppercased, contains a marker, it stops drawing, stores the cell's
        /// original IsSign flag and the cell under a sign state, and then sets IsSign. A file name
        /// without an extension is skipped. The marker checks run in order and the first match
        /// wins. A second cell with the same marker makes Dictionary.Add throw.
        /// </summary>
        private void CheckForSignImages()
        {
            if (!FDocData.FTmpl.HasImages) return;

            foreach (ReportRow row in this.VisualDoc.Report.Rows)
            {
                foreach (ReportCell cell in row.Cells)
                {
                    if (cell is ReportImageCell)
                    {
                        ReportImageCell imgCell = cell as ReportImageCell;
                        string ext = System.IO.Path.GetExtension(imgCell.FileName);
                        if (!string.IsNullOrEmpty(ext))
                        {
                            string fn = imgCell.FileName.Replace(ext, "").ToUpper();
                            if (fn.Contains("IMGBUHSIGN"))
                            {
                                if (signImageList == null)
                                    signImageList = new Dictionary<DocSignState, object[]>();

                                imgCell.CanDraw = false;
                                signImageList.Add(DocSignState.BuhgalterSigned, new object[] { imgCell.IsSign, imgCell });
                                imgCell.IsSign = true;
                            }
                            else if (fn.Contains("IMGDIRSIGN"))
                            {
                                if (signImageList == null)
                                    signImageList = new Dictionary<DocSignState, object[]>();

                                imgCell.CanDraw = false;
                                signImageList.Add(DocSignState.DirectorSigned, new object[] { imgCell.IsSign, imgCell });
                                imgCell.IsSign = true;
                            }
                            else if (fn.Contains("IMGPREDSTAMP"))
                            {
                                if (signImageList == null)
                                    signImageList = new Dictionary<DocSignState, object[]>();

                                imgCell.CanDraw = false;
                                signImageList.Add(DocSignState.FullSigned, new object[] { imgCell.IsSign, imgCell });
                                imgCell.IsSign = true;
                            }
                        }
                    }
                }
            }
        } 
        #endregion
        #region CreateEFormInstance() - Создание экземпляра формы для работы с E-Form obj
        /// <summary>
        /// The first true form flag, in this order, picks the E-Form factory, and any other E-Form
        /// charcode falls back to the DCZ editor. The chosen control fills pDoc and covers the
        /// viewer, which is hidden and switched to view mode. IsEFormMode is set so the script
        /// handler skips its current-cell requirement.
        /// </summary>
        private void CreateEFormInstance()
        {
            if(Is1DFCharcode)
                eForm = EvreTix.Doc.UCEForm1DFDocEdit.CreateEForm(FDocData);
            else if (IsMonthPers5)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCSPGrid.CreateEForm(FDocData);
            else if (IsMonthPers6)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid.CreateEForm(FDocData);
            else if (IsMonthPers7)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniOtherGrid.CreateEForm(FDocData);
            else if (IsMonthPers8)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCBsvGrid.CreateEForm(FDocData);
            else if (IsMonthPers9)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniSovbesGrid.CreateEForm(FDocData);
            else if (IsMonthPers10)
                eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniSoldierGrid.CreateEForm(FDocData);
            else if (IsContribution5)
                eForm = TELDANEX.Contribution.UGrids.UCSPGrid.CreateEForm(FDocData);
            else if (IsContribution6)
                eForm = TELDANEX.Contribution.UGrids.UCIndaniGrid.CreateEForm(FDocData);
            else if (IsContribution7)
                eForm = TELDANEX.Contribution.UGrids.UCBSVGrid.CreateEForm(FDocData);
            else if (IsContribution8)
                eForm = TELDANEX.Contribution.UGrids.UCIndaniSovbesGrid.CreateEForm(FDocData);
            else if (IsContribution9)
                eForm = TELDANEX.Contribution.UGrids.UCIndaniSoldierGrid.CreateEForm(FDocData);
            else if (IsAppendix8Tab1)
                eForm = TELDANEX.Contribution.Appendix8.UGrids.UCTab1.CreateEForm(FDocData);
            else if (IsEsv1DfDod1)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod1EForm.CreateEForm(FDocData);
            else if (IsEsv1DfDod2)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod2EForm.CreateEForm(FDocData);
            else if (IsEsv1DfDod3)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod3EForm.CreateEForm(FDocData);
            else if (IsEsv1DfDod4)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod4EForm.CreateEForm(FDocData);
            else if (IsEsv1DfDod5)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod5EForm.CreateEForm(FDocData);
            else if (IsEsv1DfDod6)
                eForm = EvreTix.Esv1Df.EForms.UCEsv1DfDod6EForm.CreateEForm(FDocData);
            else
                eForm = EvreTix.Doc.UCEFormDCZDocEdit.CreateEForm(FDocData);
            UserControl ctrlEDoc = eForm as UserControl;
            ctrlEDoc.Dock = DockStyle.Fill;
            ctrlEDoc.Parent = pDoc;
            viewVisualDocument.Visible = false;
            ctrlEDoc.BringToFront();
            IsEFormMode = true;

            // если первый раз создался объект, то загружаем данные
            if (IsFirstTimeOpen && Is1DFCharcode)
            {
                ((ctrlEDoc as EvreTix.Doc.UCEForm1DFDocEdit)).StoreFizData();
            }
            viewVisualDocument.ViewMode = true;
        }
        #endregion    

        #region Работа со скриптами
        /// <summary>
        /// With no script, the menu is left as it is. An empty method list disables the button.
        /// Outside Zvit, event-style method names are left off the menu, matched case-insensitively
        /// through ToUpper. Each item shows the method's display text and is named key + "_SCRIPT"
        /// so the click handler can recover the key.
        /// </summary>
        protected void InitScriptFunctionColl()
        {
            if ((visualDoc as Document).Script == null)
            {
                return;
            }

            tSDropDownBtScriptProgramList.DropDownItems.Clear();

            if ((visualDoc as Document).Script.ScriptMethodList.Count == 0)
            {
                tSDropDownBtScriptProgramList.Enabled = false;
                return;
            }

            List<string> skipFuncName = new List<string>();
            if (!Client.Globals.InZvit)
            {
                skipFuncName.AddRange(new string[] { "CREATE", "OPEN", "MODIFY", "TABLE",
                    "AFTER_SPR", "BEFORE_SPR", "SAVE", "CHECK", "CONSOLIDATE"});
            }
            skipFuncName.Sort();
            foreach (string key in (visualDoc as Document).Script.ScriptMethodList.Keys)
            {
                if (!skipFuncName.Contains(key.ToUpper()))
                {
                    ToolStripMenuItem t = new ToolStripMenuItem((visualDoc as Document).Script.ScriptMethodList[key]);
                    t.Name = key + "_SCRIPT";
                    t.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    t.Click += new EventHandler(this.Script_Function_Click);
                    this.tSDropDownBtScriptProgramList.DropDownItems.Add(t);
                }
            }
        }

        /// <summary>
        /// Export items are matched by name before the current-cell check. A script function needs
        /// a current cell unless an E-Form is shown. Edits are posted first so the script sees
        /// them. CHECK_SCRIPT runs CheckDocument instead of the script function; since CHECK is
        /// dropped from the menu outside Zvit, that item exists only inside it. Other items run the
        /// function whose name is left after removing "_SCRIPT", and then the document is
        /// refreshed.
        /// </summary>
        void Script_Function_Click(object sender, EventArgs e)
        {
            if ((visualDoc as Document).Script == null)
            {
                return;
            }
            
            ToolStripMenuItem ctrlIni = (ToolStripMenuItem)sender;
            if (ctrlIni != null)
            {
                if (ctrlIni.Name == "ExpToJSON")
                {
                    // С электронными данными
                    ExpC1100101ToJSON(false);
                    return;
                }
                else if (ctrlIni.Name == "ExpToJSONPaper")
                {
                    // Без электронных данных
                    ExpC1100101ToJSON(true);
                    return;
                }

                CellInfo ci = viewVisualDocument.CurrentCellInfo();
                if (!ci.HasValue && !IsEFormMode)
                    return;
                PostDocumentData();
                if (ctrlIni.Name == "CHECK_SCRIPT")
                {
                    CheckDocument(true);
                }
                else
                {
                    ((visualDoc as Document).Script as MELVILIA.Document.Script.VBDocumentScript).RunFunction(ctrlIni.Name.Replace("_SCRIPT",""), ci);
                    RefreshDocument();
                }
            }
        }
        #endregion
    }
}
