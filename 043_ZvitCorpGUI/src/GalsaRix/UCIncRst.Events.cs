using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.galsarix;

namespace ZvitCorpGUI.GalsaRix
{
    /// <summary>
    /// The piece of the incoming register that the first commit lacks: the navigator's choices (the organisation of the tree,
    /// the folder, the status and, when shown, the part), the handlers the designer wires and the properties panel's members.
    /// </summary>
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
    {
        private bool _PartFilterEnable;

        #region The navigator's choices

        /// <summary>The folder chosen in the upper list (null: none).</summary>
        private CorpGalsaRixFilter NavFilter
        {
            get
            {
                UltraListViewItem item = Utils.GetListActiveItem(lvNav);
                return item == null ? null : item.Value as CorpGalsaRixFilter;
            }
        }

        /// <summary>The status chosen in the lower list (null: none).</summary>
        private CorpGalsaRixFilter StatusFilter
        {
            get
            {
                UltraListViewItem item = Utils.GetListActiveItem(lvStatus);
                return item == null ? null : item.Value as CorpGalsaRixFilter;
            }
        }

        /// <summary>The organisation, folder of organisations or "all" chosen in the tree (null: none).</summary>
        private OrgNodeData OrgFilter
        {
            get
            {
                UltraTreeNode node = Utils.GetTreeActiveNode(twOrg);
                return node == null ? null : node.DataKey as OrgNodeData;
            }
        }

        /// <summary>The code of the part chosen in the parts list; -1 when the list is off or nothing is chosen.</summary>
        private int PartFilter
        {
            get
            {
                if (!PartFilterEnable)
                    return -1;
                UltraListViewItem item = lvPart.ActiveItem ?? (lvPart.SelectedItems.Count > 0 ? lvPart.SelectedItems[0] : null);
                int key;
                return item != null && int.TryParse(item.Key, out key) ? key : -1;
            }
        }

        /// <summary>Whether the parts list is shown and narrows the register.</summary>
        private bool PartFilterEnable
        {
            get { return _PartFilterEnable; }
            set
            {
                _PartFilterEnable = value;
                panel4.Visible = value;
            }
        }

        #endregion

        #region The navigator's handlers

        private void twOrg_AfterActivate(object sender, NodeEventArgs e)
        {
            if (_LockRefresh != 0)
                return;
            RefreshNavList(true);
            RefreshGridAndProps();
        }

        private void lvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (_LockRefresh != 0)
                return;
            RefreshStatusList(_NavParams.StatusItems, true);
            RefreshGridAndProps();
        }

