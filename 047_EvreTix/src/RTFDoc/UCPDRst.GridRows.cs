/*
 * Fills and formats the document register grid and handles the commands run on its rows.
 * InitializeGridData makes one pass over a freshly loaded register table: it works out each row's
 * state caption (STAN, NNSTAN) from the current navigation filter items and replaces the document
 * type with the caption of the matching parts tree node. CurRow, CurDocData and the selection
 * properties read the current and selected rows from the bsRst binding source and the ugRst grid.
 * Most command handlers gather the selected documents, hand them to PDRstUtils, and then refresh
 * or re-filter the view. Handlers that change data raise _lockReloadGrid for the length of the
 * call and lower it in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using System.Data.Common;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;
using ZvitShared.Resource;

using TXTextControl;
using Color = System.Drawing.Color;
using MELVILIA.Document;
using ZvitDocFlowInterface;
using MELVILIA;
using ZvitShared;
using System.Xml.Serialization;

namespace EvreTix.RTFDoc
{
    using static PDRstUtils;
    using static ZvitData.RTFDocDS;

    public partial class UCPDRst : UserControl, IRTFGalsaRix, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, ITabUserClose
    {
        /// <summary>
        /// Rewrites computed columns of every row in one pass. BeginLoadData and the
        /// finally-guarded EndLoadData bracket the loop, so notifications, index upkeep and
        /// constraints are paused while rows change and are restored even if a row throws.
        /// </summary>
        protected virtual void InitializeGridData(RDRSTDataTable table)
        {
            try
            {
                table.BeginLoadData();

                // With 25000 or more rows, filtering in the grid is switched off and server
                // filtering triggers are set up instead. Smaller tables keep grid-side filtering.
                if (table.Count >= 25000) // Set max count to prevent Stack overflow
                {
                    _NotUseFilterationByGrid = true;
                    SetFilterationTriggersForServerFiltering();
                }

                // Column ordinals are looked up once so the loop can read and write each row by
                // index.
                int _STANIndex = table.STANColumn.Ordinal;
                int _NNSTANIndex = table.NNSTANColumn.Ordinal;
                int _STATUSIndex = table.STATUSColumn.Ordinal;
                int _SENDDPAIndex = table.SENDDPAColumn.Ordinal;
                int _SENDPARTNERStatus = table.SENDPERSONColumn.Ordinal;
                int _SENDSTTIndex = table.SENDSTTColumn.Ordinal;
                int _TYPEIndex = table.DOCTYPEColumn.Ordinal;
                int _PCTTYPEIndex = table.PCTTYPEColumn.Ordinal;
                int _SPRTYPEIndex = table.SDOCTYPEColumn.Ordinal;
                
                foreach (RDRSTRow row in table)
                {
                    // A null STATUS is treated as 0 before it is cast to DocStatus.
                    int status = 0;
                    if (!row.IsSTATUSNull())
                        status = Convert.ToInt32(row[_STATUSIndex]);

                    PDRstNavParams nav = CurNavParams;

                    // Recycle-bin views check the row against both the outgoing and the incoming
                    // filter sets. Every other view checks it only against the current navigation
                    // parameters.
                    if (nav is RecycleNavParams || nav is PctRecycleNavParams)
                        SetDocStanForRecycle(row, (DocStatus) status,
                            _SENDDPAIndex, _SENDSTTIndex, _STANIndex, _NNSTANIndex);
                    else
                        SetDocStan(row, (DocStatus) status,
                            _SENDDPAIndex, _SENDSTTIndex, _STANIndex, _NNSTANIndex, nav);

                    // In payment-order mode the tree is looked up by PCTTYPE. In every other mode
                    // it is looked up by SDOCTYPE, and the NNSTAN caption is also filled from the
                    // route and send statuses.
                    if (_RtfPartMode == RTFDocPart.ZPayOrder)
                    {
                        int IntPCTType1 = -1;
                        if (!row.IsPCTTYPENull())
                        {   
                            IntPCTType1 = Convert.ToInt32(row[_PCTTYPEIndex]);                            
                            string s_key = IntPCTType1.ToString();
                            // DOCTYPE is replaced only when a node keyed by the type code is found
                            // at an index above zero. Otherwise the loaded value stays.
                            int index = tvParts.Nodes.IndexOf(s_key);
                            if (index > 0)
                                row[_TYPEIndex] = tvParts.Nodes[s_key].Text;
                        }                      
                    }
                    else
                    {
                        int IntSPRType1 = -1;
                        if (!row.IsSDOCTYPENull())
                        {
                            IntSPRType1 = Convert.ToInt32(row[_SPRTYPEIndex]);
                            string s_key = IntSPRType1.ToString();
                            int index = tvParts.Nodes.IndexOf(s_key);
                            if (index > 0)
                                row[_TYPEIndex] = tvParts.Nodes[s_key].Text;
                        }

                        SetNNDocStan(row, _SENDDPAIndex, _SENDPARTNERStatus, _NNSTANIndex);
                    }
                }
            }
            finally
            {
                table.EndLoadData();
            }
        }

        /// <summary>
        /// Runs the outgoing filter set first. If STAN is non-null afterwards and an incoming set
        /// exists, it runs the incoming set too, so a match there overwrites the caption from the
        /// outgoing pass.
        /// </summary>
        protected virtual void SetDocStanForRecycle(RDRSTRow row, DocStatus status, int senddpaIndex, int sendsttIndex, int stanIndex, int nnstanIndex)
        {
            SetDocStan(row, status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex, _OutNavParams);
            if (!row.IsSTANNull() && _InNavParams != null)
            {
                SetDocStan(row, status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex, _InNavParams);
            }
        }

        /// <summary>
        /// Colours rows whose STATUS is 3 with the error colour. The row foreground is set, and so
        /// is each cell's selected appearance, so the row stays coloured while selected. Rows
        /// without a data object, rows that are not register rows, and rows with a null STATUS are
        /// left as they are.
        /// </summary>
        protected virtual void InitializeGridRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.ListObject == null)
                return;

            RDRSTRow row = ((DataRowView)e.Row.ListObject).Row as RDRSTRow;
            if (row == null)
                return;

            if (row.IsSTATUSNull())
                return;

            if (row.STATUS == 3)
            {
                e.Row.Appearance.ForeColor = ZvitColors.RecError;
                foreach (UltraGridCell cell in e.Row.Cells)
                    cell.SelectedAppearance.ForeColor = ZvitColors.RecError;
            }
        }

        /// <summary>
        /// Writes the NameOne of the first filter item that matches the row and then stops. Items
        /// are tried in nav.Values order. An exception while testing an item is swallowed, and the
        /// loop moves on to the next item.
        /// </summary>
        protected void SetDocStan(RDRSTRow row, DocStatus status,
            int senddpaIndex, int sendsttIndex, int stanIndex, int nnstanIndex, PDRstNavParams nav)
        {
            DocSendStt? sendstt = null;
            NaklSendDpaStatus? senddba = null;

            // Send statuses are parsed from the text of the raw cell, so the stored value must be
            // an enum name or number that Enum.Parse accepts.
            if (!row.IsSENDDPANull())
                senddba = (NaklSendDpaStatus)Enum.Parse(typeof(NaklSendDpaStatus), row[senddpaIndex].ToString());

            if (!row.IsSENDSTTNull())
                sendstt = (DocSendStt)Enum.Parse(typeof(DocSendStt), row[sendsttIndex].ToString());

            foreach (PDNavFltrItem item in nav.Values)
            {
                try
                {
                    // An item that lists DPA statuses can only match through this branch. If it
                    // does not match, it is skipped by continue and is never tested against the
                    // send-state branch below.
                    if (item.NaklSendDpaStatuses.Count > 0)
                    {
                        // A lifted comparison with a null SENDDPA is false, so rows without a DPA
                        // status never match DPA items. A match needs the DPA status or the send
                        // state to be in the item's lists, and an empty Statuses list accepts any
                        // document status.
                        if (senddba > NaklSendDpaStatus.UNDEFINED)
                            if (item.NaklSendDpaStatuses.Contains(senddba.Value) || item.States.Contains(sendstt.Value))
                            {
                                if (item.Statuses.Count == 0)
                                {
                                    row[stanIndex] = item.NameOne;
                                    return;
                                }
                                else
                                {
                                    if (item.Statuses.Contains(status))
                                    {
                                        row[stanIndex] = item.NameOne;
                                        return;
                                    }
                                }
                            }
                        continue;
                    }

                    // For send-state items, Nakl documents (SDOCTYPE 10100 or 10101) get only
                    // STAN. Any other document gets the same caption in both STAN and NNSTAN. For
                    // example, an item with States {X} and no Statuses, tested on a row with
                    // SENDSTT X and SDOCTYPE 10100, sets STAN only.
                    if (sendstt != null && item.States.Contains(sendstt.Value))
                    {
                        if (item.Statuses.Count == 0)
                        {
                            if (IsNaklDoc(row))
                                row[stanIndex] = item.NameOne;
                            else
                                row[nnstanIndex] = row[stanIndex] = item.NameOne;
                            return;
                        }
                        else
                        {
                            if (item.Statuses.Contains(status))
                            {
                                if (IsNaklDoc(row))
                                    row[stanIndex] = item.NameOne;
                                else
                                    row[nnstanIndex] = row[stanIndex] = item.NameOne;

                                return;
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Fills NNSTAN from a fixed table of captions. Rows with ROUTE 1 use the DPA status and
        /// return without looking at the partner status. Rows with any other route use the partner
        /// status. Values that are not listed leave NNSTAN unchanged.
        /// </summary>
        protected void SetNNDocStan(RDRSTRow row, int senddpaIndex, int sendpartnerIndex, int nnstanIndex)
        {
            if (row.ROUTE == 1) //IN
            {
                if (!row.IsSENDDPANull())
                {
                    switch ((NaklSendDpaStatus)Convert.ToInt32(row[senddpaIndex]))
                    {
                        case NaklSendDpaStatus.ACCEPTED:
                            {
                                row[nnstanIndex] = NaklResource.InRstNav10;
                                break;
                            }
                        case NaklSendDpaStatus.CONFIRMED:
                            {
                                row[nnstanIndex] = NaklResource.InRstNav11;
                                break;
                            }
                        case NaklSendDpaStatus.CANCELED:
                            {
                                row[nnstanIndex] = NaklResource.InRstNav13;
                                break;
                            }
                        case NaklSendDpaStatus.RECEIVED:
                            {
                                row[nnstanIndex] = NaklResource.InRstNav12;
                                break;
                            }
                    }
                }
                return;
            }

            if (!row.IsSENDPERSONNull())
            {
                switch ((NaktSendPrtnerStatus)Convert.ToInt32(row[sendpartnerIndex]))
                {
                    case NaktSendPrtnerStatus.NDOC_SENDED: { row[nnstanIndex] = "Відправлений контрагенту"; break; }
                    case NaktSendPrtnerStatus.NDOC_ACCEPTED: { row[nnstanIndex] = "Доставлений контрагенту"; break; }
                    case NaktSendPrtnerStatus.NDOC_CONFIRMED: { row[nnstanIndex] = "Затверджений контрагентом"; break; }
                    case NaktSendPrtnerStatus.NDOC_REJECTED: { row[nnstanIndex] = "Відхилений контрагентом"; break; }
                }
            }
        }

        /// <summary>
        /// The document data is loaded lazily and cached until the setter replaces it. A card code
        /// above -1 in _CurrCardCode takes priority over the current row's CARDCODE. The getter
        /// returns null when there is no current row. The setter resets _CurrCardCode, so the next
        /// lazy load uses the current row.
        /// </summary>
        public ZDocumentImplData CurDocData
        {
            get
            {
                if (_CurDocData == null)
                {
                    RDRSTRow curRow = CurRow;
                    if (curRow != null)
                    {
                        _CurDocData = _CurrCardCode > -1 ? GetDocDataBycardCode(_CurrCardCode)
                            :
                            ObjHelper.GetReps.OpenDocumentForProp(curRow.CARDCODE);                        
                        _CurDocData.SubSystemType = ZFormPartSubSys.OBLIK;
                    }
                }
                return _CurDocData;
            }
            set
            {
                _CurrCardCode = -1;
                _CurDocData = value;
            }
        } //без зберігання навігаційної інформації

        /// <summary>
        /// Returns null when the binding source has no current item or when the item is not a
        /// DataRowView holding a register row.
        /// </summary>
        public RDRSTRow CurRow => bsRst.Current == null ? null : (bsRst.Current as DataRowView)?.Row as RDRSTRow;

        /// <summary>
        /// Pauses timerBlinkNew while the selection is read and restores its earlier enabled state
        /// in finally. Selected grid rows without a data object, such as group rows, are skipped.
        /// </summary>
        public List<RDRSTRow> ActualSelectedRstRows
        {
            get
            {
                bool ts = timerBlinkNew.Enabled;
                try
                {
                    timerBlinkNew.Enabled = false;
                    var lst = new List<RDRSTRow>();
                    foreach (UltraGridRow row in GridController.GetSelectedRows(ugRst, false))
                    {
                        if (row.ListObject != null)
                        {
                            var viewRow = (DataRowView)row.ListObject;
                            var row1 = (RDRSTRow)viewRow.Row;
                            lst.Add(row1);
                        }
                    }
                    return lst;
                }
                finally
                {
                    timerBlinkNew.Enabled = ts;
                }
            }
        }

        /// <summary>
        /// Expands each selected group-by row into the rows gathered by FillRowsForGroup. The
        /// Contains check keeps each row only once, in the order it is first seen, even when a
        /// group and its own rows are both selected. The blink timer is paused in the same way as
        /// in ActualSelectedRstRows.
        /// </summary>
        public List<UltraGridRow> SelectedGridRows
        {
            get
            {
                bool ts = timerBlinkNew.Enabled;
                try
                {
                    timerBlinkNew.Enabled = false;
                    var lst = new List<UltraGridRow>();
                    foreach (UltraGridRow row in GridController.GetSelectedRows(ugRst, false))
                    {
                        List<UltraGridRow> addedRows = new List<UltraGridRow>();
                        if (row is UltraGridGroupByRow)
                            FillRowsForGroup((UltraGridGroupByRow)row, ref addedRows);
                        else
                            addedRows.Add(row);

                        foreach (var itm in addedRows)
                        {
                            if (!lst.Contains(itm))
                                lst.Add(itm);
                        }
                    }
                    return lst;
                }
                finally
                {
                    timerBlinkNew.Enabled = ts;
                }
            }
        }

        /// <summary>
        /// A null row throws and a null SDOCTYPE gives false. Only codes 10100 and 10101 count,
        /// whereas IsPNDoc below accepts 10100 only.
        /// </summary>
        protected bool IsNaklDoc(RDRSTRow rstRow)
        {
            if (rstRow == null)
                throw new ArgumentNullException("rstRow");

            if (rstRow.IsSDOCTYPENull())
                return false;

            return rstRow.SDOCTYPE == 10100 || rstRow.SDOCTYPE == 10101;
        }

        protected bool IsPNDoc(RDRSTRow rstRow)
        {
            if (rstRow == null)
                throw new ArgumentNullException("rstRow");

            if (rstRow.IsSDOCTYPENull())
                return false;

            return rstRow.SDOCTYPE == 10100;
        }

        /// <summary>
        /// Opens a document only when exactly one selected row carries a data object. The edit
        /// right checked depends on the route: ROUTE 1 needs PrIn_edit and ROUTE 2 needs
        /// PrOut_edit. Because &amp;&amp; binds tighter than ||, rows with any other route open
        /// with no check.
        /// </summary>
        private void OpenCurrentRecordDoc()
        {
            object[] drv;
            drv = GridController.GetSelectedRows(ugRst, false);
            if (drv == null)
                return;

            if (drv.Length == 1)
            {
                if (((UltraGridRow)drv[0]).ListObject == null)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (bsRst.Current == null)
                return;
            RDRSTRow row = (bsRst.Current as DataRowView)?.Row as RDRSTRow;
            if (row.ROUTE == 1 && !IsUserAccessible(SettingsType.PrIn_edit, true) ||
                row.ROUTE == 2 && !IsUserAccessible(SettingsType.PrOut_edit, true))
                return;

            OpenDocView(row.CARDCODE, IsNaklDoc(row), false);
        }

        /// <summary>
        /// When a selection callback is set, the double click is passed to it and no document is
        /// opened. With several rows selected the guards here pass, but OpenCurrentRecordDoc then
        /// returns without opening anything.
        /// </summary>
        private void ugRst_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row == null)
                return;

            object[] drv;
            drv = GridController.GetSelectedRows(ugRst, false);
            if (drv == null)
                return;

            if (drv.Length == 1 && ((UltraGridRow)drv[0]).ListObject == null)
                return;

            if (bsRst.Current == null)
                return;

            if (_SelEvent != null)
            {
                _SelEvent(sender, e);
                return;
            }

            OpenCurrentRecordDoc();
        }

        private void ugRst_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter with no modifiers opens the current document.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Return)
                OpenCurrentRecordDoc();
        }

        private void lvPart_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
        }

        /// <summary>
        /// Refilters at stage 2 before the columns are adjusted. keyToSelect keeps the DocTypeCode
        /// of the node's PartInfo tag, or null when the tag is not a PartInfo.
        /// </summary>
        private void tvParts_AfterActivate(object sender, NodeEventArgs e)
        {
            PerformFilterStage2(true);
            keyToSelect = ((e.TreeNode.Tag as PartInfo)?.DocTypeCode.ToString());

            if (e.TreeNode != null)
            {
                string keyValue = e.TreeNode.Key;
                bool boolVisible = false;
                // The caption of the PEDRPOU header is chosen from the node key. Key "-1" and keys
                // 10100 and 10101 also set boolVisible, and every other key leaves it false.
                if (keyValue == "-1")
                {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "Код контрагента";
                    boolVisible = true;

                }
                else if (keyValue == 10101.ToString() || keyValue == 10100.ToString())
                {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "ІПН";
                    boolVisible = true;
                }
                else
                {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "ЄДРПОУ";
                }
                
                ToolBase tbBase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportKVT1RTF");

                // In SPRpos mode the tax sum, DPA and NNSTAN columns and the export tool are shown
                // only when boolVisible is true. In every other mode the columns are always hidden
                // and the tool is shown.
                if (_RtfPartMode == RTFDocPart.SPRpos)
                {
                    ugRst.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Hidden = !boolVisible;
                    ugRst.DisplayLayout.Bands[0].Columns["SUMPDV"].Hidden = !boolVisible;
                    ugRst.DisplayLayout.Bands[0].Columns["DPARNN"].Hidden = !boolVisible;
                    ugRst.DisplayLayout.Bands[0].Columns["DPADATE"].Hidden = !boolVisible;
                    ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Hidden = !boolVisible;                   
                    if (tbBase != null)
                    {
                        tbBase.SharedProps.Visible = boolVisible;
                        tbBase.SharedProps.Enabled = boolVisible;
                    }
                }
                else
                {
                    ugRst.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["SUMPDV"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["DPARNN"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["DPADATE"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Hidden = true;                    
                    if (tbBase != null)
                    {
                        tbBase.SharedProps.Visible = true;
                        tbBase.SharedProps.Enabled = true;
                    }
                }
                // Without access the export tool is hidden and disabled at the end, after the
                // branches above set it.
                if (tbBase != null && !IsUserAccessible(SettingsType.PtnCard1CData))
                {
                    tbBase.SharedProps.Visible = false;
                    tbBase.SharedProps.Enabled = false;
                }
            }
        }

        public void refresh_sysfld_Execute(ToolBase tool)
        {
            PDRstUtils.refresh_sysfld_Execute(GetDocInfoList());
        }

        /// <summary>
        /// Refilters at stage 3 first and then updates menus and captions for the chosen state.
        /// </summary>
        private void tvStt_AfterSelect(object sender, SelectEventArgs e)
        {
            PerformFilterStage3(true);
            AfterSelectTreeView();
        }

        /// <summary>
        /// Does nothing when no state filter is current. Otherwise restore_from_trash is shown only
        /// for a recycle-bin state when the user has PrTrash, and that menu is left unchanged
        /// during auto-processing. In SPRpos mode the NNSTAN header is set from the state's route,
        /// and then the view is refreshed.
        /// </summary>
        protected void AfterSelectTreeView()
        {
            PDNavFltrItem curSt = CurStateFilter;
            if (curSt != null)
            {
                if (!_IsAutoProc)
                {
                    RTFDocMenus.UpdateMenuStatusVisible(curSt.InRecycle && IsUserAccessible(SettingsType.PrTrash)
                        , new[] {"restore_from_trash"});
                }
                if (_RtfPartMode == RTFDocPart.SPRpos)
                {
                    if (curSt.Route == RTFDocRoute.IN)
                    {
                        ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Header.Caption = "Стан реєстрації";
                    }
                    else
                    {
                        ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Header.Caption = "Стан відправки";
                    }
                }
                RefreshView();
            }
        }
        
        /// <summary>
        /// With a card code, the cached document data is dropped, the row-activation handler is
        /// re-run with null arguments, the position of that card is saved, and the view is
        /// refiltered from stage 1. Without a card code the view is simply refreshed. Row menus are
        /// updated and import1DF is hidden only outside select mode.
        /// </summary>
        private void RefreshViewOnCard(long? cardCode)
        {
            if (cardCode != null)
            {
                _CurDocData = null;
                ugRst_AfterRowActivate(null, null);
                SaveNewDocPosition(cardCode);
                PerformFilterStage1(true);
            }
            else
            {
                RefreshView();
            }

            if (SelectMode)
                return;

            RefreshRowOpMenuItems();
            RTFDocMenus.UpdateMenuStatusVisible(false, new[] {"import1DF"});
        }

        public void check_NDS_Execute(ToolBase tool)
        {
            PDRstUtils.check_NDS_Execute(GetDocInfoList());
        }

        public void add_Execute(ToolBase t)
        {
            PDRstUtils.add_Execute(_RtfPartMode, AccessSettings);
        }
        public void addnakl_Execute(ToolBase t)
        {
            PDRstUtils.addnakl_Execute(_RtfPartMode, _params.PerChkType, _params.PerDate, AccessSettings);
        }

        public void adddodnakl_Execute(ToolBase t)
        {
            PDRstUtils.adddodnakl_Execute(_RtfPartMode, _params.PerChkType, _params.PerDate, AccessSettings);
        }

        /// <summary>
        /// Needs the AddRvs right and an active row backed by a DataRowView. That single row is
        /// wrapped in a DocInfoList.
        /// </summary>
        public void adddodonnakl_Execute(ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.AddRvs, true))
                return;

            if (ugRst.ActiveRow == null || !(ugRst.ActiveRow.ListObject is DataRowView))
                return;

            RDRSTRow curRstRow = (ugRst.ActiveRow.ListObject as DataRowView)?.Row as RDRSTRow;

            DocInfoList docInfoList = new DocInfoList() { GetDocInfo(curRstRow) };
            PDRstUtils.adddodonnakl_Execute(docInfoList);
        }

        private bool CheckBlankAccess(long formcode)
        {
            return PDRstUtils.CheckBlankAccess(formcode);
        }

        /// <summary>
        /// The form code is looked up from the card, and the character code from the form. SDOCTYPE
        /// is passed as the raw cell object, so it can be DBNull.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
            if (bsRst.Current == null)
                return;

            RDRSTRow row = (bsRst.Current as DataRowView)?.Row as RDRSTRow;
            long formcode = ObjHelper.GetReps.GetFormCodeByCardCode(row.CARDCODE);
            string charcode = ObjHelper.GetReps.GetCHARCODEByFormCode(formcode);

            PDRstUtils.edit_Execute(row.CARDCODE, row["SDOCTYPE"], _RtfPartMode, AccessSettings, charcode);
        }

        /// <summary>
        /// _LockReloadGrid stays raised only while the delete runs and is lowered in finally,
        /// including on the early return when the delete reports failure.
        /// </summary>
        public void del_Execute(ToolBase t)
        {
            _lockReloadGrid++;
            DocInfoList docInfoList = null;
            try
            {
                docInfoList = GetDocInfoList();
                if (!PDRstUtils.del_Execute(docInfoList, AccessSettings))
                    return;

            }
            finally
            {
                _lockReloadGrid--;
            }

            // Picks the card to refocus: _CardCodeBDS when it is 0 or more, otherwise _CardCodeADS
            // when it is not -1, otherwise null. For example, BDS -1 and ADS 42 give 42.
            long? a = _CardCodeBDS >= 0 ? _CardCodeBDS : _CardCodeADS != -1 ? _CardCodeADS : (long?)null;
            // When the first deleted document was in the trash, _CurrCardCode is set to the chosen
            // card, so CurDocData loads that card next.
            if (docInfoList != null && docInfoList.Count > 0 && docInfoList[0].InTrash)
                _CurrCardCode = a == null ? -1 : a.Value;

            RefreshViewOnCard(a == null ? (long?)null : a.Value);
        }

        /// <summary>
        /// Document info is collected before the lock is raised. A null result or any exception
        /// returns without refreshing, and only a successful copy refreshes the view with the
        /// copied list.
        /// </summary>
        public void copy_Execute(ToolBase t)
        {
            DocInfoList docInfoList = GetDocInfoList();

            _lockReloadGrid++;
            try
            {
                if (PDRstUtils.copy_Execute(_RtfPartMode, docInfoList, AccessSettings) == null)
                    return;
            }
            catch
            {
                return;
            }
            finally
            {
                _lockReloadGrid--;
            }

            RefreshView(docInfoList);
        }

        public void print_doc_Execute(ToolBase tool)
        {
            PDRstUtils.print_doc_Execute(ugRst);
        }

        public void send_Execute(ToolBase t)
        {
            DocInfoList docInfoList = GetDocInfoList();
            SendPartner(docInfoList);
        }

        /// <summary>
        /// An empty or null list does nothing. Of the three callbacks, the first two do nothing and
        /// the third refreshes the view. After the send, the view is refreshed again for the
        /// documents that were sent.
        /// </summary>
        private void SendPartner(DocInfoList docsInfo)
        {
            if (docsInfo == null || docsInfo.Count == 0)
                return;

            _lockReloadGrid++;
            try
            {
                PDRstUtils.SendPartner(docsInfo, AccessSettings,
                    () => { },
                    () => { },
                    () => RefreshView());
            }
            finally
            {
                _lockReloadGrid--;
            }

            RefreshView(docsInfo);
        }

        public void sendDPA_Execute(ToolBase t)
        {
            DocInfoList docInfoList = GetDocInfoList();
            SendDpa(docInfoList);
        }

        /// <summary>
        /// Needs the DpaSend right. Unlike SendPartner, it raises no reload lock and does no
        /// refresh of its own afterwards, so refreshing is left to the third callback.
        /// </summary>
        private void SendDpa(DocInfoList docsInfo)
        {
            if (docsInfo == null || docsInfo.Count == 0)
                return;

            if (!IsUserAccessible(SettingsType.DpaSend, true))
                return;


            PDRstUtils.SendDPA(docsInfo, AccessSettings, 
                () => { },
                () => { },
                () => RefreshView());
        }

        /// <summary>
        /// Exports every non-group row in the grid, not only the selected ones. Rows missing
        /// SDOCTYPE, CARDCODE, NUM or DOCDATE are left out.
        /// </summary>
        public void exportKVT1RTF_Execute(ToolBase tb)
        {
            var rows = ugRst.Rows.GetAllNonGroupByRows();
            if (rows == null || rows.Length == 0)
                return;
            var lst = new List<ExpDocInfo>();
            for (int i = 0; i < rows.Length; i++)
            {
                RDRSTRow row = (rows[i].ListObject as DataRowView)?.Row as RDRSTRow;
                if (row != null && !row.IsSDOCTYPENull() && !row.IsCARDCODENull() && !row.IsNUMNull() && !row.IsDOCDATENull())
                {
                    lst.Add(new ExpDocInfo(row.CARDCODE, row.SDOCTYPE, row.NUM, row.DOCDATE));
                }
            }
            PDRstUtils.exportKVTToRTF(lst);
        }

        /// <summary>
        /// After the export, the view is refiltered from stage 1.
        /// </summary>
        public virtual void exportERP_Execute(ToolBase tool)
        {
            PDRstUtils.exportERP_Execute(GetDocInfoList());
            PerformFilterStage1(true);
        }

        public void select_all_Execute(ToolBase tool)
        {
            // Adds every row of the grid's All collection to the selection in one call.
            ugRst.Selected.Rows.AddRange(ugRst.Rows.All.Cast<UltraGridRow>().ToArray());
        }

        public void deselect_Execute(ToolBase tool)
        {
            // Both row and cell selections are cleared, so no selected cells remain.
            ugRst.Selected.Rows.Clear();
            ugRst.Selected.Cells.Clear();
        }

        public void exportSAP_Execute(ToolBase tool)
        {
            PDRstUtils.exportSAP_Execute(GetDocInfoList());
        }
    }
}
