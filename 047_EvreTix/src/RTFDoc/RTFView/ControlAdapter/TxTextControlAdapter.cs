/*
 * Hosts an on-screen RTF view control inside a panel and exposes it through the document
 * navigation interface, with the view backed by a document-implementation object. The constructor
 * restores per-user view settings, loads the template's layout schema and a formatted-values
 * provider into the view, and gives a new document a default date. BeforeClose stores the settings
 * back under the same per-user key. The report is drawn lazily: BuildReport runs when the control
 * first becomes visible, on RTF load, and on a system-field refresh. UpdateImages redraws signer
 * images only after a build, and only when the send status changed or the document is approved.
 * StoreData pulls pending edits out of the view, and it runs before the checksum, save, print and
 * signing-registry steps so that each of them sees the edited values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.TextControl;
using MELVILIA.Document;
using MELVILIA.DocEngine.OnScreen;
using DevExpress.XtraRichEdit;
using ZvitShared.DocumentEngine;
using MELVILIA.Config;
using MELVILIA.DocEngine;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinStatusBar;
using EvreTix.Doc.DocProps;
using EvreTix.Doc;
using EvreTix.Properties;
using EvreTix;
using ZvitShared;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    internal class TxTextControlAdapter : IRTFDocNavVisualControl
    {
        /// <summary>
        /// Joined with the current user ID to form the per-user settings key; for user 7 the key is
        /// "rtf-doc-view@7". The constructor loads settings under that key and BeforeClose saves
        /// under it, so both must build it the same way.
        /// </summary>
        private const string CFG_KEY = "rtf-doc-view@";
        internal const char FloatSep = '\'';
        /// <summary>
        /// Set by the LoadRtf action so that IsModified reports a change even when the checksum is
        /// unchanged. Nothing in this class clears it again.
        /// </summary>
        private bool _tmplModified;
        private DogAccessToTmpl _dogAccessToTmpl;
        /// <summary>
        /// Set to null by Dispose; after that DocImpl returns null and any member that reads the
        /// data directly throws.
        /// </summary>
        protected ZDocumentImplData _docImplData;
        private int _ZoomFactor;
        private RtfDocImages _ImagesModel;
        /// <summary>
        /// Read and written only through the ModernView property. The same view control serves both
        /// states.
        /// </summary>
        private bool _ModernView;


        /// <summary>
        /// Сслыка на зщып. Короткое время живет! Временное решение!
        /// </summary>
        public byte[] _ExportBody;

        /// <summary>
        /// Decides the printing-access check in UpdateMenu and the flag passed when an appendix is
        /// added.
        /// </summary>
        private SubSystems _SubSystem;
        private MELVILIA.DocEngine.OnScreen.UCRtfView _ModernViewControl;
        /// <summary>
        /// Holds the visibility last requested through Visible(bool), so the report is built only
        /// on a hidden-to-shown change and not on every call that shows the control.
        /// </summary>
        private bool _Visible = false;
        /// <summary>
        /// Becomes true after the first BuildReport; until then UpdateImages does nothing.
        /// </summary>
        private bool _ReportIsBuilt = false;
        /// <summary>
        /// Send status captured at the last build or image refresh. UpdateImages compares the
        /// current status with it to decide whether to redraw.
        /// </summary>
        private DocSendStt? _LastSendStt = null;

        public bool ErrorListModified { get; set; }
        public bool NonVisual { get; set; }
        public SignerChecker SignerChecker { get; set; }

        public MELVILIA.Document.RTFDocument DocImpl
        {
            // Uses an "as" cast, so it yields null both after Dispose and when the stored instance
            // is not an RTFDocument.
            get { return _docImplData == null ? null : _docImplData.GetDocumentInstance() as RTFDocument; }
        }

        /// <summary>
        /// Forwards to the three-argument overload.
        /// </summary>
        public TxTextControlAdapter(ZvitInterface.ZDocumentImplData docReport, Infragistics.Win.Misc.UltraPanel uPanel,
            SelectedTxtEdChangedEventHandler eventHandler, ZvitInterface.DogAccessToTmpl dogAccessToTmpl)
            : this(docReport, uPanel, dogAccessToTmpl)
        {

        }

        /// <summary>
        /// Forwards with no scroll bars and the Documents subsystem as defaults.
        /// </summary>
        public TxTextControlAdapter(ZvitInterface.ZDocumentImplData docReport, Infragistics.Win.Misc.UltraPanel uPanel,
            ZvitInterface.DogAccessToTmpl dogAccessToTmpl)
            : this(docReport, uPanel, dogAccessToTmpl, null, null, ZvitInterface.SubSystems.Documents)
        {
        }

        private bool _PrintSign = true;

        /// <summary>
        /// Order matters here: the images model and the default date must exist before the view
        /// loads the layout, because the load reads values through the provider.
        /// </summary>
        public TxTextControlAdapter(ZvitInterface.ZDocumentImplData docReport, Infragistics.Win.Misc.UltraPanel uPanel,
            ZvitInterface.DogAccessToTmpl dogAccessToTmpl, UltraScrollBar scrollVert, UltraScrollBar scrollHoriz,
            SubSystems subSystem)
        {
            _dogAccessToTmpl = dogAccessToTmpl;
            _docImplData = docReport;
            _SubSystem = subSystem;
            // Created first so that BuildReport and UpdateImages always have a model to refresh.
            _ImagesModel = new RtfDocImages(ZvitClientInterface.Client.Globals.Ctx,
                                        _docImplData.FCardCode, _docImplData, false, null);

            // A new document (no stored checksum and Open status) whose template defines DOCDATE
            // but holds no value gets today's date, so the field appears filled when the view
            // loads.
            if (IsNew() && DocImpl.GetPropertyInfoByName("DOCDATE") != null && DocImpl.GetValue("DOCDATE") == null)
            {
                DocImpl.SetValue("DOCDATE", DateTime.Today);
            }

            _ModernViewControl = new MELVILIA.DocEngine.OnScreen.UCRtfView(ZvitClientInterface.Client.Globals.MainWindow);
            
            // Per-user view settings are applied before the layout is loaded into the control.
            Dictionary<string, string> cfgDic = ZvitClientInterface.UserConfig.GetConfig(CFG_KEY + ZvitClientInterface.Client.Globals.UserID.ToString());
            _ModernViewControl.LoadSettings(cfgDic);

            // The layout comes from the template's RTF schema. The provider supplies formatted
            // field values from the same document instance that DocImpl returns.
            string layout = DocImpl.RTFReport.RTFShema;
            FormattedValuesProviderVDoc formattedValuesProvider = new FormattedValuesProviderVDoc(false, docReport, DocImpl);
            _ModernViewControl.Load(formattedValuesProvider, layout);
            _ModernViewControl.Dock = DockStyle.Fill;

            // With no panel the control is created but not parented, as in non-visual use for
            // printing or export.
            if (uPanel != null)
            {
                _ModernViewControl.Parent = uPanel.ClientArea;
            }
        }
        public void SetDocRouteTableCallback(Action callback)
        {
            // Hands the callback to the view control, which raises it for the route table.
            _ModernViewControl.SetRouteTableEvent(callback);
        }
        private void _TxcRtf_Zoomed(object sender, EventArgs e)
        {
        }

        public int Zoom
        {
            get
            {
                return _ZoomFactor;
            }
            set
            {
                _ZoomFactor = value;
            }
        }
     
        /// <summary>
        /// In read-only mode both row commands are disabled whatever the event arguments say.
        /// Otherwise each command follows its own flag from the arguments.
        /// </summary>
        private void TxcRtf_SelectedTxtEdChanged(object sender, SelectedTxtEdEventArgs args)
        {
            if (IsReadOnly())
            {
                RTFDocMenus.UpdateMenuStatusEnabled(false, "add_rec", "del_rec");
                return;
            }

            RTFDocMenus.UpdateMenuStatusEnabled(args.EnableAddRow, "add_rec");
            RTFDocMenus.UpdateMenuStatusEnabled(args.EnableDeleteRow, "del_rec");
        }


        /// <summary>
        /// Refreshes signer images, passes them to the view, redraws, then records that a build
        /// happened and which send status it saw.
        /// </summary>
        private void BuildReport()
        {
            _ImagesModel.RefreshImages();
            // Signer details are passed only when FillSigner is on and ShowSigner is off; in every
            // other combination null is passed, while the prepared images and QR list are always
            // passed.
            _ModernViewControl.UpdateSigners(ZvitClientInterface.Client.Globals.FillSigner && !ZvitClientInterface.Client.Globals.ShowSigner ? _ImagesModel.SignersInfo : null, _ImagesModel.PrepareForDisplay(), _ImagesModel.SignQRImageList);
            _ModernViewControl.RefreshView(); // This call adjust zoom, so it MUST be called before restoring control zoom
            _ReportIsBuilt = true;
            // An archived document uses its stored send status; any other document asks the server
            // for the current one.
            _LastSendStt = _docImplData.IsArchivedDoc ? _docImplData.FDocSendStt : ZvitInterface.ObjHelper.GetReps.GetDocSTT(_docImplData.FCardCode); 
        }

        public void HighlightUnderlineControl(Dictionary<string, List<int>> fields)
        {
            // Forwards the field-to-positions map so the view can mark erroneous fields.
            if (_ModernViewControl != null) {
                _ModernViewControl.HighlightError(fields);
            }
        }

        #region IRTFDocNavVisualControl Impl Members

        /// <summary>
        /// The card code identifies the document on the server for save, close, delete and journal
        /// calls.
        /// </summary>
        public long CardCode
        {
            get { return _docImplData.FCardCode; }
        }

        /// <summary>
        /// Признак того, что существует документ
        /// </summary>
        public bool ExistDocReport
        {
            get { return true; }
        }

        /// <summary>
        /// Признак того, что картинок (подписей) достаточно для отчета
        /// </summary>
        public bool ImagesUpdated
        {
            get { return true; }
        }

        public ZDocumentImplData DocImplData
        {
            get { return _docImplData; }
        }

        public string NameDocument
        {
            get { return _docImplData.FDocumentName; }
        }

        /// <summary>
        /// show/hide the document window
        /// </summary>
        /// <param name="b">true for show</param>
        public void Visible(bool b)
        {
            // Showing an already visible control does not rebuild; only a hidden-to-shown change
            // does.
            if (b && !_Visible) {
                BuildReport();
            }
            _Visible = b;
            _ModernViewControl.ZVisible = b;

            // When hidden, the view leaves any active edit mode.
            if (!b) _ModernViewControl.ExitEditMode(true);
        }

        public bool IsVisible()
        {
            // Reports the control's own Visible state, which can differ from the last value passed
            // to Visible(bool).
            return _ModernViewControl.Visible;
        }

        public bool ModernView
        {
            get
            {
                return _ModernView;
            }
            set
            {
                // Acts only on a real change. Switching from true to false rebuilds the report if
                // the control is shown; switching to false from true is the only case that does
                // work, since switching on just stores the flag.
                if (value != _ModernView)
                {
                    if (_ModernView)
                    {
                        _ModernView = value;

                        if (IsVisible())
                        {
                            BuildReport();
                        }
                    }
                    else
                    {
                        // Move to other preview - no actions needed, as long as UCRtfView is used for viewing both TX and RTF layouts
                        _ModernView = value;
                    }
                }
            }
        }

        /// <summary>
        /// Commits view edits, computes the change flags, stamps the card with checksum, notation,
        /// flags, status and user, and persists to the server only if something changed. It then
        /// runs the document check and sets the route.
        /// </summary>
        public void Save()
        {
            if (_docImplData != null)
            {
                // A new or unapproved document asks the main window to refresh its status item
                // before saving.
                if ((_docImplData.FCtrlSum == null && _docImplData.FStatus == DocStatus.Open)
                    ||
                    _docImplData.FStatus == DocStatus.Unapproved)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.StatusItem);
                }
            }
            // Must run before the checksum and change flags so that they include uncommitted edits
            // in the view.
            StoreData();

            // All four flags are taken before the following lines overwrite FCtrlSum and NOTATION
            // and accept the link changes; computed afterwards, each would report no change.
            bool docModified = IsModified();
            bool linksModified = IsLinksModified();
            bool notationModified = IsNotationModified();
            bool rdCardModified = IsRdCardModified();

            // The period date is the first day of the document date's month. A document dated the
            // 17th of a month gets a PERDATE of the 1st of that month, and an empty DOCDATE is
            // first set to the current moment.
            MELVILIA.Document.MetaInfo.PropertyInfo docDatePropInfo = DocImpl.GetPropertyInfoByName("DOCDATE");
            if (docDatePropInfo != null)
            {
                if (DocImpl.GetValue(docDatePropInfo) == null)
                {
                    DocImpl.SetValue(docDatePropInfo, DateTime.Now);
                }
                DateTime picked = Convert.ToDateTime(DocImpl.GetValue(docDatePropInfo));
                _docImplData.FCardData.PERDATE = new DateTime(picked.Year, picked.Month, 1);
            }
            long ctrlSum = CtrlSum;

            // The new checksum becomes the stored one, so IsModified returns false right after a
            // save unless the LoadRtf flag is set.
            _docImplData.IsDSDataMode = false;
            _docImplData.FCtrlSum = ctrlSum;
            _docImplData.FCardData.NOTATION = _docImplData.Notation;
            this.DocImpl.Script.SaveDocument();
            ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).TmplDS.RDCARDLINKS.AcceptChanges();

            // The document attribute "doc_flags" is converted to an integer and stored for the
            // server.
            _docImplData.NewFlags = Convert.ToInt32(this.DocImpl.GetAttribute("doc_flags"));

            // Saving returns an approved or unapproved document to Open status.
            if (_docImplData.FStatus == DocStatus.Approved || _docImplData.FStatus == DocStatus.Unapproved)
                _docImplData.FStatus = DocStatus.Open;

            _docImplData.FCardData.MODUSER = (int)ZvitClientInterface.Client.Globals.UserID;
            _docImplData.FDocumentName = _docImplData.FCardData["FORMNAME"].ToString();

            // Fetched before the change check because the save log and the bank-document test
            // below both use it.
            string stCharCode = ZvitInterface.ObjHelper.GetRTFs.GetCharcodeByCardcode(_docImplData.FCardCode);
            // Server save, event records, period date and the save log happen only if the content,
            // links, notation or multi-document card changed.
            if (docModified || linksModified || notationModified || rdCardModified)
            {
                // The operation-event text differs for contract documents and for other primary
                // documents.
                if (RTFDocMain.IsDog(_docImplData) == true)
                {
                    ZvitInterface.ObjHelper.GetRtfDoc.CreateOpEvents((int)ZvitClientInterface.Client.Globals.UserID, "Модифіковано договір", _docImplData.FCardCode);
                }
                else
                {
                    ZvitInterface.ObjHelper.GetRtfDoc.CreateOpEvents((int)ZvitClientInterface.Client.Globals.UserID, "Модифіковано первинний документ", _docImplData.FCardCode);
                }
                ZvitInterface.ObjHelper.GetReps.Save(_docImplData.GetPreparedForSaveCopy(), false);

                // Обнуляем на клине _TmplDS.RDCard.DATA, что бы не вынимать за
                // зря. Ускоряет перезапись.
                if (!ZvitClientInterface.Client.Globals.Ctx.IsLocal)
                {
                    // On a remote context the template's card row is replaced by a server copy
                    // without DATA. The local DATA is captured before Clear, which discards the
                    // row, and is then written back into the fresh row.
                    ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplData = _docImplData.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;
                    byte[] intact = tmplData.TmplDS.RDCARD[0].IsDATANull() ? null : tmplData.TmplDS.RDCARD[0].DATA;
                    long code = tmplData.TmplDS.RDCARD[0].CARDCODE;
                    tmplData.TmplDS.RDCARD.Clear();
                    tmplData.TmplDS.RDCARD.Merge(ZvitInterface.ObjHelper.GetRTFs.GetRDCARDWithoutData(code));
                    tmplData.TmplDS.RDCARD[0].DATA = intact;
                }
                ZvitInterface.ObjHelper.GetReps.SetPerDate(_docImplData.FCardCode, _docImplData.FCardData.PERDATE);

                // For a MULTIDOC template with a changed card, the document type is pushed as a
                // single field update and the card changes are accepted, so IsRdCardModified turns
                // false.
                if (rdCardModified && ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).CharCode == "MULTIDOC")
                {
                    short tipDoc = (_docImplData.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData).TmplDS.RDCARD[0].SDOCTYPE;
                    ZvitInterface.ObjHelper.GetRTFs.UpdateRDCARDField(_docImplData.FCardData.CODE, "SDOCTYPE", tipDoc);
                    ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).TmplDS.RDCARD.AcceptChanges();
                }

                // Other parts of the client learn about the save through the global AfterSave
                // event carrying the card code.
                ZvitClientInterface.Client.Globals.MainWindow.InvokeGlobalEvent(ZvitClientInterface.GlobalEventType.AfterSave,
                                                                 new SaveDocEventArgs()
                                                                     {
                                                                         CardCode = _docImplData.FCardCode
                                                                     });
                long currentCard = _docImplData.FCardData.CODE;
                // The save log line joins the period name, char code, document name and the card's
                // number and date.
                ZvitClientInterface.Client.Globals.CurrentEvent(ZvitInterface.LogEnum.DirSave,
                    PeriodInfo.GetPeriodAnsiName(_docImplData.FCardData.PERDATE, (ZvitInterface.EPeriodType)_docImplData.FCardData.PERTYPE, true) + "  " +
                    stCharCode + "  " + _docImplData.FDocumentName + "  " +
                     ZvitInterface.ObjHelper.GetRTFs.GetRDCardNumDate (currentCard));
            }
            ErrorListModified = false;

            VisualDocument visualDocument = _docImplData.GetDocumentInstance() as VisualDocument;
            // Bank documents skip the check. Other documents are checked if their script defines a
            // CHECK method or if the global signer-check setting is on.
            if (ZvitInterface.NaklFunction.IsBankDoc(stCharCode) == false)
            {
                if ((visualDocument != null && visualDocument.Script != null &&
                        visualDocument.Script.ScriptMethodList.ContainsKey("CHECK")) ||
                    ZvitClientInterface.Client.Globals.RTFCheckSigner)
                {
                    ZvitShared.Mechanics.NaklDocChecker.CheckDoc(ZvitClientInterface.Client.Globals.Ctx, _docImplData, this.SignerChecker, false);
                }
            }
            // The route is set on every save, whether or not anything was persisted.
            ZvitInterface.ObjHelper.GetRTFs.SetDocRoute(_docImplData.FCardData.CODE);


        }


        /// <summary>
        /// Does nothing while the control is hidden. Otherwise print follows printing access for
        /// the subsystem, and system-field refresh and appendix commands follow edit mode.
        /// </summary>
        public void UpdateMenu()
        {
            if (!IsVisible())
            {
                return;
            }

            bool visible = ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.Printing);
            RTFDocMenus.UpdateMenuStatusVisible(visible, "print");
            RTFDocMenus.UpdateMenuStatusEnabled(visible, "print");

            RTFDocMenus.UpdateMenuStatusVisible(true, "refresh_sysfld");

            bool editMode = !IsReadOnly();
            RTFDocMenus.UpdateMenuStatusEnabled(editMode, "refresh_sysfld");
            RTFDocMenus.UpdateMenuStatusEnabled(editMode, "add_docappendix");

            // For outgoing-route templates the system-field refresh command is hidden, after being
            // made visible above.
            if (((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).Route == RTFDocRoute.Outcoming)
            {
                RTFDocMenus.UpdateMenuStatusVisible(false, "refresh_sysfld");
            }
        }

        /// <summary>
        /// A blocked document is neither released nor closed on the server, but its data is
        /// disposed in every case and the reference is cleared.
        /// </summary>
        public void Dispose()
        {
            long cardCode = _docImplData.FCardCode;
            Guid resId = _docImplData.DocResourceID;

            if (!_docImplData.IsBlocked)
            {
                // The lifetime resource is released only in the network realization and only when
                // it is still registered.
                if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization &&
                  ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(resId))
                {
                    ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(resId);
                }

                ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
            }
                _docImplData.Dispose();
                _docImplData = null;
        }

        public void SetReadOnly(bool b)
        {
            _ModernViewControl.ReadOnly = b;
        }

        public void SetCurrentEvent(LogEnum logEnum)
        {
        }

        public bool IsReadOnly()
        {
            return _ModernViewControl.ReadOnly;
        }

        /// <summary>
        /// A document is new while it has no stored checksum and is still Open; Save assigns a
        /// checksum, which ends this state.
        /// </summary>
        public bool IsNew()
        {
            return (_docImplData.FCtrlSum == null && _docImplData.FStatus == DocStatus.Open);
        }

        public long CtrlSum
        {
            // Recomputed on each read from the current document values, so callers should commit
            // view edits first.
            get { return ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum((DocImpl)); }
        }

        public bool IsModified()
        {
            StoreData();
            // Commits view edits first. A missing stored checksum counts as 0, so a new document
            // reports modified unless its checksum happens to be 0.
            return _tmplModified || (CtrlSum != (_docImplData.FCtrlSum ?? 0));
        }

        public bool IsNotationModified()
        {
            // Compares the current notation with the stored NOTATION column, treating a database
            // null as null.
            return !_docImplData.Notation.CompareEmptyAndNullTheSame(_docImplData.FCardData.IsNOTATIONNull() ? null : _docImplData.FCardData.NOTATION);
        }

        public bool IsLinksModified()
        {
            // GetChanges returns null when the link table has no pending changes, which is
            // reported as not modified.
            return (((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).TmplDS.RDCARDLINKS.GetChanges() != null);
        }

        public bool IsRdCardModified()
        {
            // Only MULTIDOC templates track card changes; for every other template this is false.
            return ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).CharCode == "MULTIDOC" && (((ZvitInterface.RTFDoc.ZRTFTemplateImplData)_docImplData.FTmpl).TmplDS.RDCARD.GetChanges() != null);
        }

        /// <summary>
        /// Returns true for every action except PrintProtocol on a document with an empty journal,
        /// which returns false.
        /// </summary>
        public bool ExecuteAction(ExecAction execAction, ToolBase toolBase)
        {
            switch (execAction)
            {
                case ExecAction.LoadRtf:
                    BuildReport();
                    // A loaded RTF counts as a modification even if the checksum stays the same.
                    _tmplModified = true;
                    break;
                case ExecAction.PrintDoc:
                    StoreData();
                    _PrintSign = ZvitClientInterface.Client.Globals.PrintSignImages;
                    // The print covers the view's page count. The selected page is passed only
                    // when the adapter is visual; non-visual use passes null.
                    using (DogPrint dp = new DogPrint(_docImplData, _ModernViewControl.PageCount, true, NonVisual ? (int?)null : _ModernViewControl.SelectedPage))
                    {
                        dp.Print();
                        string period = null, formName = null, formNum = null;
                        DateTime perDate = default(DateTime);
                        ZvitInterface.EPeriodType perType = default(ZvitInterface.EPeriodType);
                        // Short document info is fetched after printing only to build the print
                        // log line.
                        ZvitInterface.ObjHelper.GetRTFs.GetRtfDocShortInfo(_docImplData.FCardCode, ref period, ref formName, ref perDate, ref perType, ref formNum);
                        ZvitClientInterface.Client.Globals.CurrentEvent(ZvitInterface.LogEnum.DirPrint, PeriodInfo.GetPeriodAnsiName(perDate, perType, true) + " " + formNum + " " + period);
                    }
                    break;

                case ExecAction.PrintProtocol:
                    using (DogPrint protocol = new DogPrint())
                    {
                        // Only journal rows with these operation types go into the protocol; each
                        // type first appends its own heading line before the row's details.
                        List<decimal> OpTypes = new List<decimal>() { 16m, 20m, 53m, 145m };
                        string text = String.Empty;
                        DocJournalDS jrnlDS = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().GetDocFileJournal(_docImplData.FCardCode, true);
                        // An empty journal ends the action with false and prints nothing.
                        if (jrnlDS.CARDJOURNALOPER.Count == 0)
                        {
                            //Нет инфы в журнале протокола.
                            return false;
                        }
                        foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow currRow in jrnlDS.CARDJOURNALOPER)
                        {
                            if (OpTypes.Contains(currRow.OPERTYPE))
                            {
                                //Собираем информацию о документе.
                                switch ((decimal)currRow.OPERTYPE)
                                {
                                    case 16m:
                                        text += "\r\nВІДХИЛЕНИЙ\r\n";
                                        break;
                                    case 20m:
                                        text += "\r\nЗАТВЕРДЖЕНИЙ\r\n";
                                        break;
                                    case 53m:
                                        text += "\r\nЗАБЛОКОВАНО\r\n";
                                        break;
                                    case 145m:
                                        text += "\r\nАННУЛЬОВАНИЙ\r\n";
                                        break;
                                }

                                ProtoTabData ptd = new ProtoTabData();
                                ptd.Kind = ProtoTabKind.Journal;
                                ptd.ItemData = new ProtoItemData();
                                ptd.ItemData.Kind = ProtoListItemKind.Whole;
                                ptd.ItemData.RowCode = currRow.CODE;
                                ptd.ItemData.Status = _docImplData.FDocSendStt;
                                // A missing operation date becomes the default DateTime value.
                                ptd.ItemData.Date = currRow.IsOPERDATENull() ? new DateTime() : currRow.OPERDATE;
                                ptd.ItemData.IdForm = (long)_docImplData.FormCode;
                                ptd.ItemData.RcvType = MailAddrType.Unknown;
                                ptd.ItemData.ExchangeWay = currRow.IsEXCHANGEWAYNull() ? ExchangeMsgWay.Undefined : (ExchangeMsgWay)currRow.EXCHANGEWAY;

                                //Костыль. Прототабо не вынимает данные протокола из базы, а подготавливает поля для дальнейшего вынимания.
                                //Поэтому используем 
                                RichTextBox rtb = new RichTextBox();
                                //Вынимаем данные протокола.
                                DocPropsHelper.FillOper(rtb, _docImplData.FCardCode, new DocEditParams(), _docImplData, currRow, ptd);
                                //Добавляем к уже собранной информации.
                                text += rtb.Text;
                                rtb.Dispose();
                            }
                        }
                        // The protocol is printed only if at least one matching row added text.
                        if (!String.IsNullOrEmpty(text))
                        {
                            //Печатаем протокол.
                            protocol.PrintProtocol(text, true);
                        }
                    }
                    break;
                case ExecAction.RefreshSysFields:
                    // Edit mode is left before the system fields are refreshed and the report is
                    // rebuilt, so the redraw shows the refreshed values.
                    _ModernViewControl.ExitEditMode(true);
                    RTFDocMain.RefreshSysFields(DocImplData, true);
                    BuildReport();
                    SetFocus();
                    break;
                case ExecAction.EnableAutoCalc:
                    // Each call flips automatic calculation on or off.
                    DocImpl.AutoCalcEnabled = !DocImpl.AutoCalcEnabled;
                    break;
                case ExecAction.ExportPDF:
                    //Почему-то с фоновым режимом проблемы, временно экспорт работает в обоих режимах
                    ExportPDF();
                    break;
                case ExecAction.AddAppendix:
                    string fileName = string.Empty;
                    // The fourth argument is true for every subsystem except PrimaryDocs; the
                    // returned file name is not used here.
                    ZvitShared.Helpers.PDAppendixHelper.AddAppendix(CardCode, Client.Globals.CurrentFirm, out fileName, _SubSystem != SubSystems.PrimaryDocs, -1);
                    break;
            }
            return true;
        }

        public string ExportPath { get; set; }

        public byte[] ExportBody
        {
            get { return _ExportBody; }
        }

        public bool IsBackground { get; set; }

        public void UpdateZoom()
        {
           _ModernViewControl.UpdateZoom();
        }

        /// <summary>
        /// Interactive export: no background mode and no receipt section.
        /// </summary>
        public bool ExportPDF()
        {
            string fileName = null;
            return ExportPDF(false, out fileName, false);
        }

        /// <summary>
        /// Returns false when the licence check fails, the folder dialog is cancelled or access is
        /// denied. fileName ends up null when no export path exists.
        /// </summary>
        public bool ExportPDF(bool fromBackground, out string fileName, bool exportWithKvt)
        {
            fileName = null;
            IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
            // The licence check applies only to templates whose ROUTE value is 2. A failed check
            // still allows export when demo mode permits printing.
            if ((_docImplData.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData).TmplDS.RDCARD[0].ROUTE == 2)
            {
                KeyChkResult chkResult = protect.CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization);
                if (chkResult != KeyChkResult.Ok && !RTFDocMain.CanProcInDemoMode(DocImplData, DemoExecAction.Print))
                {
                    if (!fromBackground)
                    {
                        // In background mode the failure is silent and only the false result is
                        // returned.
                        MsgBox.Show(chkResult == KeyChkResult.CmplInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }

            // Without a path and outside background mode the user picks a folder. The choice is
            // kept in ExportPath and reused by later exports.
            if (ExportPath == null && !IsBackground)
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.ShowNewFolderButton = true;
                    if (fbd.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    else
                    {
                        ExportPath = fbd.SelectedPath;
                    }
                }
            }
            if (ExportPath != null)
            {
                int fileCounter = 1;
                bool fileExists = true;

                string docName = RTFDocMain.GetDocName(_docImplData);
                // Strips every invalid file-name character. After a removal, j is decremented so
                // that the character that moved into that index is checked as well.
                foreach (char i in System.IO.Path.GetInvalidFileNameChars())
                {
                    for (int j = 0; j < docName.Length; j++)
                    {
                        if (docName[j] == i)
                        {
                            docName = docName.Remove(j, 1);
                            j--;
                        }
                    }
                }
                // Picks the first free name: "Act.pdf", then "Act (2).pdf", "Act (3).pdf" and so
                // on, checking each against the disk.
                while (fileExists)
                {
                    fileName = docName;
                    if (fileCounter > 1)
                    {
                        fileName += string.Format(" ({0})", fileCounter);
                    }
                    fileName += ".pdf";
                    fileName = System.IO.Path.Combine(ExportPath, fileName);
                    fileExists = File.Exists(fileName);
                    fileCounter++;
                }

            }
            try
            {
                // The export options are read from a per-firm user configuration entry.
                var cfgDic = ZvitClientInterface.UserConfig.GetConfig(@"FormPrintToPDFWithBarcode" + Client.Globals.CurrentFirm.ToString());
                string kvtNumber = "";

                byte[] arr;
                if (ExportPath != null)
                {
                    byte[] tempArr = PDFExport.ExportToPdf(Client.Globals.Ctx, _docImplData, cfgDic, out kvtNumber);
                    // A non-empty receipt number is inserted before the extension, so "Act
                    // (2).pdf" with number 15 becomes "Act (2)-15.pdf".
                    if (kvtNumber != String.Empty)
                    {
                        fileName = Regex.Replace(fileName, @"\.pdf$", "-" + kvtNumber + ".pdf");
                    }
                    File.WriteAllBytes(fileName, tempArr);
                }
                else
                {
                    // With no export path, as in background mode, the PDF bytes are kept in
                    // _ExportBody for the caller instead of being written.
                    arr = PDFExport.ExportToPdf(Client.Globals.Ctx, _docImplData, cfgDic, out kvtNumber);
                    _ExportBody = arr;
                }
       
                // The receipt section is added only for a file written to disk. The file is
                // reread, extended and overwritten in place.
                if (exportWithKvt && fileName != null)
                {
                    var reportAddInfo = PrintingBase.Create(Client.Globals.Ctx).GetReportAddInfo(DocImplData.FCardCode, ZvitShared.Helpers.PdfKvtPrintType.Real);
                    if (reportAddInfo != null && reportAddInfo.Sections.Count > 0)
                    {
                        byte[] arrWithKvt = MELVILIA.Report.ReportDraw.ExtendDocumentWithSection(fileName, reportAddInfo, new System.Drawing.SizeF(1000, 800), new MELVILIA.Report.ReportMargin() { Left = 0.25f, Top = 0.25f, Right = 0.25f, Bottom = 0.25f });
                        File.WriteAllBytes(fileName, arrWithKvt);
                    }
                }

            }
            catch (UnauthorizedAccessException e)
            {
                // On access denial the message names the file, and the remembered path is cleared
                // so that the next export asks for a folder again.
                MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fileName, ZvitInterface.GalsaRix.FileAccessDenied), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExportPath = null;
                return false;
            }

            return true;
        }

        private void SetVisibleFields(bool visible)
        {
        }

        public ZvitData.RepDS.DOCSIGNRow ToSigningReestr(bool ovveride, out bool addedToSignRst, bool reAssignID, bool isFirstSignatureToCounterpart = false)
        {
            // Edits are committed before the document is added to the signing registry, so the
            // registry entry reflects them.
            StoreData();
            return RtfRstManager.ToSigningReestr(_docImplData, ovveride, out addedToSignRst, reAssignID, isFirstSignatureToCounterpart);
        }

        public void Delete()
        {
            // Blocked documents are left untouched. Otherwise the lifetime resource is released,
            // then the document is closed and deleted on the server.
            if (!_docImplData.IsBlocked)
            {
                Guid resId = _docImplData.DocResourceID;
                long cardCode = _docImplData.FCardCode;

                if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization && ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(resId))
                {
                    ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(resId);
                }
                ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
                ZvitInterface.ObjHelper.GetReps.DeleteDocument(cardCode);
            }
        }

        public void SetFilter(string navFilter)
        {
        }

        public string SaveMsg
        {
            get
            {
                return null;
            }
        }

        public void StoreData()
        {
            // Other methods call this to move pending edits from the view into the document before
            // reading its values.
            _ModernViewControl.CommitChanges();
        }

        public void SelectEvent(ZvitInterface.RTFDoc.EventType eventType, long eventCode)
        {
        }

        public void SetFocus()
        {
        }

        #endregion

        internal void ScrollToSection(ESection section, string sectionIdent)
        {
        }

        /// <summary>
        /// Обновляет изображения на отчете
        /// </summary>
        internal void UpdateImages()
        {
            // Nothing is refreshed until BuildReport has run at least once.
            if (!_ReportIsBuilt)
                return;

            DocSendStt docSTT = _docImplData.IsArchivedDoc ? _docImplData.FDocSendStt : ZvitInterface.ObjHelper.GetReps.GetDocSTT(_docImplData.FCardCode);
            // The redraw happens when the send status differs from the last one seen, and also on
            // every call while the server reports the document approved.
            if (docSTT != _LastSendStt || ZvitInterface.ObjHelper.GetRTFs.CheckDocumentApproved(_docImplData.FCardCode))
            {
                //#16382
                _LastSendStt = docSTT;
                _ImagesModel.RefreshImages();
                _ModernViewControl.UpdateSigners(ZvitClientInterface.Client.Globals.FillSigner && !ZvitClientInterface.Client.Globals.ShowSigner ? _ImagesModel.SignersInfo : null, _ImagesModel.PrepareForDisplay(), _ImagesModel.SignQRImageList);

                if (_ModernViewControl.PageCount > 0) // This condintion fires only when called from background thread BG_RefreshShortCodes
                    _ModernViewControl.ProcessChanges();
            }
        }

        public void BeforeClose()
        {
            // Writes the view settings under the same per-user key the constructor read, so they
            // are restored next time.
            Dictionary<string, string> cfgDic = ZvitClientInterface.UserConfig.GetConfig(CFG_KEY + ZvitClientInterface.Client.Globals.UserID.ToString());
            _ModernViewControl.SaveSettings(cfgDic);
        }

        public void AppendixChanged(System.Collections.Generic.IList<ZvitInterface.RtfAppendixe> appendixItems)
        {
        }

        public void SetRefreshDelegate(Action callBack)
        {
        }

        public void SetContextMenuDelegate(Action callBack)
        {
        }


    }
}
