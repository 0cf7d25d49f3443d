/*
 * Runs the document editor's export, send, zoom and attachment actions. The zoom trackbar and the
 * `Zoom` value are kept in step in both directions: `_LockSyncZoom` stops echo updates, and
 * `_ZoomMouseDown` delays applying a zoom until the drag ends. `ExportToDBF` writes transport
 * files into a new numbered folder, driven by the template's ".ext" setup. `send_reestr_Execute`
 * saves the document, checks access, licence and send state, and then sends the register. Disposal
 * unhooks the trackbar from the main window and releases the document's resource. A click on one
 * cell of certain forms writes a base64 attachment to the temp folder and opens it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using MELVILIA.Report.Control;
using MELVILIA.Report;
using MELVILIA.Designer.Control;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using EvreTix.Doc;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitShared.Resource;
using MELVILIA.Document.Data;
using MELVILIA.Common;
using System.Collections.Generic;
using ZvitInterface.Doc;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;
using EvreTix.RTFDoc;
using ZvitDocFlowInterface;
using EvreTix.Doc.DocProps;


namespace EvreTix
{
    /// <summary>
    /// Редактор документа
    /// </summary>
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, EvreTix.Doc.IUCDocEdit, ICustomToolCaption, ITabUserClose,
        EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ZvitClientInterface.IMenuProc, ITabUserPopUp
    {
        #region methods TX ICustomToolCaption
        /// <summary>
        /// Highlights the first report data row whose table row index and template table both
        /// match. It returns before scanning when the named table has no rows.
        /// </summary>
        public void CheckSetHightlightedRow(Int32 lineNm, string tableName)
        {
            Report rep = viewVisualDocument.Report;

            if (viewVisualDocument.VisualDocument.GetTable(tableName).GetRowCount() < 1)
                return;

            foreach (ReportDataRow row in rep.DataRow)
            {
                if (row.TableRowIndex == lineNm && row.RowTemplate.Table == tableName)
                {
                    row.HighlightedInRegularEnvironment = true;
                    // Stops after the first match, so at most one row is highlighted per call.
                    break;
                }
            }
        }

        public void FocusToField(string name, int line)
        {
            // Partial edit mode is started for the field first, and only then is focus moved to
            // that field at the given line.
            StartPartialEditMode(name);
            viewVisualDocument.SetCurrentControlFocus(name, line);
        }
        #endregion

        /// <summary>
        /// сменился в графическом интерфейсе
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ultraTBZoom_ValueChanged(object sender, EventArgs e)
        {
            // `SetStatusPercent` sets this lock while it writes the trackbar value, so a
            // programmatic change returns here without writing `Zoom` back.
            if (_LockSyncZoom)
                return;

            decimal val;
            try
            {
                // Converts the trackbar percent to a zoom value. For example, 150 gives 150 *
                // `ZOOM_KOEF` / 100, which is 1.5 × `ZOOM_KOEF`.
                val = ultraTBZoom.Value * ZOOM_KOEF / 100;
                if (val != Zoom)
                {
                    // While the mouse button is held on the trackbar, only the zoom key and the
                    // percent text follow the drag. `ultraTBZoom_MouseUp` clears the flag and
                    // calls this handler again, so the final value is applied once.
                    if (!_ZoomMouseDown)
                        Zoom = val;

                    DocZoomKey = "Zoom" + ultraTBZoom.Value.ToString();
                    Client.Globals.MainWindow.SetPercentTxt(ultraTBZoom.Value);
                }
            }
            catch { }
        }
        
        /// <summary>
        /// The inverse of the trackbar handler: the zoom value is turned back into a percent,
        /// clamped to the trackbar's MinValue..MaxValue, and shown both on the trackbar and in the
        /// main window's percent text. The lock is held throughout and released in finally, even on
        /// failure.
        /// </summary>
        private void SetStatusPercent(decimal val)
        {
            try
            {
                _LockSyncZoom = true;
                // `Convert.ToInt32` on a decimal rounds to the nearest integer, with ties going to
                // the even number. For example, a zoom of 2 × `ZOOM_KOEF` gives 200 before
                // clamping.
                int curval = Convert.ToInt32(val * 100 / ZOOM_KOEF);
                if (curval > ultraTBZoom.MaxValue)
                    curval = ultraTBZoom.MaxValue;
                if (curval < ultraTBZoom.MinValue)
                    curval = ultraTBZoom.MinValue;
                Client.Globals.MainWindow.SetPercentTxt(curval);
                ultraTBZoom.Value = curval;                
                DocZoomKey = "Zoom" + ultraTBZoom.Value.ToString();
            }
            finally
            {
                _LockSyncZoom = false;
            }
        }

        #region IOperation members

        public bool IsEForm
        {
            get
            {
                return this.IsEFormMode;
            }
        }
        
        public string PossibleActions
        {
            get
            {
                return _PossibleActions;
            }

            set
            {
                _PossibleActions = value;
            }
        }

        /// <summary>
        /// Returns true when any of the given codes equals the template's CHARCODE exactly
        /// (case-sensitive). It returns false for a null array or when no document data is loaded.
        /// </summary>
        private bool IsDocCharCode(params string[] charCodes)
        {
            if (charCodes != null && FDocData != null)
            {
                foreach (string code in charCodes)
                {
                    if (code == FDocData.FTmpl.FTmplData.CHARCODE)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The action list is stored before the context menu is rebuilt from it, and the rebuilt
        /// menu is then attached to every child control.
        /// </summary>
        public void SetActions(string actions)
        {
            PossibleActions = actions;
            SetContextMenu();
            WireContextMenuToAllChildren(this);
        }
        #endregion

        #region private members

        /// <summary>
        /// The document and edit-parameter references are cleared even when disposing is false.
        /// Managed members are released only when disposing and components exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _DocMain = null;
            _EditParams = null;

            if (disposing && (components != null))
            {
                if (_ScriptsMenu != null)
                {
                    // Script menu click handlers are detached before the menu is disposed.
                    foreach (MenuItem mi in _ScriptsMenu.MenuItems)
                    {
                        mi.Click -= new EventHandler(Script_Function_Click);
                    }

                    _ScriptsMenu.Dispose();
                    _ScriptsMenu = null;
                }

                // Отключаем регулятор зума от главного окна
                if (Client.Globals.MainWindow != null)
                {
                    try
                    {
                        // The main window drops its reference to the zoom control before the
                        // trackbar's handlers are detached and the trackbar is disposed. Any
                        // failure here is swallowed, so the rest of disposal still runs.
                        Client.Globals.MainWindow.SetZoomCtrl(null);

                        ultraTBZoom.ValueChanged -= new EventHandler(ultraTBZoom_ValueChanged);
                        ultraTBZoom.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraTBZoom_MouseDown);
                        ultraTBZoom.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.ultraTBZoom_MouseUp);
                        ultraTBZoom.Dispose();
                        ultraTBZoom = null;
                    }
                    catch
                    {
                    }
                }

                // In the network realization, the document's resource is released only while the
                // client lifetime manager still lists it.
                if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization && FDocData != null)
                {
                    Guid rid = FDocData.DocResourceID;
                    if (ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(FDocData.DocResourceID))
                    {                     
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(FDocData.DocResourceID);                        
                    }
                }

                components.Dispose();              
            }

            // `base.Dispose` runs before the toolbar manager reference is cleared.
            base.Dispose(disposing);
            
            if (_TBManager != null)
                _TBManager = null;
        }

        public void ExportToDBF()
        {
            // Export needs a template that has an ".ext" file. It reads "<CHARCODE>.ext" from the
            // global config and returns silently when that content is missing or empty.
            if (this.Doc == null || !this.Doc.FTmpl.ExistsFileExt)
                return;

            string tmplName = this.Doc.FTmpl.FTmplData.CHARCODE + ".ext";
            byte[] extContent = MELVILIAEnvironment.GetObject<IGlobalConfig>().GetOvlFile(tmplName);

            if (extContent == null || extContent.Length < 1)
                return;

            string filePath;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                string path = string.Empty;
                // The folder dialog opens at the folder saved by the last export, when one is
                // stored.
                if (GetConfigValue("SelectedPathExportToDBF", out path))
                {
                    dlg.SelectedPath = path;
                }

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                filePath = Path.Combine(dlg.SelectedPath, "BOX(1)");
                // Picks the first BOX(i) folder that does not yet exist, for i from 1 to 9999. For
                // example, if BOX(1) and BOX(2) exist, BOX(3) is created. If all exist, filePath
                // stays BOX(9999), and `Directory.CreateDirectory` leaves that existing folder as
                // it is.
                for (int i = 1; i < 10000; i++)
                {
                    filePath = Path.Combine(dlg.SelectedPath, "BOX" + "(" + i.ToString() + ")");
                    if (!Directory.Exists(filePath.ToString())) break;
                }

                Directory.CreateDirectory(filePath);


                // The parent folder is saved only after the user has confirmed the dialog, so a
                // cancelled dialog keeps the previous setting.
                SetConfigValue("SelectedPathExportToDBF", dlg.SelectedPath);
            }


            // Builds the DataSet from the document instance. It is renamed "DS" before being
            // handed to the exporter.
            DataSet dataSet = new ZvitInterface.VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            string kvk;
            string ktvk;
            // Fetches the KVK and KTVK values for the current firm; they are passed in the PERIOD
            // parameter.
            ObjHelper.GetOrg.GetKVKAndKTVKParams(Client.Globals.CurrentFirm, out kvk, out ktvk);

            // For the PERIOD parameter, the year keeps its last two digits (2015 gives "15"),
            // which needs a four-digit year. The quarter is Month / 3 with integer division, so
            // January gives 0, March, April and May give 1, and June gives 2.
            DBFExportParametr par1 = new DBFExportParametr
            {
                ParametrName = "PERIOD",
                ParametrValue = new DBFParametr
                    {
                        PerYear = Doc.FCardData.PERDATE.Year.ToString().Substring(2, 2),
                        PerQuart = (Doc.FCardData.PERDATE.Month / 3).ToString(),
                        KVK = kvk,
                        KTVK = ktvk
                    }
            };

            DBFExport extObj = new DBFExport();

            // The exporter's setup is read from an in-memory stream over the ".ext" bytes. `Close`
            // runs only when `Execute` returns normally, while the stream is disposed either way.
            using (Stream extExt = new MemoryStream(extContent))
            {
                extObj.LoadSetup(extExt);

                dataSet.DataSetName = "DS";
                extObj.Execute(new DataSet[] { dataSet }, filePath, new DBFExportParametr[] { par1 });
                extObj.Close();
            }

            MsgBox.Show(string.Format("Експорт завершено, транспортні файли збережено у папку\n{0}.", filePath), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Відправка реєстру
        /// </summary>
        private void send_reestr_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Without access to work with NAKL documents, the send returns before the document is
            // saved.
            if (!SubSystemAccess.IsAccess(SubSystems.NAKL, SettingsType.WorkWithDoc, true))
                return;

            // Попередньо збережем документ
            SaveDocument(true, true);

            // The document must have a positive card code after the save; for zero or less,
            // nothing is sent.
            long docCode = Convert.ToInt64(this.FDocData.FCardCode);
            if (docCode > 0)
            {
                ZvitInterface.ExeCryptor.KeyChkResult chk = ZvitInterface.ExeCryptor.KeyChkResult.Ok;
                IProtect zprotect = MELVILIAEnvironment.GetObject<IProtect>();

                ZvitInterface.ZDocumentImplData lookDoc = null;
                try
                {
                    // The inner catch rethrows the innermost exception, so a
                    // `DocOperationException` wrapped in another exception reaches the outer
                    // handler and is shown. Other exception types leave the method.
                    try
                    {
                        lookDoc = ObjHelper.GetReps.OpenDocument(docCode, true);
                    }
                    catch (Exception ef)
                    {
                        throw ef.GetBaseException();
                    }
                }
                catch (DocOperationException caught)
                {
                    MsgBox.Show(caught.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // `chk` starts as Ok and stays Ok if no document was loaded. A signed document in
                // a demo-mode subsystem also passes. Otherwise `CanOperate` decides for this
                // operation, firm and period.
                if (lookDoc != null)
                {
                    if (lookDoc.FStatus == DocStatus.WasSigned && EvreTix.Doc.DocManager.IsSubSysDemoMode(lookDoc.FCardData.IDORG, lookDoc.FormCode))
                        chk = KeyChkResult.Ok;
                    else
                        chk = CustomizedLicBehaviour.CanOperate(
                            DocActions.Operation25,
                            SubSystems.NAKL,
                            Client.Globals.CurrentFirm,
                            lookDoc.FCardData.PERDATE,
                            (EPeriodType)lookDoc.FCardData.PERTYPE,
                            lookDoc.FCardData.CHARCODE,
                            ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization,
                            Client.Globals.InteropMode == PrgInteropMode.COM);
                }

                if (chk != KeyChkResult.Ok)
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The current send state sets the flow. An already sent or resent document asks
                // for confirmation to resend. Received, deleted, deleting and delete-failed states
                // show a notice and stop. Any other state proceeds without asking.
                DocSendStt podate = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(docCode);

                DialogResult ss = DialogResult.Yes;
                if (podate == DocSendStt.IsSended || podate == DocSendStt.IsResended)
                    ss = MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SendResMessWithName, lookDoc.FCardData.IsFORMNAMENull() ? null : lookDoc.FCardData.FORMNAME), Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                else if (podate == DocSendStt.NNReceivedError ||
                    podate == DocSendStt.NNReceivedOK ||
                    podate == DocSendStt.WasDeleted ||
                    podate == DocSendStt.Deleting ||
                    podate == DocSendStt.DeleteFailed)
                {
                    MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.NoSendMess, lookDoc.FCardData.IsFORMNAMENull() ? null : lookDoc.FCardData.FORMNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (ss == DialogResult.Yes)
                {
                    object wt = null;
                    try
                    {
                        // The wait indicator is shown before sending and hidden in finally, once
                        // it exists.
                        wt = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
                        (wt as UserControl).Refresh();

                        long formCode = Convert.ToInt64(this.FDocData.FormCode);

                        // When the template code matches request type 5 and the card has no
                        // parent, the document is sent as a list. Otherwise it is signed and sent
                        // only for forms of request types 1, 8, 2 or 7; for other forms nothing is
                        // sent, though finally still refreshes.
                        if (NaklFunction.isRequestGovQry(GovQryType._5_MultiFilesFromReestr, null, FDocData.FTmpl.FTmplData.CHARCODE) && FDocData.FCardData.IsIDPARENTNull())
                        {
                            // Отправляем как лист/заявление, без всяких доп.вопросов
                            DocManager.SendDocumentList(new List<long>() { docCode }, SubSystems.NAKL);
                        }
                        else
                        {
                            if (NaklFunction.isRequestGovQry(GovQryType._1_GovRegister, formCode, null) ||
                            NaklFunction.isRequestGovQry(GovQryType._8_VkazPovidAlerts, formCode, null) ||
                            NaklFunction.isRequestGovQry(GovQryType._2_GovMessageV2, formCode, null) ||
                            NaklFunction.isRequestGovQry(GovQryType._7_GovMult, formCode, null)
                             )
                            {
                                // The list holds at most this one document, and only while its
                                // send state is not one of the received or deleted states.
                                List<long> docs = new List<long>();

                                long id = Convert.ToInt64(this.FDocData.FCardCode);
                                if (id > 0)
                                {
                                    int stt = ObjHelper.GetReps.GetDocSendStt(id);
                                    if (stt != (int)DocSendStt.NNReceivedError && stt != (int)DocSendStt.NNReceivedOK && stt != (int)DocSendStt.WasDeleted && stt != (int)DocSendStt.Deleting && stt != (int)DocSendStt.DeleteFailed && !docs.Contains(id))
                                        docs.Add(id);
                                }

                                // A successful sign-and-send writes a log event. On failure the
                                // method returns, but finally still refreshes the state.
                                if (EvreTix.Doc.DocManager.SignAndSendNNRequest(docs, SubSystems.NAKL, false))
                                {
                                    AddLogEvent(LogEnum._31_NetronPrintSendRegister, docCode);
                                }
                                else
                                    return;
                            }

                        }
                    }
                    finally
                    {
                        // Снимем ресурс, если "зависший
                        if (ObjHelper.GetReps.GetRstDocPropInfo(docCode, (int)Client.Globals.UserID).IsBlocked)
                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(lookDoc.DocResourceID);

                        // Whatever the outcome, the send state is re-read from the repository. The
                        // editor becomes read-only, and the control state, card journal,
                        // signatures and special menu item are refreshed.
                        FDocData.FDocSendStt = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(docCode);
                        if (!ReadOnly)
                            ReadOnly = true;

                        RefreshControlStateOperation();

                        RefreshCardJournalAndDocSign();
                        UpdateSpecMenuItem();

                        if (wt != null)
                            Client.Globals.MainWindow.HideWait(wt);
                    }
                }
            }

        }


        /// <summary>
        /// Reads four card fields and logs the event with the period name, char code and document
        /// name separated by spaces. The branch runs when any one of the four keys is present, and
        /// each value is then read through the dictionary indexer.
        /// </summary>
        private void AddLogEvent(LogEnum evenType, long CARDCODE)
        {
            Dictionary<string, object> dict = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
            if (dict.ContainsKey("PERDATE") || dict.ContainsKey("PERTYPE") || dict.ContainsKey("DOCNAME") || dict.ContainsKey("FORM"))
            {
                DateTime PERDATE = Convert.ToDateTime(dict["PERDATE"]);
                int PERTYPE = Convert.ToInt32(dict["PERTYPE"]);
                string DOCNAME = Convert.ToString(dict["DOCNAME"]);
                int FORM = Convert.ToInt32(dict["FORM"]);
                string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(FORM);
                Client.Globals.CurrentEvent(evenType, PeriodInfo.GetPeriodAnsiName(PERDATE, (EPeriodType)PERTYPE, true) + (char)32 + charCode + (char)32 + DOCNAME);
            }


        }

        /// <summary>
        /// сделать актуальной активность кнопок документа
        /// </summary>
        private void SetCalculatePdfoEnabled()
        {
            // The menu item is looked up by name in the main window; when it is absent, nothing
            // happens. It is shown only for `IsEsv1DfDod4` documents and enabled only while the
            // editor is editable.
            ToolBase cmd = Client.Globals.MainWindow.GetMenuItemByName("calculatePDFO");
            if (cmd != null)
            {
                cmd.SharedProps.Visible = this.IsEsv1DfDod4;
                cmd.SharedProps.Enabled = !ReadOnly;
            }
        }


        /// <summary>
        /// сделать актуальной активность кнопок документа
        /// </summary>
        private void SetChange1DF_A5_A31Enabled()
        {
            ToolBase cmd = Client.Globals.MainWindow.GetMenuItemByName("change_grpDataDoc");
            if (cmd != null)
            {
                // Visible for the listed form codes, for any of the Esv1Df appendix flags, or for
                // Tab6 contribution forms. Because && binds tighter than ||, the Date01_2013 check
                // applies only to the Tab6 term.
                cmd.SharedProps.Visible = Doc != null && (Doc.FormCode == 1940 || Doc.FormCode == 6856 || Doc.FormCode == 6865
                    || Doc.FormCode == 10882 || Doc.FormCode == 10907 || Doc.FormCode == 11230 || Doc.FormCode == 11231 || this.IsEsv1DfDod1 || this.IsEsv1DfDod2
                    || this.IsEsv1DfDod3 || this.IsEsv1DfDod4 || this.IsEsv1DfDod5 || this.IsEsv1DfDod6 || Doc.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013 && ContibutionFunc.IsTab6Contribution4(Doc.FormCode));
                cmd.SharedProps.Enabled = !ReadOnly;
            }
        }

        /// <summary>
        /// сделать актуальной активность кнопок документа
        /// </summary>
        private void SetExportDataFromDod1Enabled()
        {
            ToolBase cmd = Client.Globals.MainWindow.GetMenuItemByName("exportDataFromDod1");
            if (cmd != null)
            {
                // Same rule as the PDFO item: shown for `IsEsv1DfDod4` and enabled only when the
                // editor is editable.
                cmd.SharedProps.Visible = this.IsEsv1DfDod4;
                cmd.SharedProps.Enabled = !ReadOnly;
            }
        }

        private void ultraTBZoom_MouseUp(object sender, MouseEventArgs e)
        {
            // The flag is cleared before the handler is called, so the value reached by the drag
            // is now written to `Zoom`.
            _ZoomMouseDown = false;
            ultraTBZoom_ValueChanged(null, null);
        }

        private void ultraTBZoom_MouseDown(object sender, MouseEventArgs e)
        {
            _ZoomMouseDown = true;
        }

        private void emulateISPRO_Execute(ToolBase tool)
        {
            // Does nothing when the template has no GETDOCPRINT property. Otherwise it sets that
            // property to 1 and stores one new GUID, as 32 upper-case hex digits without dashes,
            // both as the exchange id and as DOC_OUTID.
            PropertyInfo prop = visualDoc.GetPropertyInfoByName("GETDOCPRINT");
            if (prop != null)
            {
                visualDoc.SetValue(prop, 1);
                string guid = Guid.NewGuid().ToString("N").ToUpper();
                FDocData.ExchangeDocID = guid;
                this.FDocData.FCardData.DOC_OUTID = guid;
                MsgBox.Show("Встановлено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.Yes;
        }

        /// <summary>
        /// Кастомизируем поведение контекстного меню
        /// </summary>
        /// <returns></returns>
        public PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            // Grids whose Tag equals `UCLinkedDocs.ObjId` get no context menu; every other grid,
            // tree and month view gets one.
            if (ctrl != null && ctrl.Tag == UCLinkedDocs.ObjId)
                return PopupEnabledResult.No;
            
            return PopupEnabledResult.Yes;
        }

        public PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.Yes;
        }
        #endregion

        private void change_grpDataDoc_Execute(ToolBase tool)
        {
            // The e-form, when present, handles the group data change; otherwise the command does
            // nothing.
            if (eForm != null)
            {
                eForm.ChangeDataDoc();
            }
        }

        /// <summary>
        /// сделать актуальной активность кнопок документа
        /// </summary>
        public void ShowZoom()
        {
            // The zoom control is handed to the main window only in regular open mode, and it is
            // hidden there while the e-form is shown.
            if (_OpenMode == DocOpenMode.Regular)
            {
                //для ЭФ  scale может отличаться от отображаемого значения percent и изменять масштаб при изменении настроек percent 
                // (ultraTBZoom.Visible = !IsEFormMode;)	в ЭФ скрываем Zoom, т.к. движок Zoom зависит от scale, а не от percent и отдельно изменит масштаб
                Client.Globals.MainWindow.SetZoomCtrl(ultraTBZoom);
                Client.Globals.MainWindow.tbZoomVisible = !IsEFormMode;
            }
        }

        #region Sorting

        private void savesorttable_Execute(ToolBase tool)
        {
            // Saving the table sort applies only in e-form mode with an e-form loaded.
            if (IsEForm && eForm != null)
            {
                eForm.SaveSortTable();
            }
        }

        #endregion

        private void ViewCellClickHandler(object sender, ViewCellClickEventArgs e)
        {
            // `EditParams` gets the click first; when it marks the click as performed, the
            // attachment handling below is skipped.
            if (EditParams != null)
            {
                ViewCellClickPerformedEventArgs clkArgs = new ViewCellClickPerformedEventArgs() { Cell = e.Cell, TableRowIndex = e.TableRowIndex, Performed = false };
                EditParams.OnViewCellClick(this, clkArgs);
                if (clkArgs.Performed)
                    return;
            }


            ReportDBCell cell = e.Cell as ReportDBCell;
            if (cell == null) return;
            if (this.Doc == null || visualDoc == null) return;

            // The attachment is opened only for forms accepted by `IsGnauRiskDocAdd`, and only
            // when the clicked cell is field N9.
            if (!NaklFunction.IsGnauRiskDocAdd(this.Doc.FormCode))
                return;

            if (cell.FieldName != "N9")
                return;

            string base64File = visualDoc.GetStringValue("N10"); //BASE64

            if (string.IsNullOrEmpty(base64File))
                return;

            string fileName = visualDoc.GetStringValue("N8"); //FILENM
            // Only the name part of the stored file name is kept, so any folder path in N8 is
            // dropped.
            if (!string.IsNullOrEmpty(fileName))
                fileName = Path.GetFileName(fileName);
            // An empty name, or one made only of dots and spaces (such as ".." or " . "), falls
            // back to "doc.pdf". A name with a rejected extension stops with an error message.
            if (string.IsNullOrEmpty(fileName) || fileName.Trim().Trim('.').Length == 0)
                fileName = "doc.pdf";
            if (!ZvitShared.Helpers.PDAppendixHelper.isCorrectFileExtension(System.IO.Path.GetExtension(fileName)))
            {
                MsgBox.Show("Не вдалось відкрити документ", MessageBoxIcon.Error);
                return;
            }

            // Tries the plain name in the temp folder first, then the name with 1, 2, and so on
            // before the extension, deleting any existing file on the way. It moves to the next
            // name only while deletion fails; for example, a locked "scan.pdf" leads to
            // "scan1.pdf".
            int i = 0;
            string newFile;
            do
            {
                if (i == 0)
                    newFile = Path.Combine(Path.GetTempPath(), fileName);
                else
                    newFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(fileName) + i.ToString() + Path.GetExtension(fileName));

                if (File.Exists(newFile))
                    try { File.Delete(newFile); }
                    catch { }

                i++;
            }
            while (File.Exists(newFile));

            try
            {
                // Invalid base64 throws `FormatException`, which is caught and shown. A non-empty
                // result is written to the temp file and opened with the shell's default handler.
                byte[] sign = Convert.FromBase64String(base64File);
                if (sign != null && sign.Length > 0)
                {
                    File.WriteAllBytes(newFile, sign);
                    MELVILIA.Common.WinApi.ShellExecute(IntPtr.Zero, null, newFile, IntPtr.Zero, IntPtr.Zero, MELVILIA.Common.WinApi.SW_SHOW);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Помилка: " + ex.Message);
            }
        }
    }
}
