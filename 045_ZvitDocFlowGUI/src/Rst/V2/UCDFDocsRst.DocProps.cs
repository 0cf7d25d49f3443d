/*
 * Drives the document-register grid and the properties panel of a document-flow view.
 * `SetupGridView` sets captions, visibility and sort comparers from the selected route filter.
 * `DoHideEmptyColumns` scans the data rows to hide columns that hold no meaningful value. The
 * current grid row (`bsDocs.Current`) feeds `GetCurDocRecInfo` and `GetCurDocInfo`.
 * `SetCurPropsDoc` loads the document into `_CurPropsDoc`, which `DocStateText` and
 * `PropsTabViewer_EndContentBuild` then read. `RefreshRecord` re-reads one row from the server
 * with the active filter conditions. It is called from the properties viewer once all items have
 * been read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitCorpGUI;
using EvreTix;
using EvreTix.RTFDoc;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using MELVILIA.Document;
using ZvitData.V2;
using ZvitDocFlowInterface.Rst.V2;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, IConditionalFullyUpdatingTab
    {
        protected override void SetupGridView(DFDocSeekRstParams sp)
        {
            // Only the top band is configured; every optional column is looked up with IndexOf
            // first, so a layout without that key is left alone.
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];

            UltraGridColumn colRoute = band.Columns.IndexOf("ROUTE") >= 0 ? band.Columns["ROUTE"] : null;
            UltraGridColumn colDate = band.Columns.IndexOf("CRTDATE") >= 0 ? band.Columns["CRTDATE"] : null;
            UltraGridColumn colName = band.Columns.IndexOf("SNDNAME") >= 0 ? band.Columns["SNDNAME"] : null;

            // The trash-date column shows only when the trash filter is selected and the grid
            // controller allows it.
            if (band.Columns.IndexOf("INTRASHDATE") >= 0)
                band.Columns["INTRASHDATE"].Hidden = !ParamsControl.IsIntrashSelected || !_GridController.CheckDTControllerVisState("INTRASHDATE");

            if (band.Columns.IndexOf("DOCNUM") >= 0)
                band.Columns["DOCNUM"].SortComparer = new EvreTix.RTFDoc.NumFieldComparer();

            RTFDocRoute routeKind = FilterRouteSelected();
            // The route column is hidden unless all routes are shown. It is also hidden when no
            // real caption was assigned (the header still equals the key), so an unlabelled column
            // never appears.
            if (colRoute != null)
                colRoute.Hidden = routeKind != RTFDocRoute.All || !_GridController.CheckDTControllerVisState("ROUTENAME") || colRoute.Header.Caption == colRoute.Key;

            // With all routes mixed, the date and name columns get combined captions covering both
            // directions. Outgoing gets the recipient-side captions. Any other route falls to the
            // last branch and gets the sender-side captions.
            if (routeKind == RTFDocRoute.All)
            {
                if (colDate != null)
                    colDate.Header.Caption = "Створено/Отримано";
                if (colName != null)
                    colName.Header.Caption = "Відправник/Отримувач";
            }
            else if (routeKind == RTFDocRoute.Outgoing)
            {
                if (colDate != null)
                    colDate.Header.Caption = "Отримано";
                if (colName != null)
                    colName.Header.Caption = "Отримувач";
            }
            else
            {
                if (colDate != null)
                    colDate.Header.Caption = "Створено";
                if (colName != null)
                    colName.Header.Caption = "Відправник";
            }

            // Icon-like columns get custom comparers so sorting follows their stored values rather
            // than the displayed images. The linked-docs column also gets its own grouping
            // evaluator.
            if (band.Columns.IndexOf(HASLINKED_DISP) >= 0)
            {
                band.Columns[HASLINKED_DISP].SortComparer = new LinkedDocsSortComparer();
                band.Columns[HASLINKED_DISP].GroupByEvaluator = new LinkedDocGroupEvaluator();
            }

            if (band.Columns.IndexOf(DOCDPAACC) >= 0)
                band.Columns[DOCDPAACC].SortComparer = new GrdImgSortComparer();
            if (band.Columns.IndexOf(HASGOVQRY) >= 0)
                band.Columns[HASGOVQRY].SortComparer = new GrdImgSortComparer();
            if (band.Columns.IndexOf(ISARCHIVE) >= 0)
                band.Columns[ISARCHIVE].SortComparer = new GrdImgSortComparer();
            if (band.Columns.IndexOf(CHECKRVS) >= 0)
                band.Columns[CHECKRVS].SortComparer = new GrdImgSortComparer();

            // Summaries, column groups and the menu are updated after captions and visibility are
            // settled. BeforeRefreshRst runs last.
            SetSummaries();

            HideColGroups();
            UpdateMenu();
            ugDocs.DisplayLayout.Bands[0].Columns[DELAY_REGDATE].CellAppearance.ForeColor = Color.Red;

            BeforeRefreshRst();
        }

        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
            // When hiding is off, the column visibility set elsewhere is kept unchanged.
            if (!this.HideEmptyColumns)
                return;

            UltraGridColumn[] cols = null;
            string[] colsKeys = null;
            // One flag per visible column. It becomes true once any data row has a meaningful
            // value in it and stays true, because flagged columns are skipped on later rows. At
            // the end, a flag of true keeps the column visible.
            bool[] whenNullCols = null;
            UltraGridColumn colGroupId = band.Columns.IndexOf(GRPID) >= 0 ? band.Columns[GRPID] : null;
            UltraGridColumn colIsLinked = band.Columns.IndexOf(HASLINKED_DISP) >= 0 ? band.Columns[HASLINKED_DISP] : null;
            UltraGridColumn colDelayRegD = band.Columns.IndexOf(DELAY_REGDATE) >= 0 ? band.Columns[DELAY_REGDATE] : null;
            UltraGridColumn colHasAnswer = band.Columns.IndexOf(HASGOVQRY) >= 0 ? band.Columns[HASGOVQRY] : null;
            UltraGridColumn colIsArchive = band.Columns.IndexOf(ISARCHIVE) >= 0 ? band.Columns[ISARCHIVE] : null;
            UltraGridColumn colCheckRVS = band.Columns.IndexOf(CHECKRVS) >= 0 ? band.Columns[CHECKRVS] : null;

            // If there are no data rows, cols stays null and no column visibility changes.
            foreach (UltraGridRow r in this.ugDocs.Rows)
            {
                if (!r.IsDataRow)
                    continue;
                
                DFDocsDS.GALSARIXRow rw = (r.ListObject as DataRowView).Row as DFDocsDS.GALSARIXRow;

                // The column arrays are built lazily on the first data row, in the order of
                // visColKeys.
                if (cols == null)
                {
                    var lstCols = new List<UltraGridColumn>();
                    var lstColKeys = new List<string>();
                    foreach (string colKey in visColKeys)
                    {
                        lstCols.Add(band.Columns[colKey]);
                        lstColKeys.Add(colKey);
                    }
                    cols = lstCols.ToArray();
                    colsKeys = lstColKeys.ToArray();
                    whenNullCols = new bool[cols.Length];
                    // While the filter row is visible, every column with an active filter
                    // condition is pre-flagged. This keeps it visible so the user can still see
                    // and clear the filter.
                    if (this.ugDocs.Rows.FilterRow != null && !this.ugDocs.Rows.FilterRow.Hidden)
                    {
                        foreach (ColumnFilter cf in band.ColumnFilters)
                        {
                            if (cf.FilterConditions.Count > 0 && Array.IndexOf(cols, cf.Column) >= 0)
                                whenNullCols[Array.IndexOf(cols, cf.Column)] = true;
                        }
                    }
                }

                for (int i = 0; i < cols.Length; i++)
                {
                    if (whenNullCols[i])
                        continue;
                    UltraGridColumn col = cols[i];
                    object value = r.GetCellValue(col);
                    string svalue = value as string;

                    // An empty string counts as no value, the same as null or DBNull.
                    if (svalue != null && string.IsNullOrEmpty(svalue))
                    {
                        value = null;
                    }


                    // Columns that always hold a value get their own rules. Archive counts only
                    // when its value is nonzero. Linked counts only when the row has a group id.
                    // The answer column counts only when HASGOVQRY is null or nonzero on a typed
                    // row. Delay counts only at zero or above, and the review check only at 1 or
                    // above. Example: a CHECKRVS value of 0 on every row leaves the column hidden.
                    if (col == colIsArchive && (r.GetCellValue(colIsArchive) == DBNull.Value || Convert.ToInt32(r.GetCellValue(colIsArchive)) == 0))
                        value = null;
                    else if (col == colIsLinked && r.GetCellValue(colGroupId) == DBNull.Value)
                        value = null;
                    else if ((col == colHasAnswer) && ((rw == null) || (!rw.IsHASGOVQRYNull() && rw.HASGOVQRY == 0)))
                        value = null;
                    else if (col == colDelayRegD && value != DBNull.Value && Convert.ToInt32(r.GetCellValue(colDelayRegD)) < 0)
                        value = null;
                    else if (col == colCheckRVS && value != DBNull.Value && Convert.ToInt32(r.GetCellValue(colCheckRVS)) < 1)
                        value = null;


                    // In DocFlow interop mode the linked-docs column never counts, so it ends up
                    // hidden.
                    if ( Globals.InteropMode == PrgInteropMode.DocFlow && col == colIsLinked)
                        value = null;

                    // The flag for this column is overwritten by each row's result until some row
                    // yields a value; after that the check at the top of the loop skips it.
                    whenNullCols[i] = value != DBNull.Value && value != null;
                }
            }

            // Visibility is applied once, after all rows are scanned.
            if (cols != null)
            {
                for (int i = 0; i < colsKeys.Length; i++)
                {
                    cols[i].Hidden = !whenNullCols[i];
                }
            }
        }

        protected override void SetCurPropsDoc(long cardCode)
        {
            SetCurPropsDoc(cardCode, false);
        }

        protected override void SetCurPropsDoc(long cardCode, bool isArchived)
        {
            // The previous document is released first. Its template is disposed only when the
            // document owns it, and the field is cleared even when the new card code is invalid.
            var client = MELVILIAEnvironment.GetObject<IReps>();
            if (this._CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl!=null && _CurPropsDoc.TemplateOwner)
                _CurPropsDoc.FTmpl.Dispose();
                this._CurPropsDoc = null;
            }
            // A card code of zero or below leaves no current properties document.
            if (cardCode <= 0)
                return;

            try
            {
                if (isArchived)
                {
                    _CurPropsDoc =   client.OpenDocumentForPropFromArchive (cardCode);
                }
                else
                {
                    // If the live open fails, the user is asked to refresh the register and the
                    // error is logged. _CurPropsDoc then stays null. Archived documents have no
                    // such message; their failures are only logged by the outer catch.
                    try
                    {
                        _CurPropsDoc = client.OpenDocumentForProp(cardCode);
                    }
                    catch(Exception ex)
                    {
                        MsgBox.Show("Будь ласка, оновіть реєстр для можливості перегляду документа",
                       MessageBoxButtons.OK, MessageBoxIcon.Information); 
                        Logger.LogException(ex) ; 
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void CheckShowRVS(long cardCode)
        {
            // The subordinate-documents tab is created once and reused. A fresh UCLinkedDocs is
            // added when the tab is new or its page has no controls; otherwise the first control
            // on the page is reused.
            Infragistics.Win.UltraWinTabControl.UltraTab tab = _PropsTabViewer.FindCustomTab("rvsdocs");
            UCLinkedDocs uc;
            if (tab == null)
            {
                tab = _PropsTabViewer.CreateCustomTab("rvsdocs", "Підпорядковані документи");
                uc = new UCLinkedDocs();
                uc.Dock = DockStyle.Fill;
                tab.TabPage.Controls.Add(uc);
            }
            else if (tab.TabPage.Controls.Count == 0)
            {
                uc = new UCLinkedDocs();
                uc.Dock = DockStyle.Fill;
                tab.TabPage.Controls.Add(uc);
            }
            else
            {
                uc = tab.TabPage.Controls[0] as UCLinkedDocs;
            }
            // The tab is visible only when the server returns at least one subordinate document
            // for this card and the current firm. With _ShowRVSDocsAlways set, the tab is also
            // brought to the front.
            ZvitData.RTFDocDS.RDLINKSRSTDataTable dt = ObjHelper.GetNakl.GetRvsDocsRst(cardCode, Globals.CurrentFirmResolved);
            if (dt != null && dt.Count > 0)
            {
                uc.SetLinkedGalsaRix(dt);
                tab.Visible = true;
                if (_ShowRVSDocsAlways)
                    _PropsTabViewer.ShowCustomTab("rvsdocs");
            }
            else
                tab.Visible = false;
        }

        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive, out ZvitInterface.MailAddrType sender, out long idOrg)
        {
            // Returns false with neutral defaults when there is no current typed row. Defaults are
            // card code 0, route All and sender Corporation.
            DataRowView currentRowView = bsDocs.Current as DataRowView;
            if (currentRowView != null)
            {
                DFDocsDS.GALSARIXRow rw = currentRowView.Row as DFDocsDS.GALSARIXRow;
                if (rw != null)
                {
                    isCard = rw.ISCARD != 0;
                    cardCode = rw.CODE;
                    charCode = rw["CHARCODE"].ToString();
                    route = (RTFDocRoute)rw.ROUTE;
                    // A null or DBNull archive cell is read as not archived; any other value goes
                    // through Convert.ToBoolean.
                    isArchive = rw[ISARCHIVE] != null && rw[ISARCHIVE] != DBNull.Value ? Convert.ToBoolean(rw[ISARCHIVE]) : false;
                    // The sender type is taken from the row only for outgoing documents with a
                    // SENDER value. All other cases report Corporation.
                    if (route == RTFDocRoute.Outgoing && !rw.IsSENDERNull())
                        sender = (ZvitInterface.MailAddrType)rw.SENDER;
                    else
                        sender = ZvitInterface.MailAddrType.Corporation;
                    idOrg = rw.IDORG;
                    return true;
                }
            }

            isCard = false;
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.All;
            isArchive = false;
            sender = ZvitInterface.MailAddrType.Corporation;
            idOrg = 0;
            return false;
            
        }

        protected override EvreTix.Doc.IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
        	          
            // Outgoing and incoming documents each need their own access setting. Any other route,
            // such as All, passes without a check.
            if ((route == RTFDocRoute.Outgoing && !IsUserAccessible(SettingsType.Detail122)) || (route == RTFDocRoute.Incoming && !IsUserAccessible(SettingsType.Detail123)))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            // The card code is recorded before opening, so it is set even when the viewer returns
            // nothing.
            _PrevOpenedCardCode = CardCode;
            return EvreTix.RTFDoc.PDRstUtils.OpenDocView(CardCode, isNakl, isNew, charCode, idOrg, false, true, SubSystems.DocFlow);
        }

         
        /// <summary>
        /// Applies the same route-based access check as OpenDocView, then asks the history service
        /// for the archive's status and path before opening.
        /// </summary>
        private void OpenDocViewFromArchive(long CardCode, bool isNakl, string charCode, RTFDocRoute route, bool activateControl)
        {
            if ((route == RTFDocRoute.Outgoing && !IsUserAccessible(SettingsType.Detail122)) || (route == RTFDocRoute.Incoming && !IsUserAccessible(SettingsType.Detail123)))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            _PrevOpenedCardCode = CardCode;

            // The status starts at -1, so if the lookup leaves it untouched, the "no archive file"
            // message is shown. Only a status other than -1 or 2 opens the Word part of the
            // document from the archive.
            int pathStatus = -1;
            string archivePath = String.Empty;
            ObjHelper.GetRDHistory.GetArchiveStatusAndPathByCode(CardCode, ref archivePath, ref pathStatus);
            if (pathStatus == 2)//archive is disabled
            {
                ZvitClientInterface.MsgBox.Show(string.Format("Звіт збережено у зовнішній архів {0}." + Environment.NewLine + "Файл архіву відключено. Для перегляду звіту підключіть файл архіву.", archivePath),
                 "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (pathStatus == -1)//there is no zip-file at all
            {
                ZvitClientInterface.MsgBox.Show("Увага! Відсутній підключений файл архіву з первинними документами. Додайте файл архіву за вказаний період в меню \"Адміністрування - Архівування документів\"", "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else EvreTix.RTFDoc.PDRstUtils.OpenDocViewFromArchive(CardCode, RTFDocPart.WordDocument, isNakl, charCode, activateControl);
        }


        protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetCurDocInfo()
        {
            // With no current row there is nothing to describe, so null is returned.
            if(bsDocs.Current == null )
                 return null;
            DataRowView currentRowView = bsDocs.Current as DataRowView;
            return GetDocInfo(currentRowView.Row as DFDocsDS.GALSARIXRow);
        }

        private EvreTix.RTFDoc.PDRstUtils.DocInfo GetDocInfo(DFDocsDS.GALSARIXRow rw)
        {
            return EvreTix.RTFDoc.PDRstUtils.GetDocInfo(rw);

        }

        public override string DocStateText
        {
            get
            {
                // The signing queue is chosen by document kind. A form code above zero picks the
                // PN or RN queue. Template documents look up the queue by the SDOCTYPE of the
                // first RDCARD row, and fall back to the ANSTOREQ queue when that lookup fails.
                SignInfo[] queue = null;
                if (this._CurPropsDoc.FormCode > 0)
                {
                    if (NaklFunction.IsPNForm(this._CurPropsDoc.FormCode))
                        this._SignQueues.TryGetValue(SDoc.PN, out queue);
                    else
                        this._SignQueues.TryGetValue(SDoc.RN, out queue);
                }
                else
                {
                    ZRTFTemplateImplData tmpl = this._CurPropsDoc.FTmpl as ZRTFTemplateImplData;
                    if (tmpl != null)
                    if (tmpl.TmplDS.RDCARD.Count > 0 && !this._SignQueues.TryGetValue ((SDoc)tmpl.TmplDS.RDCARD[0].SDOCTYPE, out queue))
                        this._SignQueues.TryGetValue (SDoc.ANSTOREQ, out queue);
                }
                // If no queue was found (missing template, empty RDCARD or no entry), an empty
                // array is passed instead of null.
                return EvreTix.RTFDoc.PDRstUtils.GetDocStateText(this._CurPropsDoc, queue ?? new SignInfo[] { });
            }
            // Assignments are ignored; the text is always computed from the current document.
            set
            {
            }
        }

        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // The counter guards against re-entry: refreshing rows below can raise this event
            // again, and a nested call returns at once.
            if (_LockRebuildProps > 0)
                return;
            try
            {
                _LockRebuildProps++;
                // Once the viewer reports all items as read, the previously selected row is
                // reloaded and the flag reset. All rows then re-run InitializeRow so their
                // appearance reflects the new state.
                if (_PropsTabViewer.AllItemsHaveRead)
                {
                    if (this._PrevRow != null)
                        RefreshRecord(this._PrevRow);
                    _PropsTabViewer.AllItemsHaveRead = false;
                    ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
                }
                // Only template documents (form code 0) are handled here. The first protocol item
                // still being received gets a file name built from the card's OUTID plus ".XML".
                if (_CurPropsDoc != null && _CurPropsDoc.FormCode ==0) 
                {
                    foreach (ProtoItemData data in e.ProtoData)
                    {
                        if (data.Status == DocSendStt.UnderReceiving)
                        {
                            ZRTFTemplateImplData zRTFTemplateImplData = this._CurPropsDoc.FTmpl as ZRTFTemplateImplData;
                            if (zRTFTemplateImplData == null || zRTFTemplateImplData.TmplDS == null)
                            {
                                // A missing template or empty OUTID stops the search without
                                // renaming. An empty RDCARD table returns at once; the finally
                                // block still decrements the counter.
                                break;
                            }
                            if (zRTFTemplateImplData.TmplDS.RDCARD.Count == 0)
                            {
                                return;
                            }
                            string str = zRTFTemplateImplData.TmplDS.RDCARD[0]["OUTID"].ToString();
                            if (string.IsNullOrEmpty(str))
                            {
                                break;
                            }
                            data.FileName = str + ".XML";
                            return;
                        }
                    }
                }
            }
            finally
            {
                _LockRebuildProps--;                
            }            
        }

        /// <summary>
        /// Reloads one register row from the server with the current filter conditions. If the row
        /// no longer matches the filter, that row is deleted.
        /// </summary>
        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                var ds = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(Convert.ToInt64(row["CODE"])
                    , Convert.ToInt64(row["IDORG"]), Globals.UserID, ZvitInterface.RstCommon.GalsaRixTypes.Main, new ZvitInterface.RstCommon.ConditionsCollection(ParamsControl.Conditions)).DS;
                DataTable dt = ds.Tables[GALSARIX];
                // No matching row means the document no longer fits the current filter.
                if (dt.Rows.Count == 0)
                    row.Delete();
                else
                {
                    DataRow newRow = dt.Rows[0];
                    // Columns are matched by position, not by name, so the server table must keep
                    // the same column order as the local one. Read-only columns are skipped
                    // because they cannot be assigned.
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                    {
                        if (!row.Table.Columns[i].ReadOnly)
                            row[row.Table.Columns[i]] = newRow[newRow.Table.Columns[i]];
                    }
                }
            }
            catch
            {
            }
        }
    }
}
