/*
 * Shows the codes of one classification in a read-only grid and lets the user add, edit, delete
 * and pick them through the IZvitSprWindow members a host form calls. The grid ufCls is bound
 * through bsCls to a REPCODE table that RefreshGrid reloads from Reps. InitSpr must run first: it
 * reads the classification id into classifSpr, loads the rows, hides already chosen codes,
 * preselects a row and only then shows the toolbar. Every add, edit or delete is sent through
 * Reps.UpdateRepCode before the table's changes are accepted. The host learns of picks and of an
 * empty list through the selectEvent and hideSelectEvent callbacks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;
using System.Windows.Forms;

using MELVILIA.Config;

using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using Infragistics.Win.UltraWinGrid;
using EvreTix.Properties;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;

namespace EvreTix.Spr.Classif
{
	public class UCCls : UserControl,IZvitSprWindow
	{
		/// <summary>
		/// Wraps ufCls for filtering and searching, and FilterOn, FilterOff, Find, FindNext and
		/// UpdateMenu all delegate to it.
		/// </summary>
		public GridController _GrdCtrl;
		private EventHandler selectEvent;
		private HideSelectBtnHandler hideSelectEvent;
		/// <summary>
		/// Looked up from the environment's provider on every access, so each call may get a fresh
		/// service object; the as-cast yields null if the provider returns something that is not
		/// IReps.
		/// </summary>
		private IReps Reps { get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps; } }
        /// <summary>
        /// Set only in InitSpr from the filter entry whose colName is IDCLASSIF; until then it
        /// stays 0, and the Add button passes it on as is.
        /// </summary>
        private int classifSpr;
		private ZvitClientInterface.Utils _FilterMgr;
		/// <summary>
		/// Recomputed in bsCls_ListChanged each time the bound list changes.
		/// </summary>
		private bool isemptydict;

		/// <summary>
		/// Maps toolbar tool keys to the image names that ChangeImagesForToolBar applies.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
		{
			{ "btnAdd", "add_item" },
			{ "btnFilterOn", "filter_on" },
			{ "btnFilterOff", "filter_off" }
		};

		public UCCls()
		{
			InitializeComponent();

			MenuUtils.ChangeImagesForToolBarOld(utbManager, false);
			_FilterMgr = new ZvitClientInterface.Utils(utbManager, "btnFilterOn", "btnFilterOff");
			// The toolbar stays hidden until InitSpr finishes.
			this.utbManager.Visible = false;

			_GrdCtrl = new GridController(ufCls);
			ufCls.KeyDown += Common_KeyDown;

			// Starts with the On button enabled and Off disabled, the same pair ProcessToolClick
			// sets after turning the filter off.
			_FilterMgr.SwitchPanelFilterButtons(true, false);

			MenuUtils.ChangeImagesForToolBar(utbManager, _customRes, false);
		}

		public void RefreshGrid(int classif)
		{
            // Replaces the designer-bound dataset with the table returned for this classification,
            // so AddRow's DataTable cast relies on this call having run.
            bsCls.DataSource = Reps.GetRepCode(classif);

            // Band 0 must contain columns keyed NUM and NAME, or the indexer fails.
            if (classif == 7)
            {
                ufCls.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption = "Підсумковий код";
                ufCls.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Умови відбору";
            }
            else
            {
                ufCls.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption = "Код класифікації";
                ufCls.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
            }
		}

		public void AddRow(int classif, int dictID)
		{
            if (classif != 7) // классификация
            {
                if (dictID > 0)
                {
                    #region collect the NUM codes
                    // Builds a quoted list of the NUM values already shown, e.g. rows 01 and 02
                    // give ('01','02'); with no rows it stays empty.
                    var strNUMs = new StringBuilder();
                    DataTable dtCurrentView = bsCls.DataSource as DataTable;
                    foreach (DataRow row in dtCurrentView.Rows)
                    {
                        if (strNUMs.Length == 0)
                        {
                            strNUMs.Append("(");
                        }
                        strNUMs.Append("'");
                        strNUMs.Append(row["NUM"].ToString());
                        strNUMs.Append("'");
                        strNUMs.Append(",");
                    }
                    if (strNUMs.Length > 0)
                    {
                        // Drops the trailing comma before closing the list, so "('01','02',"
                        // becomes "('01','02')".
                        strNUMs = new StringBuilder(strNUMs.ToString().TrimEnd(','));
                        strNUMs.Append(")");
                    }
                    dtCurrentView.Dispose();
                    dtCurrentView = null;
                    #endregion
                    Dictionary<string, object> dictFilterOper = new Dictionary<string, object>();
                    dictFilterOper = new Dictionary<string, object>();
                    dictFilterOper.Add("colName", "NUM");
                    // The StringBuilder object itself, not its string, is passed as the filter
                    // value for column NUM.
                    dictFilterOper.Add("operType", OperType.OverEqwReNot);
                    dictFilterOper.Add("val", strNUMs);
                    // An empty record means nothing was chosen in the dictionary, and no row is
                    // added.
                    var rec = FormZvitSpr.GetRecord(dictID, string.Empty, null, null, dictFilterOper);
                    if (rec.Count > 0)
                    {
                        #region Exclude 'Разом' line
                        // A record whose trimmed NUM equals "Разом" regardless of case is ignored.
                        if (rec["NUM"] != null && rec["NUM"].ToString().ToUpper().Trim() == "Разом".ToUpper())
                        {
                            return;
                        }
                        #endregion
                        var drvAdd = bsCls.AddNew() as DataRowView;
                        #region Trim too long name
                        string nameValue = rec["NAME"].ToString();
                        // Cuts the name to the column's MaxLength, e.g. a 130-character name with
                        // MaxLength 100 keeps its first 100 characters.
                        if (nameValue.Length > drvAdd.Row.Table.Columns["NAME"].MaxLength)
                        {
                            nameValue = nameValue.Substring(0, drvAdd.Row.Table.Columns["NAME"].MaxLength);
                        }
                        #endregion
                        drvAdd["IDCLASSIF"] = classif;
                        drvAdd["NUM"] = rec["NUM"];
                        drvAdd["NAME"] = nameValue;
                        // Marks the row as coming from the dictionary rather than from the editing
                        // form.
                        drvAdd["ADDFROMSPR"] = 1;

                        // Commits the new row so that GetChanges below includes it.
                        drvAdd.EndEdit();

                        #region Update
                        var repCodeTmpAdded = drvAdd.Row.Table as TmplDS.REPCODEDataTable;
                        // GetChanges returns only the pending rows, so just the new row is sent to
                        // UpdateRepCode.
                        var newDataAdded = repCodeTmpAdded.GetChanges();
                        if (newDataAdded != null)
                        {
                            repCodeTmpAdded = newDataAdded as TmplDS.REPCODEDataTable;
                            repCodeTmpAdded = Reps.UpdateRepCode(repCodeTmpAdded);

                            // The first row of the returned table supplies the CODE that the grid
                            // row lacks.
                            drvAdd["CODE"] = repCodeTmpAdded[0].CODE;
                            bsCls.ResetBindings(false);
                            // Accepting after the save keeps the row from being sent again as
                            // added on the next update.
                            drvAdd.Row.Table.AcceptChanges();

                            ufCls.Refresh();

                            newDataAdded.Dispose();
                            newDataAdded = null;
                        }
                        #endregion
                    }
                }
            }
            else // 7- итоговый код
            {
                // IDCLASSIF is set before the form opens, and the data is saved only when the form
                // returns true.
                DataRowView drv = bsCls.AddNew() as DataRowView;
                drv["IDCLASSIF"] = classif;
                if (FormEditResultClassif.CallFormEditResultClassif(drv))
                {
                    var repCodeTmp = drv.Row.Table as TmplDS.REPCODEDataTable;
                    var newData = repCodeTmp.GetChanges();
                    if (newData != null)
                    {
                        repCodeTmp = newData as TmplDS.REPCODEDataTable;
                        repCodeTmp = Reps.UpdateRepCode(repCodeTmp);

                        drv["CODE"] = repCodeTmp[0].CODE;
                        bsCls.ResetBindings(false);
                        drv.Row.Table.AcceptChanges();

                        ufCls.Refresh();

                        newData.Dispose();
                        newData = null;
                    }
                }
            }
		}

        /// <summary>
        /// Acts on the current row only, and each branch asks for confirmation first.
        /// </summary>
        public void DelRow(int classif)
        {
            if (bsCls.Current != null)
            {
                if (classif != 7) // классификация
                {
                    if (MsgBox.Show(Resources.DelClsQry, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataRowView dr = bsCls.Current as DataRowView;
                        // Read before Delete, because a deleted DataRow's current values can no
                        // longer be read.
                        long code = Convert.ToInt64(dr["CODE"]);

                        // Codes 1 and 2 are refused outright.
                        if (code == 1 || code == 2)
                        {
                            MsgBox.Show(Resources.CantDeleteClassif, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // When CheckRepCodeInOtherOrg reports the code is in use elsewhere, a
                        // second confirmation is needed.
                        if (Reps.CheckRepCodeInOtherOrg(code))
                        {
                            if (MsgBox.Show(Resources.DelClsOtherOrg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                        }

                        // Delete only marks the row, and UpdateRepCode then sends the whole table,
                        // deletion included; AcceptChanges afterwards removes the row, and the
                        // saved code is used to clear linked card data.
                        dr.Delete();
                        Reps.UpdateRepCode(dr.Row.Table as TmplDS.REPCODEDataTable);
                        dr.Row.Table.AcceptChanges();
                        Reps.DeleteFromCardByRepCode(code);
                        ufCls.Refresh();
                    }
                }
                else // 7- итоговый код
                {
                    if (MsgBox.Show(GovQry.DelQry, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataRowView dr = bsCls.Current as DataRowView;
                        long code = Convert.ToInt64(dr["CODE"]);

                        dr.Delete();
                        Reps.UpdateRepCode(dr.Row.Table as TmplDS.REPCODEDataTable);
                        dr.Row.Table.AcceptChanges();
                        ufCls.Refresh();
                    }
                }
            }
        }
		#region implementation IZvitSprWindow
        public void FilterOn()
		{
            // Passes false when the top-level form is a FormZvitSpr and true otherwise; Parent
            // must not be null here.
            if ((this.Parent.TopLevelControl) is FormZvitSpr)
            {
                _GrdCtrl.FilterOn(false);
                return;
            }
            _GrdCtrl.FilterOn(true);
		}

        public void FilterOff()
		{
            if ((this.Parent.TopLevelControl) is FormZvitSpr)
            {
                _GrdCtrl.FilterOff(false);
                return;
            }
            _GrdCtrl.FilterOff(true);
		}

		public void Find()
		{
			_GrdCtrl.Search();
		}

		public void FindNext()
		{
			_GrdCtrl.SearchNext();
		}

		/// <summary>
		/// Reads a list of filter entries with colName and val keys: IDCLASSIF sets classifSpr, and
		/// NUM gives a list such as ('01','02') that becomes the row filter "NUM NOT IN
		/// ('01','02')". The grid is loaded only when that list is present.
		/// </summary>
		public void InitSpr(Dictionary<string, object> dictParam)
		{
			string exceptSelectedCodes = string.Empty;
			if (dictParam.ContainsKey("filter"))
			{
				var caller = dictParam["filter"] as List<Dictionary<string, object>>;
				if (caller != null)
				{
					foreach (var row in caller)
					{
                        if (row["colName"].ToString().Equals("IDCLASSIF"))
                        {
                            this.classifSpr = Convert.ToInt32(row["val"]);
                        }
                        if (row["colName"].ToString().Equals("NUM"))
                        {
                            exceptSelectedCodes = row["val"].ToString();
                        }
					}
                    RefreshGrid(this.classifSpr);

                    if (!string.IsNullOrEmpty(exceptSelectedCodes))
                    {
                        bsCls.Filter = "NUM NOT IN " + exceptSelectedCodes;
                    }
				}
			}
			// Only the first element of the code list is used to preselect a row.
			if (dictParam.ContainsKey("code"))
			{
				object code;
				dictParam.TryGetValue("code", out code);
				var caller = code as List<long>;
				if (caller != null)
					SelectedRows(caller[0].ToString());
			}
			this.utbManager.Visible = true;
		}

        /// <summary>
        /// Keys are the grid's column keys; with no active row the dictionary comes back empty.
        /// </summary>
        public Dictionary<string, object> GetSprRecord()
		{
            Dictionary<string, object> returnRecord = new Dictionary<string, object>();
            if (ufCls.ActiveRow != null)
            {
                for (int i = 0; i < ufCls.ActiveRow.Cells.Count; i++)
                {
                    returnRecord.Add(ufCls.ActiveRow.Cells[i].Column.Key, ufCls.ActiveRow.Cells[i].Value);
                }
            }
            return returnRecord;
		}

        /// <summary>
        /// One dictionary per selected row, in the grid's selection order; with no selection the
        /// list is empty.
        /// </summary>
        public List<Dictionary<string, object>> GetSprRecords()
        {
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            foreach (UltraGridRow selectedRow in ufCls.Selected.Rows)
            {
                Dictionary<string, object> record = new Dictionary<string, object>();
                for (int i = 0; i < selectedRow.Cells.Count; i++)
                {
                    record.Add(selectedRow.Cells[i].Column.Key, selectedRow.Cells[i].Value);
                }
                records.Add(record);
            }
            return records;
        }

		/// <summary>
		/// Привязка к событию при выборе справочника в форме
		/// </summary>
		public EventHandler SelectEvent
		{
			set
			{
				this.selectEvent = value;
			}
		}

		public HideSelectBtnHandler HideSelectEvent
		{
			set
			{
				this.hideSelectEvent = value;
			}
		}

        public string lblDictName
		{
			get { return "Довідник класифікацій"; }
		}

		public bool isEmptyDict
		{
			get { return isemptydict; }
		}

        public DataRow GetCurrentRow()
        {
            if (bsCls.Current != null)
            {
                return ((DataRowView)bsCls.Current).Row;
            }
            return null;
        }

        public bool IsFind()
		{
			return false;
		}
		#endregion

		/// <summary>
		/// Keeps the emptiness flag current and passes it to the host callback when one is set.
		/// </summary>
		private void bsCls_ListChanged(object sender, ListChangedEventArgs e)
		{
			if( bsCls.List.Count == 0)
			{ isemptydict = true; }
			else
			{ isemptydict = false; }
			if (this.hideSelectEvent != null)
			{ hideSelectEvent(isemptydict); }
		}

		private void ufCls_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Raised with null event arguments on a row double-click.
			if (selectEvent != null)
			{
				this.selectEvent(this, null);
			} 
		}

		private void Common_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+F toggles the filter based on whether the main window's filter_on tool is
			// enabled; nothing happens if that tool is missing.
			if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
			{
				ToolBase tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
				if (tool != null)
				{
					if (tool.SharedProps.Enabled)
						ProcessToolClick("btnFilterOn");
					else
						ProcessToolClick("btnFilterOff");
				}
			}
		}

		private void utbManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.Tool.Key == "btnAdd")
			{
                // Looks up the linked dictionary id for the current classification before adding.
                int dictID = Reps.GetHBIDFromClassifbyID(this.classifSpr);
                AddRow(this.classifSpr, dictID);
            }
			else ProcessToolClick(e.Tool.Key);
		}

        /// <summary>
        /// Swaps the enabled state of the two filter buttons after each toggle.
        /// </summary>
        private void ProcessToolClick(string key)
        {
			switch (key)
			{
				case "btnFilterOn":
					FilterOn();
					this._FilterMgr.SwitchPanelFilterButtons(false, true);
					break;
				case "btnFilterOff":
					FilterOff();
					this._FilterMgr.SwitchPanelFilterButtons(true, false);
					break;
			}
		}

        /// <summary>
        /// Compares each row's code cell as text, e.g. code 15 matches "15"; the first match is
        /// selected, activated and scrolled into view.
        /// </summary>
        private void SelectedRows(string code)
        {
            if (!ufCls.Rows.IsGroupByRows)
            {
                foreach (UltraGridRow row in ufCls.Rows)
                {
                    if (!row.IsFilterRow)
                    {
                        if (row.Cells["code"].Value.ToString() == code)
                        {
                            row.Selected = true;
                            row.Activate();
                            ufCls.ActiveRowScrollRegion.ScrollRowIntoView(row);
                            return;
                        }
                    }
                }
            }
            else
            {
                bool _currentRowFinded = false;
                foreach (UltraGridRow gridRow in ufCls.Rows)
                {
                    // In group-by mode every top-level row is cast to a group row and one level of
                    // its child rows is searched.
                    foreach (UltraGridRow row in ((UltraGridGroupByRow)gridRow).Rows)
                    {
                        if (!row.IsFilterRow)
                        {
                            if (row.Cells["code"].Value.ToString() == code)
                            {
                                row.Selected = true;
                                row.Activate();
                                ufCls.ActiveRowScrollRegion.ScrollRowIntoView(row);
                                _currentRowFinded = true;
                                break;
                            }
                        }
                    }
                    if (_currentRowFinded)
                    {
                        break;
                    }
                }
            }
        }

        internal void RefreshView()
        {
        }

        internal void UpdateMenu()
        {
            // Brings the filter buttons in line with the grid's current filter state.
            _GrdCtrl.ActualizeFilterState();
        }

		internal void EditRow(int classif)
		{
            // Only classification 7 rows can be edited; for other classifications this does
            // nothing.
            if (classif == 7) // итоговый код
            {
                if (bsCls.Current != null)
                {
                    DataRowView drv = bsCls.Current as DataRowView;
                    if (drv != null)
                    {
                        if (FormEditResultClassif.CallFormEditResultClassif(drv))
                        {
                            // Sends the whole table, and the edit is accepted only after the
                            // update call.
                            Reps.UpdateRepCode(drv.Row.Table as TmplDS.REPCODEDataTable);
                            bsCls.ResetBindings(false);
                            drv.Row.Table.AcceptChanges();
                            ufCls.Refresh();
                            return;
                        }
                    }
                }
                return;
			}
		}

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinGrid.UltraGrid ufCls;
		private System.Windows.Forms.BindingSource bsCls;
		private ZvitData.TmplDS tmplDS;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCCls_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCCls_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCCls_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCCls_Toolbars_Dock_Area_Bottom;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("REPCODE", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDFROMSPR");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
			this.ufCls = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsCls = new System.Windows.Forms.BindingSource(this.components);
			this.tmplDS = new ZvitData.TmplDS();
			this._UCCls_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.utbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._UCCls_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCCls_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCCls_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ufCls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tmplDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utbManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ufCls
			// 
			this.ufCls.DataSource = this.bsCls;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ufCls.DisplayLayout.Appearance = appearance1;
			this.ufCls.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.Caption = "Код классификации";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.Caption = "Наименование";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5});
			this.ufCls.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ufCls.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ufCls.DisplayLayout.MaxColScrollRegions = 1;
			this.ufCls.DisplayLayout.MaxRowScrollRegions = 1;
			this.ufCls.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ufCls.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ufCls.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ufCls.DisplayLayout.Override.CellAppearance = appearance2;
			this.ufCls.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ufCls.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ufCls.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ufCls.DisplayLayout.Override.RowAppearance = appearance3;
			this.ufCls.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ufCls.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ufCls.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ufCls.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ufCls.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ufCls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ufCls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ufCls.Location = new System.Drawing.Point(0, 35);
			this.ufCls.Name = "ufCls";
			this.ufCls.Size = new System.Drawing.Size(374, 138);
			this.ufCls.TabIndex = 0;
			this.ufCls.Text = "ultraGrid1";
			this.ufCls.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ufCls_DoubleClickRow);
			// 
			// bsCls
			// 
			this.bsCls.DataMember = "REPCODE";
			this.bsCls.DataSource = this.tmplDS;
			this.bsCls.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsCls_ListChanged);
			// 
			// tmplDS
			// 
			this.tmplDS.DataSetName = "TmplDS";
			this.tmplDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// _UCCls_Toolbars_Dock_Area_Left
			// 
			this._UCCls_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCCls_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._UCCls_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._UCCls_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCCls_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._UCCls_Toolbars_Dock_Area_Left.Name = "_UCCls_Toolbars_Dock_Area_Left";
			this._UCCls_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 138);
			this._UCCls_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbManager;
			// 
			// utbManager
			// 
			this.utbManager.DesignerFlags = 1;
			this.utbManager.DockWithinContainer = this;
			this.utbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.utbManager.LockToolbars = true;
			this.utbManager.ShowFullMenusDelay = 500;
			this.utbManager.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			buttonTool2,
			buttonTool3});
			ultraToolbar1.Text = "UltraToolbar1";
			this.utbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1});
			buttonTool4.SharedPropsInternal.Caption = "Добавить";
			buttonTool5.SharedPropsInternal.Caption = "Установить фильтр";
			buttonTool6.SharedPropsInternal.Caption = "Снять фильтр";
			this.utbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool4,
			buttonTool5,
			buttonTool6});
			this.utbManager.Visible = false;
			this.utbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbManager_ToolClick);
			// 
			// _UCCls_Toolbars_Dock_Area_Right
			// 
			this._UCCls_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCCls_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._UCCls_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._UCCls_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCCls_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(374, 35);
			this._UCCls_Toolbars_Dock_Area_Right.Name = "_UCCls_Toolbars_Dock_Area_Right";
			this._UCCls_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 138);
			this._UCCls_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbManager;
			// 
			// _UCCls_Toolbars_Dock_Area_Top
			// 
			this._UCCls_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCCls_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._UCCls_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._UCCls_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCCls_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._UCCls_Toolbars_Dock_Area_Top.Name = "_UCCls_Toolbars_Dock_Area_Top";
			this._UCCls_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(374, 35);
			this._UCCls_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbManager;
			// 
			// _UCCls_Toolbars_Dock_Area_Bottom
			// 
			this._UCCls_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._UCCls_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._UCCls_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._UCCls_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCCls_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 173);
			this._UCCls_Toolbars_Dock_Area_Bottom.Name = "_UCCls_Toolbars_Dock_Area_Bottom";
			this._UCCls_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(374, 0);
			this._UCCls_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbManager;
			// 
			// UCCls
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ufCls);
			this.Controls.Add(this._UCCls_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._UCCls_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._UCCls_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._UCCls_Toolbars_Dock_Area_Top);
			this.Name = "UCCls";
			this.Size = new System.Drawing.Size(374, 173);
			((System.ComponentModel.ISupportInitialize)(this.ufCls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tmplDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utbManager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
