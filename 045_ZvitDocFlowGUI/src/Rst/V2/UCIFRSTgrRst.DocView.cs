/*
 * Loads a register of documents of the ifrs register type into the grid and drives what happens
 * when a row is selected, opened or refreshed. LoadDocThread fetches a data set from the IDFDocsV2
 * service, sorts its EXTRACTION table and links it to the query table, after which SetupGridView
 * and PerformActionsAfterShowDocs adjust the grid. The current record is taken from the grid's
 * active data row or else from bsDocs.Current, and that row feeds GetCurDocRecInfo, GetCurDocInfo
 * and OpenDocView. SetCurPropsDoc loads _CurPropsDoc, which PreparePossibleActions then reads to
 * fill the action labels of the properties panel, while CheckShowRVS maintains a tab listing iXBRL
 * signature data. RefreshRecord re-reads a single row from the service and either copies it back
 * or deletes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using ZvitDocFlowInterface.Rst.V2;

using ZvitClientInterface;

using ZvitDocFlowGUI.V2.Rst;

using ZvitData;


using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;

using EvreTix;
using EvreTix.Ifrs;
using EvreTix.RTFDoc;
using EvreTix.Doc;

using ZvitShared.Helpers;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

using EvreTix.Doc.DocProps;


using ZvitDocFlowGUI.V2.HelperForms;

using MELVILIA.Config;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase,
        ITabUserControlPopupOnly,
        ITabPropsDocEditAdapter,
        IConditionalFullyUpdatingTab
    {
        #region Заповнення даних

        /// <summary>
        /// Base query parameters: the ifrs register type, limited to the resolved current firm and
        /// the current user.
        /// </summary>
        protected override ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams InitRstQryParams()
        {
            return new ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams()
            {
                RstType = GalsaRixTypes.ifrs,
                IdOrg = Client.Globals.CurrentFirmResolved,
                IdUser = Client.Globals.UserID
            };
        }

        /// <summary>
        /// Works on the LoadThParams instance passed in as object and writes its results back into
        /// it (SeekRstParams, GalsaRixCommon) instead of returning them. It also replaces
        /// _SummaryCalc.Summaries, which is shared by the control. Any exception is shown in a
        /// message box and swallowed, so the fields keep whatever was set before the failure.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            var param = p as LoadThParams;
            try
            {
                // Any condition keyed SENDSTTNAME is removed from the conditions before the
                // request is sent, so that condition never reaches this query.
                if (param.SeekRstParams?.Conditions != null)
                {
                    param.SeekRstParams.Conditions.Renew();
                    if (param.SeekRstParams.Conditions[SENDSTTNAME] != null)
                    {
                        param.SeekRstParams.Conditions.Remove(param.SeekRstParams.Conditions[SENDSTTNAME]);
                        param.SeekRstParams.Conditions.Renew();
                    }
                }
                var svc = MELVILIAEnvironment.GetObject<IDFDocsV2>();

                // Summaries are requested together with the rows because they are copied into
                // _SummaryCalc further down.
                param.SeekRstParams.RetSummaries = true;

                // GetMinGalsaRix takes the parameters by ref and also returns a parameter object.
                // The returned object replaces param.SeekRstParams, and its DS data set becomes
                // the grid source.
                var (dsGalsaRixCommon, seekRstParams) = svc.GetMinGalsaRix(ref param.SeekRstParams);
                param.SeekRstParams = seekRstParams;
                param.GalsaRixCommon = dsGalsaRixCommon.DS;

                // The sort is made physical. The sorted copy from ToTable replaces the table's
                // rows through Clear and Merge, so the rows themselves, not just a view, follow
                // SORTCODE, then SORTNUM, then CODE. For example, rows with SORTCODE 2 and 1 end
                // up stored as 1, 2.
                DataView dv = param.GalsaRixCommon.Tables["EXTRACTION"].DefaultView;
                dv.Sort = "SORTCODE, SORTNUM, CODE";
                DataTable sorted = dv.ToTable();
                param.GalsaRixCommon.Tables["EXTRACTION"].Clear();
                param.GalsaRixCommon.Tables["EXTRACTION"].Merge(sorted);

                // Relation "R" links query.CODE to EXTRACTION.idparent, which gives each query row
                // its extraction rows as children. Passing false adds no constraints, so child
                // rows without a matching parent do not throw. The relation is added only when the
                // set has none, which avoids a duplicate name if the same data set comes back.
                if (param.GalsaRixCommon.Relations.Count == 0)
                {
                    param.GalsaRixCommon.Relations.Add("R",
                        param.GalsaRixCommon.Tables["query"].Columns["CODE"],
                        param.GalsaRixCommon.Tables["EXTRACTION"].Columns["idparent"],
                        false);
                }

                // The old list is emptied before the reference is swapped for the summaries
                // returned with the query.
                _SummaryCalc.Summaries.Clear();
                _SummaryCalc.Summaries = param.SeekRstParams.Summaries;

                // Status navigation is filled from the GALSARIX table only when the service
                // returned StatusNav.
                if (param.SeekRstParams.StatusNav != null)
                    RDStatusGroup.FillTable(param.SeekRstParams.StatusNav, param.GalsaRixCommon.Tables["GALSARIX"],
                        GalsaRixTypes.ifrs);
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DOCNUM gets NumFieldComparer as its sort comparer only when that column exists in the
        /// first band. Route filtering, summaries, hidden column groups and the menu are then
        /// applied in this order.
        /// </summary>
        protected override void SetupGridView(ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams sp)
        {
            var band = UGDocs.DisplayLayout.Bands[0];

            if (band.Columns.IndexOf("DOCNUM") >= 0)
            {
                band.Columns["DOCNUM"].SortComparer = new NumFieldComparer();
            }
            FilterRouteSelected();
            SetSummaries();
            HideColGroups();
            UpdateMenu();
        }

        protected override void PerformActionsAfterShowDocs()
        {
            // Rows are redrawn through UGDocsRowsRefresh, which wraps the refresh in
            // BeforeShowDoc/AfterShowDoc, and only then is the column view refreshed.
            this.UGDocsRowsRefresh(RefreshRow.RefreshDisplay);
            RefreshGridColumnsView();
        }

        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
            _ = HideEmptyColumns;
        }
        #endregion

        #region SetCurPropsDoc

        /// <summary>
        /// The archive flag is ignored, so both overloads load the properties document the same
        /// way.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode, bool isArchive)
        {
            SetCurPropsDoc(cardCode);
        }

        /// <summary>
        /// The previous _CurPropsDoc is released first, and its template is disposed only when
        /// TemplateOwner says the props document owns it. A cardCode of zero or less leaves
        /// _CurPropsDoc null. So does any exception from OpenDocumentForProp, which is caught
        /// without reporting, so later readers of _CurPropsDoc must expect null.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode)
        {
            IReps svc = MELVILIAEnvironment.GetObject<IReps>();

            if (this._CurPropsDoc != null)
            {
                if (this._CurPropsDoc.FTmpl != null && this._CurPropsDoc.TemplateOwner)
                    this._CurPropsDoc.FTmpl.Dispose();
                this._CurPropsDoc = null;
            }
            if (cardCode <= 0)
                return;
            try
            {
                _CurPropsDoc = svc.OpenDocumentForProp(cardCode);
            }
            catch
            {
                return;
            }
        }

        #endregion

        #region Задання можливих дій

        /// <summary>
        /// For a non-archived document it fills the sign and enable labels and the resend-receipt
        /// flag, then returns true. For an archived one it sets only archive actions and returns
        /// false. It reads _CurPropsDoc, so SetCurPropsDoc must have loaded it first. Inside the
        /// try block, any failure clears both labels and is logged.
        /// </summary>
        protected override bool PreparePossibleActions(RTFDocRoute route, MailAddrType sender)
        {
            if (!_PropsTabViewer.DocData.IsArchivedDoc)
            {
                try
                {
                    bool isReadonly = !ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)
                        && ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, _CurPropsDoc.FormCode);
                    SubSystemAccess.IsAccess(SubSystems.IFRS, SettingsType.EditOwnIfrs, false);
                    SubSystemAccess.IsAccess(SubSystems.IFRS, SettingsType.RouteRepeatCardFirstAll, false);

                    string s1get, s2sign, s3enab;
                    EnableOperations eo;
                    // Form codes 19632 and 19633 that are already SendSigned get
                    // EnableOperations.None. Every other combination gets All.
                    if ((_CurPropsDoc.FormCode == 19632 || _CurPropsDoc.FormCode == 19633) && _CurPropsDoc.FDocSendStt == DocSendStt.SendSigned)
                        eo = EnableOperations.None;
                    else
                        eo = EnableOperations.All;

                    // On the Distribution route, a SendSigned status is passed to the label
                    // builder as UnknownYet, so the labels are built as if the send status were
                    // not yet known.
                    DocSendStt docSendSttCorr = _CurPropsDoc.FDocSendStt;
                    if (route == ZvitInterface.RTFDoc.RTFDocRoute.Distribution && docSendSttCorr == ZvitInterface.DocSendStt.SendSigned)
                        docSendSttCorr = ZvitInterface.DocSendStt.UnknownYet;

                    // SetDefaultActionLabels returns three labels through out parameters, and only
                    // s2sign and s3enab are used below. The trash flag is passed as true when
                    // INTRASH equals 1.
                    DocPropsHelper.SetDefaultActionLabels(_CurPropsDoc.FCardCode, _CurPropsDoc.FormCode, docSendSttCorr,
                        _CurPropsDoc.FStatus, eo,
                        false, false, false, false, true,
                        _CurPropsDoc.FCardData.INTRASH == 1, 0, _CurPropsDoc.FCardData.MOVETYPE,
                        true, false, out s1get, out s2sign, out s3enab, SubSystems.IFRS);

                    // Templates with CHARCODE Q2010001 or Q2020001 get no sign or enable action.
                    if (_CurPropsDoc.FTmpl.FTmplData.CHARCODE == "Q2010001" || _CurPropsDoc.FTmpl.FTmplData.CHARCODE == "Q2020001")
                    {
                        s2sign = string.Empty;
                        s3enab = string.Empty;
                    }

                    // Outside IFRS mode only the sign label can remain.
                    if (!this._isIFRS)
                        s3enab = string.Empty;

                    _PropsTabViewer.SetActionContent(s2sign, s3enab);
                }
                catch (Exception ex)
                {
                    _PropsTabViewer.SetActionContent(string.Empty, string.Empty);
                    MELVILIA.Config.Logger.LogException(ex);
                }

                // The resend-receipt action is considered only for four send statuses. Vendor and
                // BankVendor senders never get it, and any other sender gets it when
                // CheckDocHasNewRcvKvt reports a new receipt. For example, SendGet with a default
                // sender and a new receipt enables it. This block runs outside the try, so it
                // relies on _CurPropsDoc being loaded.
                bool BdocgetEnab = false;
                if (_CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.SendSigned ||
                  _CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.SendGet ||
                  _CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.CheckedNoControlSum ||
                  _CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.Brief)
                {
                    switch (sender)
                    {
                        case MailAddrType.Vendor:
                        case MailAddrType.BankVendor:
                            BdocgetEnab = false;
                            break;
                        default:
                            BdocgetEnab = ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode);
                            break;
                    }
                }
                _PropsTabViewer.SendKvtAgainEnabled = BdocgetEnab;
            }
            else
            {
                string s2sign = string.Empty;
                string s3enab = string.Empty;

                // Archived documents start with empty labels, which SetArchivesActionIfNeeded may
                // fill by ref.
                PossibleActionsPreparer.SetArchivesActionIfNeeded(_CurPropsDoc.FCardCode, ref s2sign, ref s3enab);

                _PropsTabViewer.SetActionContent(s3enab, s2sign);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Both overloads bracket the grid row refresh with BeforeShowDoc and AfterShowDoc. The
        /// second overload passes recursive on, so rows in descendant bands are refreshed too.
        /// </summary>
        private void UGDocsRowsRefresh(RefreshRow action)
        {
            this.BeforeShowDoc();

            ugDocs.Rows.Refresh(action);

            this.AfterShowDoc();
        }

        private void UGDocsRowsRefresh(RefreshRow action, bool recursive)
        {
            this.BeforeShowDoc();
            ugDocs.Rows.Refresh(action, recursive);
            this.AfterShowDoc();
        }
        #endregion

        #region Робота с документом

        /// <summary>
        /// The record is the grid's active row when that is a data row, otherwise bsDocs.Current.
        /// It returns false, with the out values left at zero or null, when there is no current
        /// item, the item is not a DataRowView, or CODE is null. ROUTE falls back to Outgoing when
        /// the column is missing or empty, and sender is always 0.
        /// </summary>
        private bool GetCurDocRecInfo(out long cardCode, out string charCode, out RTFDocRoute route, out MailAddrType sender)
        {
            cardCode = 0;
            charCode = null;
            route = 0;
            sender = 0;

            if (bsDocs.Current == null)
                return false;
            var rw = ((ugDocs.ActiveRow?.IsDataRow ?? false ? ugDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView)
                ?.Row;
            if (rw == null)
                return false;
            if (rw.IsNull("CODE"))
                return false;

            cardCode = Convert.ToInt64(rw["CODE"]);
            charCode = rw["CHARCODE"].ToString();

            if (rw.Table.Columns.Contains("ROUTE") && rw["ROUTE"] != null && rw["ROUTE"] != DBNull.Value)
                route = (RTFDocRoute)(Convert.ToInt16(rw["ROUTE"]));
            else
                route = RTFDocRoute.Outgoing;

            sender = 0;
            return true;
        }

        /// <summary>
        /// Uses the same row lookup as the private overload. isCard is always true, isArchive
        /// always false and idOrg always the resolved current firm, even when false is returned.
        /// </summary>
        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive,
            out MailAddrType sender, out long idOrg)
        {
            isCard = true;
            cardCode = 0;
            charCode = null;
            route = 0;
            isArchive = false;
            sender = 0;
            idOrg = Client.Globals.CurrentFirmResolved;

            if (bsDocs.Current == null)
                return false;
            var rw = ((ugDocs.ActiveRow?.IsDataRow ?? false ? ugDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView)
                ?.Row;
            if (rw == null)
                return false;
            if (rw.IsNull("CODE"))
                return false;

            isCard = true;
            cardCode = Convert.ToInt64(rw["CODE"]);
            charCode = rw["CHARCODE"].ToString();

            if (rw.Table.Columns.Contains("ROUTE") && rw["ROUTE"] != null && rw["ROUTE"] != DBNull.Value)
                route = (RTFDocRoute)(Convert.ToInt16(rw["ROUTE"]));
            else
                route = RTFDocRoute.Outgoing;

            isArchive = false;

            sender = 0;
            return true;
        }

        /// <summary>
        /// Отримання доступу до файла документу для форми редагування документу
        /// </summary>
        /// <param name="CardCode">Код картки документу</param>
        /// <param name="isNakl">Чи відображається документ для перегляду - накладної</param>
        /// <param name="isNew">Чи створюється новий документ</param>
        /// <param name="charCode">Код конкретного документу</param>
        /// <param name="route">Вхідний/Вихідний/Накладна</param>
        protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew,
                                                  string charCode, RTFDocRoute route, long idOrg)
        {
            // readOnly decides whether the editor's ReadOnly is assigned at the end, and bReadOnly
            // is the value assigned. So readOnly true with bReadOnly false explicitly opens an
            // editable view. iCtrlSum, -1, is written as FCtrlSum before documents in New status
            // are saved again.
            int iCtrlSum = -1;
            bool readOnly = false;
            bool bReadOnly = false;
            IUCDocEdit c = null;

            ZDocumentImplData zd = null;
            // A READONLYTMPL value of 1 bypasses all route and status handling below, and the view
            // always opens read-only.
            var rwViaRst = (((ugDocs.ActiveRow?.IsDataRow ?? false ? ugDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView)
                ?.Row);

            if (Convert.ToInt32(rwViaRst["READONLYTMPL"]) == 1)
            {
                zd = ObjHelper.GetReps.OpenDocument(CardCode, false);
                zd.ReadOnly = true;
                int status = ObjHelper.GetReps.GetDocStatus(CardCode);
                // A document in New status first runs its script through OpenDocument with scripts
                // allowed, and is then saved with control sum -1 before it is shown.
                if (status == (int)DocStatus.New)
                {
                    //оновлюємо контрольну суму.
                    VisualDocument v = zd.GetDocumentInstance();
                    v.Script.isScriptAllow = true;
                    v.Script.OpenDocument();
                    zd.FCtrlSum = iCtrlSum;
                    zd.SaveDocument(ObjHelper.GetReps);
                }
                c = DocManager.OpenDocView(zd, new IfrsDocEditParams(), SubSystems.IFRS, false, null, true);
                c.ReadOnly = true;
                return c;
            }

            var sendStatus = ObjHelper.GetReps.GetDocSendStt(CardCode);
            // In non-IFRS mode, or when trash is selected, the document starts as read-only.
            if (!_isIFRS || ParamsControl.IsIntrashSelected)
            {
                bReadOnly = true;
                readOnly = true;
            }
            // The short code replaces I, X, R, B and Y with spaces, trims, and keeps the first
            // five characters. For example, "10400I01" becomes "10400 01" and then "10400". The
            // result must still have at least five characters, or Substring throws.
            var shortCharCode = charCode.Replace(@"I", @" ").Replace(@"X", @" ").Replace(@"R", @" ").Replace(@"B", @" ").Replace(@"Y", @" ").Trim().Substring(0, 5);
            // Short codes 10400, 10401 and 10402 mark the documents that get the signature and
            // iXBRL handling on the outgoing route.
            bool IsApprCnt = shortCharCode == "10400" || shortCharCode == "10401" || shortCharCode == "10402";
            if (route == ZvitInterface.RTFDoc.RTFDocRoute.Incoming)
            {
                // When the active row is a child data row, the EDRPOU values are read from its
                // parent row, so extraction rows use the values of their document row.
                var activeRow = (ugDocs.ActiveRow.ParentRow != null && ugDocs.ActiveRow.ParentRow.IsDataRow)
                  ? ugDocs.ActiveRow.ParentRow
                  : ugDocs.ActiveRow;
                var A__EDRPOU = GetCelValue(activeRow.Cells, "EDRPOU_A")?.ToString();
                var AK_EDRPOU = GetCelValue(activeRow.Cells, "EDRPOU_AK")?.ToString(); ;
                // When the current firm matches EDRPOU_A, editing depends on IfrsCanEditIncomingA,
                // except for charCode Q3010001, which stays editable. The EDRPOU_AK check runs
                // second, so when both codes match its result overrides the first.
                if (A__EDRPOU == Client.Globals.CurrentFirmEDRPOU)
                {
                    bReadOnly = charCode != "Q3010001" && !ObjHelper.GetReps.IfrsCanEditIncomingA(CardCode);
                    readOnly = true;
                }
                if (AK_EDRPOU == Client.Globals.CurrentFirmEDRPOU)
                {
                    bReadOnly = !ObjHelper.GetReps.IfrsCanEditIncomingAK(CardCode);
                    readOnly = true;
                }

                //Для не МСФО створювачам на вході завжди відкриваємо як перегляд
                if (!_isIFRS)
                {
                    bReadOnly = true;
                    readOnly = true;
                }

                //Для аудиторів зі спеціялізованими екземплярами - влаштовуємо перехід на спеціялізацію
                VisualDocument v;
                PropertyInfo d;
                // An auditor with a New document and the IFRS_Auditor module allowed gets ROUTE
                // set to 3 in the loaded document. Route 3 is recorded through SetRouteXBRL on
                // this card, or on the parent card when the document has no ROUTE property. The
                // status is set to Active on the loaded object, and the view opens directly
                // without applying any read-only flags.
                if (this.IsAuditor && ObjHelper.GetReps.GetDocStatus(CardCode) == (int)DocStatus.New
                    && MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRS_Auditor))
                {
                    zd = ObjHelper.GetReps.OpenDocument(CardCode, false);
                    v = zd.GetDocumentInstance();
                    d = v.GetPropertyInfoByName("ROUTE");
                    if (d != null)
                    {
                        v.SetValue(d, 3);
                        ObjHelper.GetReps.SetRouteXBRL(CardCode, 3);
                    }
                    else
                    {
                        var idparent = ObjHelper.GetReps.GetIDParentByCardCode(CardCode);
                        ObjHelper.GetReps.SetRouteXBRL(idparent, 3);
                    }
                    zd.FStatus = DocStatus.Active;
                    c = DocManager.OpenDocView(zd, new IfrsDocEditParams(), SubSystems.IFRS, false, null, true);
                    return c;
                }

                // This applies only to a view that is to be opened explicitly editable. If the
                // parent has iXBRL, Yes opens a read-only view, No deletes the iXBRL and keeps
                // editing, and Cancel or closing the dialog returns null so nothing opens.
                if (!bReadOnly & readOnly)
                {
                    var idparent = ObjHelper.GetReps.GetIDParentByCardCode(CardCode);
                    if (ObjHelper.GetReps.ExistsXBRL(idparent))
                    {
                        switch (MsgBox.Show("Редагування звіту призведе до видалення iXBRL. Відкрити в режимі перегляду?",
                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            case DialogResult.Yes:
                                bReadOnly = true;
                                break;
                            case DialogResult.No:
                                ObjHelper.GetReps.DelXBRL(idparent);
                                break;
                            default:
                                return null;
                        }
                    }
                }
            }
            // Here a SendSigned document that is not one of the IsApprCnt codes gets bReadOnly
            // true while readOnly stays false. Its read-only state therefore comes only from
            // zd.ReadOnly at the send-status check below.
            if ((route == ZvitInterface.RTFDoc.RTFDocRoute.Outgoing) && _isIFRS)
            {
                if (IsApprCnt || sendStatus == (int)DocSendStt.SendSigned)
                {
                    bReadOnly = true;
                    if (IsApprCnt)
                    {
                        readOnly = true;
                        bReadOnly = false;

                        if (sendStatus != (int)DocSendStt.NotSent)
                        {
                            // For an IsApprCnt document that has already been sent, editing
                            // requires removing the signatures. Yes removes them, No opens
                            // read-only and Cancel returns null.
                            readOnly = false;
                            switch (MsgBox.Show("Для редагування документа необхідно зняти підписи. Продовжити?",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                case DialogResult.Yes:
                                    bReadOnly = false;
                                    // The order matters: the signature is cancelled and the old
                                    // send status is saved as the pack status before the
                                    // document's own status is reset to NotSent.
                                    ProcessAction(DocActions.CancelSign, DocState.Process, false, true);
                                    ObjHelper.GetReps.SavePackDocSTT(CardCode, (DocSendStt)sendStatus);
                                    ObjHelper.GetReps.SaveDocSTT(CardCode, (int)DocSendStt.NotSent);
                                    ObjHelper.GetReps.SetCardFlags(1, true, CardCode, true);
                                    ObjHelper.GetReps.SetCardFlags(1, false, CardCode, false);
                                    break;
                                case DialogResult.No:
                                    readOnly = true;
                                    bReadOnly = true;
                                    break;
                                default:
                                    return null;
                            }
                        }
                        // Even after the signature step, a parent that has iXBRL asks again. Yes
                        // opens read-only, No deletes the iXBRL and opens editable, and Cancel
                        // returns null.
                        var idparent = ObjHelper.GetReps.GetIDParentByCardCode(CardCode);
                        if (ObjHelper.GetReps.ExistsXBRL(idparent))
                        {
                            readOnly = false;
                            switch (MsgBox.Show("Редагування звіту призведе до видалення iXBRL. Відкрити в режимі перегляду?",
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                            {
                                case DialogResult.Yes:
                                    readOnly = true;
                                    bReadOnly = true;
                                    break;
                                case DialogResult.No:
                                    readOnly = true;
                                    bReadOnly = false;
                                    ObjHelper.GetReps.DelXBRL(idparent);
                                    break;
                                default:
                                    return null;
                            }
                        }
                    }
                }
            }
            _PrevOpenedCardCode = CardCode;
            zd = ObjHelper.GetReps.OpenDocument(CardCode, false);
            // The send status is read again after the dialogs, so a document whose signatures were
            // just removed reads NotSent and stays editable. Any other non-NotSent status makes a
            // document read-only unless it is IsApprCnt.
            if (!IsApprCnt && ObjHelper.GetReps.GetDocSendStt(CardCode) != (int)DocSendStt.NotSent)
            {
                zd.ReadOnly = true;
            }

            if (ObjHelper.GetReps.GetDocStatus(CardCode) == (int)DocStatus.New)
            {
                //оновлюємо контрольну суму.
                VisualDocument v = zd.GetDocumentInstance();
                v.Script.isScriptAllow = true;
                v.Script.OpenDocument();
                zd.FCtrlSum = iCtrlSum;
                zd.SaveDocument(ObjHelper.GetReps);
            }

            c = DocManager.OpenDocView(zd, new IfrsDocEditParams(), SubSystems.IFRS, false, null, true);
            // The editor's ReadOnly is changed only when readOnly was set. Otherwise it is left as
            // DocManager.OpenDocView produced it.
            if (readOnly)
                c.ReadOnly = bReadOnly;
            return c;
        }

        #endregion

        #region  IDocView

        /// <summary>
        /// Returns null when there is no current item, the item is not a DataRowView, or CODE is
        /// DBNull. Otherwise it builds the info with GetDocInfo.
        /// </summary>
        protected override PDRstUtils.DocInfo GetCurDocInfo()
        {
            if (bsDocs.Current == null)
                return null;
            var rw = ((ugDocs.ActiveRow?.IsDataRow ?? false ? ugDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView)
                           ?.Row;
            if (rw == null)
                return null;
            if (rw["CODE"] == DBNull.Value)
                return null;

            return GetDocInfo(rw);
        }

        protected override PDRstUtils.DocInfo GetDocInfo(DataRow rw)
        {
            // The info is built from SENDSTT with the fixed arguments shown, and SDocType is
            // always 10200.
            var docInfo = new PDRstUtils.DocInfo(rw["SENDSTT"], null, null, null, 2)
            {
                CardCode = Convert.ToInt64(rw["CODE"]),
                FormCode = Convert.ToInt64(rw["FCODE"]),
                SDocType = 10200
            };
            // Route and partner EDRPOU are set only when a ROUTE value exists. A missing or empty
            // PEDRPOU then gives an empty string.
            if (rw.Table.Columns.Contains("ROUTE") && rw["ROUTE"] != null && rw["ROUTE"] != DBNull.Value)
            {
                var route = Convert.ToInt16(rw["ROUTE"]);
                docInfo.Route = route;
                string pedrpou = string.Empty;
                if (rw.Table.Columns.Contains("PEDRPOU") && rw["PEDRPOU"] != null && rw["PEDRPOU"] != DBNull.Value)
                {
                    pedrpou = rw["PEDRPOU"].ToString();
                }
                docInfo.PartnerEDRPOU = pedrpou;
            }
            if (rw.Table.Columns.Contains(STATUS))
            {
                var stt = rw[STATUS];
                // A missing or null status becomes 0.
                docInfo.Status = (stt == null || stt == DBNull.Value) ? 0 : Convert.ToInt32(stt);
            }
            return docInfo;
        }

        /// <summary>
        /// Отображает\Скрывает таб с подписями iXBRL
        /// </summary>
        protected override void CheckShowRVS(long cardCode)
        {
            // The "xbrl_p7s" tab is created once with its list view. If the tab exists but has no
            // controls, the list view is built again, and otherwise the first control is reused as
            // the UltraListView.
            var tab = _PropsTabViewer.FindCustomTab("xbrl_p7s");
            UltraListView ulw;
            if (tab == null)
            {
                tab = _PropsTabViewer.CreateCustomTab("xbrl_p7s", "Підписи iXBRL");
                ulw = new UltraListView();
                ulw.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                ulw.Dock = DockStyle.Fill;
                ulw.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                ulw.ItemSettings.SelectionType = SelectionType.Single;
                ulw.ShowGroups = false;
                ulw.DrawFilter = new DocPropsDrawFilter();
                ulw.View = UltraListViewStyle.List;
                ulw.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 30);
                ulw.ViewSettingsList.MultiColumn = false;
                tab.TabPage.Controls.Add(ulw);
            }
            else if (tab.TabPage.Controls.Count == 0)
            {
                ulw = new UltraListView();
                ulw.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                ulw.Dock = DockStyle.Fill;
                ulw.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                ulw.ItemSettings.SelectionType = SelectionType.Single;
                ulw.ShowGroups = false;
                ulw.DrawFilter = new DocPropsDrawFilter();
                ulw.View = UltraListViewStyle.List;
                ulw.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 30);
                ulw.ViewSettingsList.MultiColumn = false;
                tab.TabPage.Controls.Add(ulw);
            }
            else
            {
                ulw = tab.TabPage.Controls[0] as UltraListView;
            }
            if (cardCode > 0)
            {
                // Signature data is read for the parent card when GetIDParentByCardCode returns a
                // positive value, and for the card itself otherwise. An empty result, or a
                // cardCode of zero or less, hides the tab.
                var idparent = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                var c = idparent > 0 ? idparent : cardCode;

                ulw.Items.Clear();
                int i = 0;
                List<string> res = ObjHelper.GetReps.GetXBRLP7SCertInfo(c);

                if (res.Count == 0)
                {
                    tab.Visible = false;
                    return;
                }
                foreach (string val in res)
                    ulw.Items.Add((i++).ToString()).Tag = new PropItemInfo(val);

                var propMaxInfo = new PropMaxItemInfo();
                propMaxInfo.MaxCommentLength = 0;
                propMaxInfo.MaxValLength = 0;
                propMaxInfo.MaxCaptionLength = 0;
                // Each caption, value and comment is measured in the list's font and scaled by
                // 1.3. For example, text 100 pixels wide counts as 130. The maximum of each kind
                // is stored in PropMaxItemInfo on ulw.Tag.
                float lenMultiply = 1.3f;
                using (Graphics g = ulw.CreateGraphics())
                {
                    foreach (UltraListViewItem item in ulw.Items)
                    {
                        int length = (int)g.MeasureString(item.Text, ulw.Font).Width;
                        if (propMaxInfo.MaxCaptionLength < length * lenMultiply)
                            propMaxInfo.MaxCaptionLength = (int)(lenMultiply * length);

                        var pri = item.Tag as PropItemInfo;
                        if (pri != null)
                        {
                            length = (int)g.MeasureString(pri.Value, ulw.Font).Width;
                            if (propMaxInfo.MaxValLength < (int)(lenMultiply * length))
                                propMaxInfo.MaxValLength = (int)(lenMultiply * length);

                            length = (int)g.MeasureString(pri.Comment, ulw.Font).Width;
                            if (propMaxInfo.MaxCommentLength < length * lenMultiply)
                                propMaxInfo.MaxCommentLength = (int)(lenMultiply * length);
                        }
                    }
                }
                ulw.Tag = propMaxInfo;
                tab.Visible = true;
                _PropsTabViewer.ShowCustomTab("xbrl_p7s");
            }
            else
                tab.Visible = false;
        }

        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // _LockRebuildProps keeps this handler from running nested: a call made while the
            // counter is above zero returns at once, and the finally block always lowers the
            // counter again.
            if (_LockRebuildProps > 0)
                return;
            try
            {
                ++_LockRebuildProps;
                // Once every item has been read, the previous row is reloaded from the service,
                // the flag is reset, and the grid rows are redrawn.
                if (_PropsTabViewer.AllItemsHaveRead)
                {
                    if (_PrevRow != null)
                        RefreshRecord(_PrevRow);
                    _PropsTabViewer.AllItemsHaveRead = false;
                    UGDocsRowsRefresh(RefreshRow.RefreshDisplay);
                }
            }
            finally
            {
                --_LockRebuildProps;
            }
        }

        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                var svc = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                // The single document is requested by the row's CODE and IDORG, filtered by a new
                // collection built from the current conditions, so a row that no longer matches
                // them comes back empty.
                var rst = svc.GetGalsaRixSingleDoc(Convert.ToInt64(row["CODE"]), Convert.ToInt64(row["IDORG"]), Client.Globals.UserID, GalsaRixTypes.ifrs, new ConditionsCollection(ParamsControl.Conditions));
                var dt = rst.DS.Tables["GALSARIX"];
                // When the document no longer matches the conditions, the refreshed row is removed
                // from the list.
                if (dt.Rows.Count == 0)
                {
                    row.Delete();
                }
                else
                {
                    var rstRw = dt.Rows[0];
                    // Values are copied by column position, not by name, so column i of the
                    // service table must match column i of the row's table. Read-only columns are
                    // skipped.
                    for (int i = 0; i < row.Table.Columns.Count; ++i)
                        if (!row.Table.Columns[i].ReadOnly)
                            row[row.Table.Columns[i]] = rstRw[rstRw.Table.Columns[i]];
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
