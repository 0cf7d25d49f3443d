/*
 * Partial class of the tax invoice registry tab that holds its grid-level behaviour: footer
 * totals, cell error handling, numbering of new rows, toolbar state and the record commands.
 * Footer totals come from the header row of the registry's dataset, not from summing the visible
 * grid rows. Toolbar tools live on the main window, so each command looks them up by name and may
 * find none. Editing and copying go through the registry object (FDocNaklRst), then the control
 * repositions itself on a record code and tells the enclosing main registry control to refresh.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Resource;

namespace EvreTix.Nakl
{
	public partial class UCDocNaklRst2 : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
	{
		/// <summary>
		/// Puts the stored header totals into the grid footer and sets whether an add row is
		/// offered. Each total stays 0 when its column is null in the first FJ1201501_MAIN row, or
		/// when the dataset has no main row at all.
		/// </summary>
		private void RebuildSumFooter()
		{
			var DocData = new decimal();
			var DocData1 = new decimal();
			var DocData2 = new decimal();
			var DocData3 = new decimal();
			var DocData4 = new decimal();
			var DocData5 = new decimal();
			var DocData6 = new decimal();
			var DocData7 = new decimal();
			var DocData8 = new decimal();
			var DocData9 = new decimal();
			var DocData10 = new decimal();
			var DocData11 = new decimal();

            if(FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
			{
                var MainRow = FDocNaklRst.DS.FJ1201501_MAIN[0];
                if(!MainRow.IsA2_6Null()) DocData = MainRow.A2_6;
                if(!MainRow.IsA2_7Null()) DocData1 = MainRow.A2_7;
                if(!MainRow.IsA2_8Null()) DocData2 = MainRow.A2_8;
                if(!MainRow.IsA2_9Null()) DocData3 = MainRow.A2_9;
                if(!MainRow.IsA2_10Null()) DocData4 = MainRow.A2_10;
                if(!MainRow.IsA2_11Null()) DocData5 = MainRow.A2_11;
                if(!MainRow.IsA2_13Null()) DocData6 = MainRow.A2_13;
                if(!MainRow.IsA2_71Null()) DocData7 = MainRow.A2_71;
                if(!MainRow.IsA2_81Null()) DocData8 = MainRow.A2_81;
                if(!MainRow.IsA2_73Null()) DocData9 = MainRow.A2_73;
                if(!MainRow.IsA2_83Null()) DocData10 = MainRow.A2_83;
                if(!MainRow.IsA2_14Null()) DocData11 = MainRow.A2_14;
			}

            // Summary updates are suspended while twelve summaries are reconfigured. The finally
            // block resumes them with a refresh, so the grid recalculates once and is never left
            // suspended if a summary key is missing and the lookup throws.
            uGrid.SuspendSummaryUpdates();
            try
            {
                UltraGridBand oBand = uGrid.DisplayLayout.Bands[0];

                // Each summary is forced to SummaryType.Custom, so the grid asks the attached
                // calculator for the footer value instead of aggregating the column. The
                // calculator is built from the header total, converted from decimal to double.
                SummarySettings Summ1 = oBand.Summaries["A6_SUM"];
                if (Summ1.SummaryType != SummaryType.Custom)
                    Summ1.SummaryType = SummaryType.Custom;
                Summ1.CustomSummaryCalculator = new CustomSummary((double)DocData);

                SummarySettings Summ2 = oBand.Summaries["A7_SUM"];
                if (Summ2.SummaryType != SummaryType.Custom)
                    Summ2.SummaryType = SummaryType.Custom;
                Summ2.CustomSummaryCalculator = new CustomSummary((double)DocData1);

                SummarySettings Summ3 = oBand.Summaries["A8_SUM"];
                if (Summ3.SummaryType != SummaryType.Custom)
                    Summ3.SummaryType = SummaryType.Custom;
                Summ3.CustomSummaryCalculator = new CustomSummary((double)DocData2);

                SummarySettings Summ4 = oBand.Summaries["A9_SUM"];
                if (Summ4.SummaryType != SummaryType.Custom)
                    Summ4.SummaryType = SummaryType.Custom;
                Summ4.CustomSummaryCalculator = new CustomSummary((double)DocData3);

                SummarySettings Summ5 = oBand.Summaries["A10_SUM"];
                if (Summ5.SummaryType != SummaryType.Custom)
                    Summ5.SummaryType = SummaryType.Custom;
                Summ5.CustomSummaryCalculator = new CustomSummary((double)DocData4);

                SummarySettings Summ6 = oBand.Summaries["A11_SUM"];
                if (Summ6.SummaryType != SummaryType.Custom)
                    Summ6.SummaryType = SummaryType.Custom;
                Summ6.CustomSummaryCalculator = new CustomSummary((double)DocData5);

                SummarySettings Summ7 = oBand.Summaries["A13_SUM"];
                if (Summ7.SummaryType != SummaryType.Custom)
                    Summ7.SummaryType = SummaryType.Custom;
                Summ7.CustomSummaryCalculator = new CustomSummary((double)DocData6);

                SummarySettings Summ8 = oBand.Summaries["A71_SUM"];
                if (Summ8.SummaryType != SummaryType.Custom)
                    Summ8.SummaryType = SummaryType.Custom;
                Summ8.CustomSummaryCalculator = new CustomSummary((double)DocData7);

                SummarySettings Summ9 = oBand.Summaries["A81_SUM"];
                if (Summ9.SummaryType != SummaryType.Custom)
                    Summ9.SummaryType = SummaryType.Custom;
                Summ9.CustomSummaryCalculator = new CustomSummary((double)DocData8);

                SummarySettings Summ10 = oBand.Summaries["A73_SUM"];
                if (Summ10.SummaryType != SummaryType.Custom)
                    Summ10.SummaryType = SummaryType.Custom;
                Summ10.CustomSummaryCalculator = new CustomSummary((double)DocData9);

                SummarySettings Summ11 = oBand.Summaries["A83_SUM"];
                if (Summ11.SummaryType != SummaryType.Custom)
                    Summ11.SummaryType = SummaryType.Custom;
                Summ11.CustomSummaryCalculator = new CustomSummary((double)DocData10);

                SummarySettings Summ12 = oBand.Summaries["A14_SUM"];
                if (Summ12.SummaryType != SummaryType.Custom)
                    Summ12.SummaryType = SummaryType.Custom;
                Summ12.CustomSummaryCalculator = new CustomSummary((double)DocData11);

                // The fixed add row on top, and its empty rows, are shown only on the last page of
                // a registry that is neither blocked nor read-only. Any other page or state turns
                // adding off.
                if (this.CurrPage == this.PageCount && FDocNaklRst.IsBlocked == false && FDocNaklRst.IsReadonly == false)
                {
                    this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                    this.uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                }
                else
                {
                    this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
                    this.uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                }
            }
            finally
            {
                uGrid.ResumeSummaryUpdates(refreshSummaries: true);
            }
		}

		/// <summary>
		/// Handles a value the grid cannot convert. The message names a date format for DateTime
		/// columns. For TAB2_A31 the value is replaced by 7 with no message, and the original value
		/// is not restored.
		/// </summary>
		private void uGrid_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			string message = "Неправильний формат даних.";
			UltraGridCell cell = this.uGrid.ActiveCell;
			if(cell.Column.DataType == typeof(DateTime))
			{
				message = "Неправильний формат дати.";
			}
            else if (cell.Column.Key == "TAB2_A31")
            {
                    cell.Value = 7;
                    e.RaiseErrorEvent = false;
                    return;
			}
			MsgBox.Show(message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
				MessageBoxIcon.Error);
			// Suppressing the grid's own error event and restoring the original value means only
			// the message box reaches the user, and the cell returns to its previous content.
			e.RaiseErrorEvent = false;
			e.RestoreOriginalValue = true;
		}

		/// <summary>
		/// Numbers a newly inserted row, but only when auto-numbering is on and its TAB2_A1 is
		/// still DBNull. TAB2_A1 becomes one more than the largest integer TAB2_A1 in the grid, and
		/// RECNO becomes the first free value from RowCount upward.
		/// </summary>
		private void uGrid_AfterRowInsert(object sender, RowEventArgs e)
		{
            if (this.FDocNaklRst.AutoNum && e.Row.Cells.Exists("TAB2_A1") && (e.Row.Cells["TAB2_A1"].Value == System.DBNull.Value))
            {
                int max = 0;
                int rc = 1;
                if(this.RowCount == 0)
                	this.RowCount = 1;
                bool error = false;
                // One backward pass collects the maximum numeric TAB2_A1 and checks whether
                // RowCount is already used as a RECNO. Values that do not parse as int are
                // skipped. For example, TAB2_A1 values "5", "7" and "x" give max 7, so the new row
                // gets "8".
                for (int i = (this.uGrid.Rows.Count - 1); i >= 0; i--)
                {
                    object valuerec = this.uGrid.Rows[i].Cells["RECNO"].Value;
                    if (valuerec != System.DBNull.Value && Convert.ToInt64(valuerec) == this.RowCount)
                    {
                        error = true;
                    }
                    object valueobject = this.uGrid.Rows[i].Cells["TAB2_A1"].Value;
                    int val;
                    if (valueobject != System.DBNull.Value && int.TryParse(valueobject.ToString(), out val))
                    {
                        if (val > max)
                            max = val;
                    }
                }
                // RowCount is raised while it collides with a used RECNO, rechecking every row
                // after each step, so the new row gets a free value.
                while (error)
                {
                    this.RowCount++;
                    error = false;
                    for (int j = 0; j < this.uGrid.Rows.Count; j++)
                    {
                        object usedrec = this.uGrid.Rows[j].Cells["RECNO"].Value;
                        if (usedrec != System.DBNull.Value && Convert.ToInt64(usedrec) == this.RowCount)
                            error = true;
                    }
                }
                // Tracing the search: with RECNO values 1, 2, 3 and RowCount 1, the loop moves
                // through 2 and 3 and stops at 4. The new RECNO is then 4, and RowCount keeps 4
                // for the next insert.
                rc = this.RowCount;
                // task 457845 - черновики документов с галкой "Авто" получают одинаковый номер
                e.Row.Cells["TAB2_A1"].Value = (max + 1).ToString();
                e.Row.Cells["RECNO"].Value = rc;
            }
			// The range test relies on the numeric order of OertRegistrType: it includes
			// ORT_TRADE_IN and excludes ORT_PODAROK. For those registry types an empty
			// TAB2_WMDTYPE_STR defaults to "ПН".
			if(this.FDocNaklRst.RstType >= OertRegistrType.ORT_TRADE_IN && this.FDocNaklRst.RstType < OertRegistrType.ORT_PODAROK)
				if(e.Row.Cells.Exists("TAB2_WMDTYPE_STR") && e.Row.Cells["TAB2_WMDTYPE_STR"].Value == System.DBNull.Value)
					e.Row.Cells["TAB2_WMDTYPE_STR"].Value = "ПН";
		}

        /// <summary>
        /// The registry's answer is taken first, and the grid view is saved whatever that answer
        /// is. A refused close still persists the layout.
        /// </summary>
        public bool CloseQuery()
        {
            bool res = FDocNaklRst.CloseQuery();
            this.SaveView();
            return res;
        }

        public string Caption
        {
            get { return "Реєстр отриманих та виданих податкових накладних"; }
            // The setter ignores assignments, so the caption is fixed.
            set { }
        }
        /// <summary>
        /// Reloads the saved grid view, then allows it to be saved again. The toolbar is merged
        /// into the main window only for a view that is not new.
        /// </summary>
        public void RefreshView()
        {
            this.LoadView();
            _SaveView = true;
			
			if (!_NewView) Globals.MainWindow.MergeToolbar(this);

			// In Xcom interop mode, the 1C load tool and the two status tools are enabled only
			// when the registry is not read-only.
			if(Globals.InteropMode == PrgInteropMode.Xcom)
			{
				ToolBase load1CTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(this.btLoad1C.Name);
				if(load1CTool != null)
					load1CTool.SharedProps.Enabled = !FDocNaklRst.IsReadonly;

				this.ts.Enabled = !FDocNaklRst.IsReadonly;
				this.tsState.Enabled = !FDocNaklRst.IsReadonly;
			}
        }      
		/// <summary>
		/// Sets visibility and enabled state of the main window's tools for this registry. It is
		/// rerun as the active row changes, because several tools depend on the active row's
		/// NAKLCODE.
		/// </summary>
		public void UpdateMenu()
		{
            if (!_NewView) Globals.MainWindow.MergeToolbar(this);
            ToolBase t = Globals.MainWindow.GetButtonToolByName("DocNaklRst_ExAccIn");
            if (t != null)
            {
                // The ExAccIn tool is shown only for registry types from ORT_TRADE_IN upward.
                if (this.FDocNaklRst.RstType < OertRegistrType.ORT_TRADE_IN)
                    t.SharedProps.Visible = false;
                else
                    t.SharedProps.Visible = true;
            }
			t = Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
			if (t != null)
			{
                t.SharedProps.Visible = true;// для проведення додаткового аналізу відносно видаткових реєстрів 1
                // The Add1 tool is always visible. It is enabled only when the active row has a
                // NAKLCODE and the user has edit access to the subsystem.
                if (this.uGrid.ActiveRow != null)
                {
                    if(this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                        t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_EDIT, false);
                    else t.SharedProps.Enabled = false;
                }
                else
                    t.SharedProps.Enabled = false;
            }
            t = Globals.MainWindow.GetButtonToolByName("load_from_1c");
            if (t != null)
                t.SharedProps.Visible = FDocNaklRst.InteropAvailable;
			// Both 1C load tools follow InteropAvailable for visibility, and the tab's own 1C tool
			// is also disabled on a read-only registry.
			t = Globals.MainWindow.GetButtonToolByName(btLoad1C.Name);
			if (t != null)
            {
                t.SharedProps.Visible = FDocNaklRst.InteropAvailable;
                t.SharedProps.Enabled = !FDocNaklRst.IsReadonly;
            }
			//выгрузка в Екселя (аналогично основному реестру)
			t = Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export");
			if(t != null)
			{
				t.SharedProps.Visible = true;
			}
			t = Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export_GU");
			if(t != null)
			{
				t.SharedProps.Visible = true;
			}
            t = Globals.MainWindow.GetButtonToolByName("copy");
            if (t != null)
            {
                // The copy tool needs an active row with a NAKLCODE plus copy access, matching the
                // checks that copyDoc makes.
                if (this.uGrid.ActiveRow != null)
                {
                    if (this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                        t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_COPY, false);
                    else t.SharedProps.Enabled = false;
                }
                else
                    t.SharedProps.Enabled = false;
            }            
			t = Globals.MainWindow.GetMenuItemByName("print_selected_rows");
			if(t != null)
			{
				t.SharedProps.Visible = true;
			}
            // Row selection tools are always disabled on this tab, and importing records and the
            // fill-date and fill-department items are hidden.
            t = Globals.MainWindow.GetButtonToolByName("select");
            if (t != null)
            {
                t.SharedProps.Enabled = false;
            }
            t = Globals.MainWindow.GetButtonToolByName("deselect");
            if (t != null)
            {
                t.SharedProps.Enabled = false;
            }
            t = Globals.MainWindow.GetButtonToolByName("select_all");
            if (t != null)
            {
                t.SharedProps.Enabled = false;
            }
			t = Globals.MainWindow.GetButtonToolByName("add_rec");
			if(t != null)
			{
				t.SharedProps.Visible = true;
			}
			t = Globals.MainWindow.GetButtonToolByName("imp_rec");
			if(t != null)
			{
				t.SharedProps.Visible = false;
			}

			t = Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDate");
			if(t != null)
				t.SharedProps.Visible = false;
			t = Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDept");
			if(t != null)
				t.SharedProps.Visible = false;

			// Export and transfer tools depend only on subsystem access. The upload right controls
			// both export and exportAll, and the finance transfer right controls both send_reestr
			// and save_crypt_doc.
			t = Globals.MainWindow.GetButtonToolByName("export");
			if(t != null)
				t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_UPLOAD_EL, false);
			t = Globals.MainWindow.GetButtonToolByName("send_reestr");
			if(t != null)
				t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_FINPART_TRANSFER,false);
			t = Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
			if(t != null)
				t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_FINPART_TRANSFER,false);

			t = Globals.MainWindow.GetMenuItemByName("exportAll");
			if(t != null)
			{				
				// For exportAll, visibility and enabled state are set together from the same
				// upload access check.
				t.SharedProps.Visible = t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_UPLOAD_EL,false);
			}
            // покраска комбоПериода для выделения зависания
            this.ColorPerCombo();

            FDocNaklRst.ExpCaptionChange();
		}
		/// <summary>
		/// Colours the period combo on the main window, found by this tab's combo name, only while
		/// the control is visible.
		/// </summary>
		internal void ColorPerCombo()
		{
			if (Visible)
				PerCombos.ColorPerCombo(Globals.MainWindow.
					GetComboBoxToolByName(tsComboPeriod.Name));
		}
        /// <summary>
        /// Copies the documents of the selected cards through the registry and returns true only
        /// when it gets back a positive new code. It returns false without repositioning when copy
        /// access is missing.
        /// </summary>
        internal bool copyDoc()
        {
            // Keeps the code to return to afterwards: the active row's NAKLCODE when present,
            // otherwise the current code. The grid is repositioned on it whether or not the copy
            // succeeds.
            long TmpCode = CurrCode;
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_COPY, false))
            {
                return false;
            }
            if (this.uGrid.ActiveRow != null && this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                TmpCode = Convert.ToInt64(this.uGrid.ActiveRow.Cells["NAKLCODE"].Value);
            long CopyNaklCode = FDocNaklRst.CopyNakl(this.GetSelectedCardCodes()); 
            if (CopyNaklCode > 0)
            {   
                // The new copy's code is recorded as the current document code before the refresh
                // flags are set on the enclosing main registry control.
                this.CurrentNaklCode = CopyNaklCode;
                // для основных реестров должен включаться обновляющий таймер
                System.Windows.Forms.Control temp = this.Parent.Parent.Parent; // ходим по иерархии панелей вверх - TabPage <- TabControl <- Panel <- UCDocNaklRstMain5
                if(temp is UCDocNaklRstMain5)
                    (temp as UCDocNaklRstMain5).EnableRefresh();
                // If the main registry control is two levels above the panel, it is only marked as
                // needing a refresh rather than having its refresh timer enabled.
                if (temp.Parent != null && temp.Parent.Parent != null && temp.Parent.Parent is UCDocNaklRstMain5)    
                    (temp.Parent.Parent as UCDocNaklRstMain5).NeedRefresh = true;
                CurrCode = TmpCode;
                this.PositionByCode();
                return true;
             }
            CurrCode = TmpCode;
            this.PositionByCode();
            return false;
        }
        #region ТУЛБАР
        /// <summary>
        /// Goes to the last page first, because RebuildSumFooter offers the fixed add row only
        /// there.
        /// </summary>
        internal void add_rec_Execute(ToolBase tool)
		{
            GoToEnd(); // при нажатии кнопки - переходим на последнюю страницу и добавляем запись 
			UltraGrid tempGrid = uGrid;
			tempGrid.Focus();
			// A row is activated when nothing is active so the following grid actions have a
			// context. Ending edit mode commits any pending cell edit before the new row is added
			// and then written through Update.
			if(tempGrid.ActiveRow == null && tempGrid.ActiveCell == null && tempGrid.Rows.Count > 0)
				tempGrid.ActiveRow = tempGrid.Rows[0];
			tempGrid.PerformAction(UltraGridAction.ExitEditMode);
			tempGrid.PerformAction(UltraGridAction.FirstRowInGrid);
			tempGrid.PerformAction(UltraGridAction.AddNew);
			tempGrid.PerformAction(UltraGridAction.Update);
		}

		/// <summary>
		/// Opens the active row's document in a document view. This is allowed only with the copy
		/// access right, and only when the row has a NAKLCODE.
		/// </summary>
		internal void edit_rec_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_COPY, false))
			{
				return;
			}
			UltraGrid tempGrid = uGrid;
			if (tempGrid.ActiveRow == null)
				return;
			if(tempGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
			{
                CurrCode = Convert.ToInt64(tempGrid.ActiveRow.Cells["NAKLCODE"].Value);
                object wait = Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);                
				try
				{
					try
					{
						(wait as System.Windows.Forms.UserControl).Refresh();
						UltraGridRow activeRow = tempGrid.ActiveRow;
						// PROCEED BEFORE OPENING
						FDocNaklRst.SaveExecute(false);
						long id = Convert.ToInt64(activeRow.Cells["NAKLCODE"].Value);
						if (id == 0)	// as soon as we have saved nakl id will be filled
							id = CurrCode;
						ZDocumentImplData doc = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).OpenDocument(id, false);
						//Task 497386 - ориентируемся на состояние readonly в контекcте реестра
						if (FDocNaklRst.IsBlocked || FDocNaklRst.IsReadonly)
						{
							doc.ReadOnly = true;
						}
						doc.EnableOp = EnableOperations.all;
						DocManager.OpenDocView(doc, new OutNaklEditParams(true), FDocNaklRst._SubSystem, false, null, true);
						CurrentNaklCode = id;
						// для основных реестров должен включаться обновляющий таймер
						System.Windows.Forms.Control temp = this.Parent.Parent.Parent; // ходим по иерархии панелей вверх - TabPage <- TabControl <- Panel <- UCDocNaklRstMain5
						if(temp is UCDocNaklRstMain5)
							(temp as UCDocNaklRstMain5).EnableRefresh();
						if (temp.Parent != null && temp.Parent.Parent != null && temp.Parent.Parent is UCDocNaklRstMain5)    
							(temp.Parent.Parent as UCDocNaklRstMain5).NeedRefresh = true;
					}
					catch(System.Exception ex)
					{
						// Rethrowing the base exception unwraps wrapped errors, so a
						// DocOperationException raised deep in the opening call is caught by the
						// outer handler below.
						throw ex.GetBaseException();
					}
				}
				catch(DocOperationException ex)
				{
					// во время открытии документа, он мог быть удалён - сохраняем документ и выдаём информ. сообщение
					if (FDocNaklRst.IsBlocked == false && FDocNaklRst.IsReadonly == false)
					{
						// On a document operation failure the registry is saved again when
						// editable. Then the error is shown, references to deleted documents for
						// the main row's card are updated, and the views are refreshed.
						FDocNaklRst.SaveExecute(false);
					}
					MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
					//Task 469117 - в реестре пиш. нал наклонов остаются в чернетках, 
					//которые указывают на несущесвующие доки - очищаем нах
					NaklIntf.UpdateDelDocReferences(FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE); 
					// по аналогии с kernelGrid_DoubleClickRow - после открытия документа перерисовываем
					// грид через некоторое время
					System.Windows.Forms.Control temp = this.Parent.Parent.Parent; 
					if(temp is UCDocNaklRstMain5)
						(temp as UCDocNaklRstMain5).EnableRefresh();
					Globals.MainWindow.RefreshView(true);
					//Task 497386 - после открытия документа весь грид тормозит 
					//            - нужно только перерисовать строчку на которую переходили  
					this.CustomRefreshView();
				}
				finally
				{
					// The wait indicator is hidden on every path, including failures. Exceptions
					// other than DocOperationException still propagate after this.
					Globals.MainWindow.HideWait(wait); 
				}                
			}
        }
		internal void del_rec_Execute(ToolBase tool)
		{
            // The toolbar command always asks for confirmation before deleting.
            this.del_rec(true);
		}

        /// <summary>
        /// Deletes the selected rows, or the active row when nothing is selected. It requires copy
        /// access. Declining the question leaves every row in place.
        /// </summary>
        internal void del_rec(bool withQuestion)
        {
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_COPY, false))
            {
                return;
            }
            UltraGrid tempGrid = uGrid;
            if (tempGrid.Selected.Rows.Count > 0)
            {
                if (withQuestion && MsgBox.Show(NaklResource.delrows, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Each Delete(false) removes the row from the selection without the grid's own
                // prompt, so the loop keeps taking index 0 until the selection is empty.
                while (tempGrid.Selected.Rows.Count > 0)
                    tempGrid.Selected.Rows[0].Delete(false);
                return;
            }
            if (tempGrid.ActiveRow == null)
                return;
            // With no selection the active row is deleted, asking first only when withQuestion
            // is true.
            if (!withQuestion || MsgBox.Show(NaklResource.delrows, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                tempGrid.ActiveRow.Delete(false);
        }

		/// <summary>
		/// Opens the additional analysis form for the active row's document with the current
		/// period. Edit access and a positive NAKLCODE are needed, and the TAB2_A3 and TAB2_A2
		/// values must not be null.
		/// </summary>
		internal void DocNaklRst_Add1_Execute(ToolBase tool)
		{
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.SST_DOCOPER_EDIT, false))
            {
                return;
            }
			UltraGrid tempGrid = uGrid;
			if (tempGrid.ActiveRow != null && tempGrid.ActiveRow.Cells["NAKLCODE"].Value != null && tempGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
            {
                long curr_code = Convert.ToInt64(tempGrid.ActiveRow.Cells["NAKLCODE"].Value);
				if (curr_code > 0 && tempGrid.ActiveRow.Cells["TAB2_A3"].Value != null && tempGrid.ActiveRow.Cells["TAB2_A2"].Value != null)
				{
                    long curr_docid = curr_code;
                    EPeriodType curr_per = this.PerCombos.PerType;
                    DateTime curr_perdate = this.PerCombos.PerDate;				
					// A DBNull TAB2_A3 becomes an empty string here, and a DBNull TAB2_A2 becomes
					// DateTime's default value. Only a true null stops the call.
					string a3 = tempGrid.ActiveRow.Cells["TAB2_A3"].Value.ToString();
                    DateTime a2 = tempGrid.ActiveRow.Cells["TAB2_A2"].Value == System.DBNull.Value ? new DateTime() : Convert.ToDateTime(tempGrid.ActiveRow.Cells["TAB2_A2"].Value);
					FormNaklAdd1.CallFormNaklAdd1(curr_docid, (int)curr_per, curr_perdate, a3, a2);
                }
            }	
		}
		/// <summary>
		/// Removes a band summary by key. A key that is not present gives index -1 and is ignored.
		/// </summary>
		private void RemoveSummariesItem(string key, ref UltraGridBand band)
		{
			int index = band.Summaries.IndexOf(key);
			if (index != -1)
				band.Summaries.RemoveAt(index);
		}
        #endregion
		#region clear doc cell
        public void ClearCellValue(string colName, int line)
        {
            if (!string.IsNullOrEmpty(colName) && line > 0)
            {
                this.uGrid.Rows[line - 1].Cells[colName].Value = DBNull.Value;
            }
        }
		#endregion
	}
}
