/*
 * Shows the documents linked to one document card in a two-level grid: a single main document
 * above its children, or a flat list when no single main document exists. Setting DocData loads
 * the rows, either from the archive history or through ReloadRst, and SetLinkedGalsaRix splits
 * them into the data set's parent and child tables. Scrolling to the end of a full page posts a
 * private window message, and WndProc handles it by reloading every row and reactivating the row
 * the user was on. SetDocsStruct, DeleteDocsStruct and DegroupDocs rewrite the parent links on the
 * server, and the first two then reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using MELVILIA.Common;
using ZvitInterface;

namespace EvreTix.RTFDoc
{
    public partial class UCLinkedDocs : UserControl
    {
        /// <summary>
        /// Equals WM_APP, the start of the application-defined message range, so it cannot collide
        /// with system messages handled by base.WndProc.
        /// </summary>
        private const int WM_LINKEDDOCS_RELOAD = 0x8000;

        /// <summary>
        /// A shared marker object assigned to the grid's Tag in the constructor.
        /// </summary>
        public static readonly object ObjId = new object();
        private DateTime? _DtStart;
        private DateTime? _DtEnd;
        private ZvitData.RTFDocDS _GridDataSet;
        private ZvitData.RTFDocDS.RDLINKSRSTDataTable _LinkedRst;
        private ZvitInterface.ZDocumentImplData _DocData;
        private bool _AllRowsLoaded;
        private bool _MoreRows;
        /// <summary>
        /// True while ReloadRst rebinds the grid, so scroll events raised by the rebinding do not
        /// post another reload.
        /// </summary>
        private bool _LockScroll;
        public long mainDocCode;

        public DateTime? DtStart { get => _DtStart; set => _DtStart = value; }
        public DateTime? DtEnd { get => _DtEnd; set => _DtEnd = value; }

        public UCLinkedDocs()
        {
            InitializeComponent();
            ugDocs.Tag = UCLinkedDocs.ObjId;      
            this.ugDocs.AfterRowRegionScroll += new RowScrollRegionEventHandler(ugDocs_AfterRowRegionScroll);

            // The control owns one data set for its whole life; loads clear and refill it rather
            // than replacing it, so both binding sources keep pointing at the same object.
            _GridDataSet = new ZvitData.RTFDocDS();
            bsDocs.DataSource = _GridDataSet;
            bsDocsChild.DataSource = _GridDataSet;
            // Mono's BindingSource drops the designer's data member when the data set is set after it: the grid's first band reads RDLINKSRST
            bsDocs.DataMember = "RDLINKSRST";
        }

        private void ugDocs_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            if (_LockScroll) return;

            // A reload is requested only when the last page came back full and the full list has
            // not been fetched yet, which stops repeated requests once everything is loaded.
            if (e.RowScrollRegion.IsLastVisibleRegion && _MoreRows && !_AllRowsLoaded)
            {
                // Posting queues the reload until after the scroll event returns, instead of
                // rebinding the grid while it is still scrolling.
                WinApi.PostMessage(this.Handle, WM_LINKEDDOCS_RELOAD, IntPtr.Zero, IntPtr.Zero);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LINKEDDOCS_RELOAD)
            {
                long currDoc;

                // Remembers a position to restore: the CODE of the active data row, otherwise of
                // the first row in the visible region, otherwise -1.
                if (ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow)
                    currDoc = Convert.ToInt64(ugDocs.ActiveRow.Cells["CODE"].Value);
                else
                    currDoc = ugDocs.ActiveRowScrollRegion.FirstRow != null ? Convert.ToInt64(ugDocs.ActiveRowScrollRegion.FirstRow.Cells["CODE"].Value) : -1;

                ReloadRst(true);

                // A missing position (-1) or a zero CODE skips the search, leaving no row
                // activated after the reload.
                if (currDoc > 0)
                {
                    foreach (UltraGridRow r in ugDocs.Rows.All)
                    {
                        if (Convert.ToInt64(r.Cells["CODE"].Value) == currDoc)
                        {
                            // Activation errors are ignored, because restoring the position is
                            // only a convenience.
                            try { r.Activate(); } catch { }
                            break;
                        }
                    }
                }
                return;
            }
            base.WndProc(ref m);
        }

        public ZvitInterface.ZDocumentImplData DocData
        {
            set
            {
                _DocData = value;
                _MoreRows = _AllRowsLoaded = false;
                // Archived documents are read from the history service within the DtStart/DtEnd
                // range; _MoreRows stays false here, so scrolling never triggers a paged reload
                // for them.
                if (_DocData.IsArchivedDoc)
                {
                    _LinkedRst = ObjHelper.GetRDHistory.GetLinkedDocsRst(new List<long>() { _DocData.FCardCode }, _DtStart, _DtEnd);
                    SetLinkedGalsaRix(_LinkedRst);
                }
                else ReloadRst(false);
            }
        }

        /// <summary>
        /// Reads the field _LinkedRst rather than the parameter, so callers assign the field first.
        /// Distinct positive IDPARENT values are collected: {null, 42, 42, 0} gives [42] and main
        /// code 42, while {42, 57} gives two codes and 0. The result is also stored in mainDocCode.
        /// </summary>
        private long getMainDocCode(ZvitData.RTFDocDS.RDLINKSRSTDataTable linkedRst)
        {
            List<long> mainCodes = new List<long>();
            foreach (var linkedDoc in _LinkedRst)
            {
                if (!linkedDoc.IsIDPARENTNull() && linkedDoc.IDPARENT > 0 && !mainCodes.Contains(linkedDoc.IDPARENT))
                    mainCodes.Add(linkedDoc.IDPARENT);
            }

            if (mainCodes.Count() == 1)
                mainDocCode = mainCodes.First();
            else
                mainDocCode = 0;
            return mainDocCode;
        }

        /// <summary>
        /// The page size is 15000 whether or not allRows is true; allRows only sets _AllRowsLoaded,
        /// which stops further scroll-triggered reloads.
        /// </summary>
        private void ReloadRst(bool allRows)
        {
            try
            {
                _LockScroll = true;
                int rows = 15000;
                if (allRows)
                    _AllRowsLoaded = true;

                // loadAll is true for any form that is not a tax form, and for a tax form only
                // when the main-linked-code query returns nonzero.
                bool loadAll = (!NaklFunction.IsTaxRst(_DocData.FormCode) || ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { _DocData.FCardCode }, Client.Globals.MainAndChildOrgCodes, rows, 0, true) != 0);
                _LinkedRst = ObjHelper.GetRTFs.GetLinkedDocsRst(new List<long>() { _DocData.FCardCode }, Client.Globals.MainAndChildOrgCodes, rows, 0, loadAll);
                getMainDocCode(_LinkedRst);
                // A page that came back exactly full (15000 or more rows) is taken to mean more
                // rows may exist.
                _MoreRows = _LinkedRst.Count >= rows;
                SetLinkedGalsaRix(_LinkedRst);
                var band = ugDocs.DisplayLayout.Bands[0];
                var childBand = ugDocs.DisplayLayout.Bands[1];
                // With no single main document the rows are shown as a flat list: contract date,
                // number and sum are shown, and tag, notation, code and type are hidden. With a
                // main document the opposite set is hidden, in both bands.
                bool isIndividual = (mainDocCode == 0);
                band.Columns["NOTATION"].Hidden = band.Columns["TAG"].Hidden = band.Columns["CHARCODE"].Hidden = band.Columns["TYPENAME"].Hidden =
                childBand.Columns["NOTATION"].Hidden = childBand.Columns["TAG"].Hidden = childBand.Columns["CHARCODE"].Hidden = childBand.Columns["TYPENAME"].Hidden = isIndividual;
                
                band.Columns["DOGDATE"].Hidden = band.Columns["DOCSUM"].Hidden = band.Columns["DOGNUM"].Hidden =
                childBand.Columns["DOGDATE"].Hidden = childBand.Columns["DOCSUM"].Hidden = childBand.Columns["DOGNUM"].Hidden = !isIndividual;
                
                
                band.Columns["SUMWITHOUTPDV"].Hidden = true;
            }
            finally { _LockScroll = false; }
        }

        public void SetLinkedGalsaRix(ZvitData.RTFDocDS.RDLINKSRSTDataTable linkedRst)
        {
            _LinkedRst = linkedRst;
            _GridDataSet.Clear();
            // When one main document exists, its row goes to the parent table and every other row
            // to the child table, so the child band RDLINKSRST_RDLINKSRST_CHILD shows them beneath
            // it. Otherwise all rows stay top-level.
            if (getMainDocCode(_LinkedRst) > 0)
            {
                ZvitData.RTFDocDS.RDLINKSRSTDataTable tableMain = new ZvitData.RTFDocDS.RDLINKSRSTDataTable();
                ZvitData.RTFDocDS.RDLINKSRST_CHILDDataTable tableChild = new ZvitData.RTFDocDS.RDLINKSRST_CHILDDataTable();
                foreach (ZvitData.RTFDocDS.RDLINKSRSTRow linkedDoc in _LinkedRst)
                {
                    if (linkedDoc.CODE == mainDocCode)
                        tableMain.ImportRow(linkedDoc);
                    else
                        tableChild.ImportRow(linkedDoc);
                }
                _GridDataSet.Merge(tableMain);
                _GridDataSet.Merge(tableChild);
            }
            else _GridDataSet.Merge(linkedRst);

            // Accepting the changes marks the merged rows unchanged, and the refresh raises
            // InitializeRow again for every grid row.
            _GridDataSet.AcceptChanges();
            ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow);

            // For IFRS forms the number, date and sum columns of the top band are hidden and the
            // remaining columns are stretched to fill the grid.
            if (_DocData != null && NaklFunction.IsIFRS(_DocData.FormCode))
            {
                var band = ugDocs.DisplayLayout.Bands[0];
                band.Columns["DOCNUM"].Hidden = true;
                band.Columns["DOGDATE"].Hidden = true;
                band.Columns["DOCSUM"].Hidden = true;
                band.Columns["DOCDATE"].Hidden = true;
                band.Columns["DOGNUM"].Hidden = true;
                band.Columns["SUMWITHOUTPDV"].Hidden = true;

                ugDocs.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }
            else
            {
                ugDocs.DisplayLayout.Bands[0].Columns["DOCNAME"].PerformAutoResize(100);
                ugDocs.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Hidden = true;
            }
        }

        public int LinkedDocCount
        {
            get
            {
                // Returns 0 before any load and the row count of the last loaded table afterwards.
                if (_LinkedRst == null) return 0;
                return _LinkedRst.Count;
            }
        }

        public bool IsForProps
        {
            set
            {
                // Only false changes the layout; setting true later does not show the hidden
                // columns again.
                if (!value)
                {
                    var band = ugDocs.DisplayLayout.Bands[0];
                    band.Columns["DOCNUM"].Hidden = true;
                    band.Columns["DOGDATE"].Hidden = true;
                    band.Columns["DOCNAME"].Hidden = true;
                    band.Columns["SUMWITHOUTPDV"].Hidden = true;

                    ugDocs.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                }
            }
        }

        public void Refresh(bool clear)
        {
            if (clear)
            {
                _LinkedRst = new ZvitData.RTFDocDS.RDLINKSRSTDataTable();
                _GridDataSet.Clear();
            }
            else
            {
                // Archived documents are not reloaded here, and a reload keeps the current
                // _AllRowsLoaded setting, so a full list stays full.
                if (!_DocData.IsArchivedDoc)
                    ReloadRst(_AllRowsLoaded);
            }
        }

        private void ugDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (ugDocs.ActiveRow != null)
            {
                long code, isCard;
                // The active row can come from either band, so the bound row is tried first as a
                // parent-table row and then as a child-table row.
                var data = ugDocs.ActiveRow.ListObject as DataRowView;
                var row1 = data.Row as ZvitData.RTFDocDS.RDLINKSRSTRow;
                if (row1 != null)
                {
                    code = row1.CODE;
                    isCard = row1.ISCARD;
                }
                else
                {
                    var row2 = data.Row as ZvitData.RTFDocDS.RDLINKSRST_CHILDRow;
                    code = row2.CODE;
                    isCard = row2.ISCARD;
                }
                if (_DocData != null && _DocData.IsArchivedDoc)
                {
                    string formCode = string.Empty;
                    ZvitData.RTFTmplDS.RDCARDDataTable rd = ObjHelper.GetRDHistory.GetRDCard(code);
                    // An archived document whose card cannot be found does nothing, because its
                    // form code is needed to open it.
                    if (rd == null || rd.Rows.Count == 0)
                        return;
                    formCode = rd[0].CHARCODE;
                    PDRstUtils.OpenDocViewFromArchive(
                        code,
                        RTFDocPart.PART7_Incoming,
                        isCard == 1,
                        formCode,
                        true);
                }
                else
                    PDRstUtils.OpenDocView(
                        code,
                        isCard == 1, false,
                        ZvitClientInterface.Client.Globals.CurrentFirmResolved,
                        false,
                        true,
                        ZvitInterface.SubSystems.WithOutByPDV);
            }
        }

        public UltraGrid Grid { get { return ugDocs; } }

        public void DegroupDocs()
        {
            if (_LinkedRst != null && _LinkedRst.Count > 0)
            {
                var getRDs = ZvitInterface.ObjHelper.GetRTFs;

                // Every document linked to the first loaded row has its parent cleared and its
                // card link broken; afterwards only the local table is emptied, without reloading
                // the grid.
                var allLinked = getRDs.GetAllDocsLinkedTo(_LinkedRst[0].CODE);
                foreach (var item in allLinked)
                {
                    ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(item, null);
                    getRDs.BreakRdcardLink(item);
                }
                _LinkedRst.Clear();
            }
        }

        private int PossibleVisibleRows()
        {
            // For example, a 352-pixel grid with a row height of 22 gives 16 rows; a grid shorter
            // than one row falls back to 10.
            int rows = this.ugDocs.Height / DPIUtil.RD(22);
            if (rows == 0) return 10;
            return rows;
        }

        public void SetDocsStruct()
        {
            // Only top-level rows are visited. Each one except the active row gets the active
            // row's CODE as its parent; the active row, or every row when the active CODE is 0,
            // gets a null parent.
            foreach (UltraGridRow r in ugDocs.Rows)
            {
                if ((long)ugDocs.ActiveRow.GetCellValue("CODE") != 0 && (long)r.GetCellValue("CODE") != (long)ugDocs.ActiveRow.GetCellValue("CODE"))
                    ObjHelper.GetReps.SetIdParentByCardCode((long)r.GetCellValue("CODE"), (long)ugDocs.ActiveRow.GetCellValue("CODE"));
                else
                    ObjHelper.GetReps.SetIdParentByCardCode((long)r.GetCellValue("CODE"), null);
            }
            ReloadRst(true);
        }

        public void DeleteDocsStruct()
        {
            var getRDs = ZvitInterface.ObjHelper.GetRTFs;
            List<long> l = new List<long>();
            l.Add(_DocData.FCardCode);
            // Fetches up to 15000 linked rows with loadAll set to true and clears the parent of
            // each one; the reload afterwards shows the ungrouped result.
            var rst = getRDs.GetLinkedDocsRst(l, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
            foreach (var item in rst)
            {
                ObjHelper.GetReps.SetIdParentByCardCode((long)item["CODE"], null);
            }

            ReloadRst(true);
        }
    }
}