        private void lvStatus_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (_LockRefresh != 0)
                return;
            if (PartFilterEnable)
                RefreshPartsList();
            RefreshGridAndProps();
        }

        /// <summary>The parts list's choice (also called by RefreshPartsList with no event, after its first fill).</summary>
        private void lvPart_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (_LockRefresh != 0)
                return;
            RefreshGridAndProps();
        }

        /// <summary>The register's rows of the new choice; the properties panel follows the rows, as RefreshView has it.</summary>
        private void RefreshGridAndProps()
        {
            RefreshGrid();
            if (ugRst.Rows.Count == 0)
                DisablePropsTab();
            else
                EnablePropsTab();
            ActualizeButtons();
        }

        #endregion

        #region The grid's handlers

        private void ugRst_AfterRowActivate(object sender, EventArgs e)
        {
            if (RefreshingGrid)
                return;
            LoadPropsTabs();
        }

        private void ugRst_AfterCellActivate(object sender, EventArgs e)
        {
            if (RefreshingGrid)
                return;
            UpdateCLS();
        }

        /// <summary>An unread document's row is bold, in turn with the blink timer's stage.</summary>
        private void ugRst_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!e.Row.IsDataRow || !e.Row.Band.Columns.Exists("UREADMARK"))
                return;
            object mark = e.Row.Cells["UREADMARK"].Value;
            bool unread = mark != null && mark != DBNull.Value && Convert.ToInt32(mark) != 0;
            e.Row.Appearance.FontData.Bold = unread && !_BlinkStageON ? DefaultableBoolean.True : DefaultableBoolean.Default;
        }

        private void tmBlink_Tick(object sender, EventArgs e)
        {
            _BlinkStageON = !_BlinkStageON;
            foreach (UltraGridRow row in ugRst.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                ugRst_InitializeRow(ugRst, new InitializeRowEventArgs(row, true));
        }

        private void ugRst_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell == null || !e.Cell.Row.IsDataRow)
                return;
            OpenEditDoc();
        }

        private void ugRst_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            Application.DoEvents();
            SetBandWidth();
        }

        /// <summary>The column and group moves are followed while the register is shown (RefreshView lets them go while it
        /// rebuilds the grid).</summary>
        private void BindEvents()
        {
            ReleaseEvents();
            ugRst.AfterColPosChanged += new AfterColPosChangedEventHandler(ugRst_AfterColPosChanged);
            ugRst.AfterGroupPosChanged += new AfterGroupPosChangedEventHandler(ugRst_AfterGroupPosChanged);
        }

        private void ReleaseEvents()
        {
            ugRst.AfterColPosChanged -= new AfterColPosChangedEventHandler(ugRst_AfterColPosChanged);
            ugRst.AfterGroupPosChanged -= new AfterGroupPosChangedEventHandler(ugRst_AfterGroupPosChanged);
        }

        /// <summary>The packets' documents (band 1) show the columns of the register's band, in its order and widths.</summary>
        private void SetBandWidth()
        {
            if (ugRst.DisplayLayout.Bands.Count < 2)
                return;
            UltraGridBand master = ugRst.DisplayLayout.Bands[0];
            UltraGridBand child = ugRst.DisplayLayout.Bands[1];
            foreach (UltraGridColumn column in master.Columns)
            {
                if (!child.Columns.Exists(column.Key))
                    continue;
                UltraGridColumn childColumn = child.Columns[column.Key];
                childColumn.Hidden = column.Hidden || (column.Group != null && column.Group.Hidden);
                childColumn.Header.VisiblePosition = column.Header.VisiblePosition;
                childColumn.Width = column.Width;
            }
        }

        #endregion

        #region The attached documents (bsCLSDS)

        /// <summary>The documents attached to the active one (the register's rows whose IDPARENT is its code), shown below
        /// the register when there are any; copyfororg copies them with it.</summary>
        private void UpdateCLS()
        {
            DataRow active = GetActiveDataRow();
            DataTable attached = null;
            if (active != null && active.Table.Columns.Contains("IDPARENT") && active["CODE"] != DBNull.Value)
            {
                attached = active.Table.Clone();
                long code = Convert.ToInt64(active["CODE"]);
                foreach (DataRow row in active.Table.Rows)
                    if (row.RowState != DataRowState.Deleted && row["IDPARENT"] != DBNull.Value && Convert.ToInt64(row["IDPARENT"]) == code)
                        attached.ImportRow(row);
            }
            bsCLSDS.DataSource = attached;
            panelCLS.Visible = bsCLSDS.Count > 0;
        }

        private void bsCLSDS_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            panelCLS.Visible = bsCLSDS.Count > 0;
        }

        private void ugCLS_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            DataRowView view = e.Row == null ? null : e.Row.ListObject as DataRowView;
            if (view == null || view.Row["CODE"] == DBNull.Value)
                return;
            object classif = view.Row.Table.Columns.Contains("IDCLASSIF") ? view.Row["IDCLASSIF"] : DBNull.Value;
            OpenDocView(Convert.ToInt64(view.Row["CODE"]), Convert.ToInt64(view.Row["FORMCODE"]),
                classif == DBNull.Value ? -1 : Convert.ToInt32(classif), 0L);
        }

        #endregion

        #region Documents

        /// <summary>The active row's document opened in the form editor.</summary>
        private void OpenDoc()
        {
            DataRow row = GetActiveDataRow();
            if (row == null || row["CODE"] == DBNull.Value)
                return;
            object classif = row.Table.Columns.Contains("IDCLASSIF") ? row["IDCLASSIF"] : DBNull.Value;
            OpenDocView(Convert.ToInt64(row["CODE"]), Convert.ToInt64(row["FORMCODE"]), classif == DBNull.Value ? -1 : Convert.ToInt32(classif), 0L);
        }

        /// <summary>Whether the row's document may not be deleted (sent, or answered), by the registers' common rule.</summary>
        private bool NotDeleteRow(DataRowView view, ref bool alert)
        {
            if (view == null)
                return true;
            object stt = view.Row["SENDSTT"];
            return GalsaRixEng.NotDeleteRow(view.Row["CHARCODE"].ToString(), Convert.ToInt64(view.Row["CODE"]),
                stt == DBNull.Value ? DocSendStt.NotSend : (DocSendStt)Convert.ToInt32(stt), ref alert);
        }

        /// <summary>The selected documents exported to files (DocManager's export of the register's rows).</summary>
        private void ExportDoc()
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (UltraGridRow row in GetSelectedRows(ugRst))
            {
                DataRowView view = row.ListObject as DataRowView;
                if (view != null && CheckUserPermForDoc(view.Row, EAccessTypeMess.Export))
                    rows.Add(ExportRow(view.Row));
            }
            if (rows.Count > 0)
                DocManager.ExportDocumentList(rows, SubSystems.SubSysIncRst);
        }

        /// <summary>A register's row as DocManager's export reads it: the form's code under FORM (the register names it
        /// FORMCODE) and EMAILABLE, empty where the register has none.</summary>
        internal static DataRow ExportRow(DataRow row)
        {
            DataTable table = row.Table.Clone();
            if (!table.Columns.Contains("FORM"))
                table.Columns.Add("FORM", typeof(long));
            if (!table.Columns.Contains("EMAILABLE"))
                table.Columns.Add("EMAILABLE", typeof(int));
            table.ImportRow(row);
            DataRow copy = table.Rows[0];
            if (copy["FORM"] == DBNull.Value && table.Columns.Contains("FORMCODE"))
                copy["FORM"] = copy["FORMCODE"];
            return copy;
        }

        /// <summary>The card's flags (CARD.FLAGS; 0 when none).</summary>
        private int getFlags(long cardCode)
        {
            ZvitData.RepDS.CARDDataTable card = ObjHelper.GetReps.GetCardData(cardCode);
            return card == null || card.Count == 0 || card[0].IsFLAGSNull() ? 0 : Convert.ToInt32(card[0].FLAGS);
        }

        /// <summary>The consolidation takes the flags of the parent card that addCons passes on (the same bits, 64 and 512,
        /// that the selected documents' rows carry).</summary>
        private void setFlags(ConsolidationProperty consProp, long parentCardCode)
        {
            consProp.Flags = parentCardCode > 0 ? getFlags(parentCardCode) & 576 : 0;
        }

        #endregion

        #region The properties panel

        public void DisablePropsTab()
        {
            foreach (UltraTab tab in tcProps.Tabs)
                tab.Enabled = false;
            HideProps();
        }

        public void EnablePropsTab()
        {
            foreach (UltraTab tab in tcProps.Tabs)
                tab.Enabled = true;
        }

        private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (e.Tab == null || _LockReloadPropsTab)
                return;
            propsActiveIdx = e.Tab.Index;
            ShowProps();
            ReloadCurPropsTab();
        }

        /// <summary>A click on the open tab closes the panel; on another, the panel opens.</summary>
        private void tcProps_MouseClick(object sender, MouseEventArgs e)
        {
            for (UIElement element = tcProps.UIElement.ElementFromPoint(e.Location); element != null; element = element.Parent)
            {
                Infragistics.Win.UltraWinTabs.TabItemUIElement tabElement = element as Infragistics.Win.UltraWinTabs.TabItemUIElement;
                if (tabElement == null || tabElement.TabItem == null || !element.Enabled)
                    continue;
                if (tabElement.TabItem.Index == propsActiveIdx && _PropsTabParams.PropsVisible)
                    HideProps();
                else
                    ShowProps();
                return;
            }
        }

        private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "close":
                    HideProps();
                    break;
                case "print":
                    PrintProps();
                    break;
                case "export":
                    ExportProps();
                    break;
            }
        }

        /// <summary>The actions' links of the panel: the register's own operation of the code, then the view is read again.</summary>
        private void ucPropsActions_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            e.OpenLink = false;
            switch (e.LinkRef)
            {
                case "Edit":
                case "Open":
                    OpenEditDoc();
                    break;
                default:
                    return;
            }
            RefreshView();
        }

        /// <summary>An operation's tab: its text (the journal's data file, read on first view) in the panel's text box.</summary>
        private void ReloadOperTab(UltraTab tab)
        {
            GalsaRixPropDataOper tag = tab.Tag as GalsaRixPropDataOper;
            rtPropsText.Visible = true;
            ucPropsActions.Visible = false;
            lvPropsList.Visible = false;
            rtNotesText.Visible = false;
            rtPropsText.Clear();
            if (tag == null || tag.OpRow == null || tag.CardTable == null || tag.CardTable.Count == 0)
                return;
            if (tag.OpRow.IsDATAFILENull())
            {
                tag.OpRow.DATAFILE = ObjHelper.GetReps.GetCardJournalData(tag.OpCode);
                tag.OpRow.AcceptChanges();
            }
            DocPropsHelper.FillOper(rtPropsText, tag.CardTable[0].CODE, null, null, tag.OpRow);
        }

        /// <summary>The state and action captions of the card (the document registers' common labels).</summary>
        private void SetActionLabels(ZvitData.RepDS.CARDRow card, bool emailable, out string state, out string action)
        {
            string actionNames;
            DocPropsHelper.SetDefaultActionLabels(card.CODE, Convert.ToInt64(card.FORM), (DocSendStt)card.SENDSTT, (DocStatus)card.STATUS,
                EnableOperations.None, false, false, false, true, emailable, card.INTRASH > 0, card.IsIDREPCODENull() ? 0 : card.IDREPCODE,
                card.MOVETYPE, false, false, out state, out action, out actionNames, SubSystems.SubSysIncRst);
        }

        #endregion
    }
}
