/*
 * Implements the editing behaviour of the UCDocNaklRst2 grid control. It applies classification
 * values to selected rows, keeps the document's column totals in step when tab rows are deleted,
 * and completes typed dates and the TAB2_LIT value when a cell leaves edit mode. It also sorts by
 * clicking group headers and creates new portions. Nearly every handler reads or writes through
 * FDocNaklRst, which holds the dataset, period, portion and state, so it must be set before these
 * handlers run. Load starts a delay timer that loads the grid view. Dispose unhooks the nine
 * FDocNaklRst event handlers, disposes that timer and drops the reference.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitShared;
using ZvitShared.Resource;

namespace EvreTix.Nakl
{
   public partial class UCDocNaklRst2 : UserControl, ITabUserControl2, IDocNaklRstTab
	{
		/// <summary>
		/// Opens the change dialog with an info object preset to outgoing and does nothing unless
		/// the dialog returns true. If the user chose all records, the change is applied
		/// server-side to every record of the current card code, and the dataset is reloaded and
		/// the method returns without calling SaveExecute. Otherwise the chosen values are written
		/// into each selected non-filter row, and the edits are saved together afterwards.
		/// </summary>
		internal void ChangeWmdTypeStr()
		{
			WMDTYPE_STRInfo info = new WMDTYPE_STRInfo
			{
				isOutgoing = true
			};
			if (FormChangeWMDTYPE_STR.CallFormChangeWMDTYPE_STR(this.FDocNaklRst.PerDate, this.FDocNaklRst.RstType, info))
			{
				if (info.isAllRecords)
				{
					ObjHelper.GetNakl.ChangeWMDTYPE_STR_KM_ByCardcode(this.FDocNaklRst.CurrentCARDCODE, info.isOutgoing, info);
					this.FDocNaklRst.RefreshDS(new NaklMoveType?(NaklMoveType.Reload));
					MsgBox.Show("Дані оновлено успішно");
					return;
				}
				int count = 0;
				foreach (UltraGridRow ultraGridRow in this.uGrid.Rows)
				{
					if (!ultraGridRow.IsFilterRow && ultraGridRow.Selected)
					{
						// A selection is applied only when it carries more than one entry. An
						// empty NUM clears the cell to DBNull instead of writing an empty string,
						// and the TP and KOD blocks below follow the same rule.
						if (info.WMDTYPE_STR != null && info.WMDTYPE_STR.Count > 1)
						{
							if (!string.IsNullOrEmpty(info.WMDTYPE_STR["NUM"].ToString()))
							{
								ultraGridRow.Cells["TAB2_WMDTYPE"].Value = info.WMDTYPE_STR["NUM"].ToString();
							}
							else
							{
								ultraGridRow.Cells["TAB2_WMDTYPE"].Value = DBNull.Value;
							}
							string text = info.WMDTYPE_STR["CHARCODE"].ToString();
							ultraGridRow.Cells["TAB2_WMDTYPE_STR"].Value = text;
							// TAB2_KOR is true only when the charcode equals one of these four
							// codes exactly. Any other code, including an empty one, sets it to
							// false.
							ultraGridRow.Cells["TAB2_KOR"].Value = (text == "РК" || text == "РКУ" || text == "РКЕ" || text == "РКП");
						}
						if (info.TP != null && info.TP.Count > 1)
						{
							if (!string.IsNullOrEmpty(info.TP["NUM"].ToString()))
							{
								ultraGridRow.Cells["TAB2_TP"].Value = info.TP["NUM"].ToString();
							}
							else
							{
								ultraGridRow.Cells["TAB2_TP"].Value = DBNull.Value;
							}
						}
						// A null LIT2 leaves both cells untouched. Otherwise TAB2_A5U becomes true
						// only when LIT2 is exactly "У".
						if (info.LIT2 != null)
						{
							ultraGridRow.Cells["TAB2_LIT"].Value = info.LIT2;
							ultraGridRow.Cells["TAB2_A5U"].Value = (info.LIT2 == "У");
						}
						if (info.KOD != null && info.KOD.Count > 1)
						{
							if (!string.IsNullOrEmpty(info.KOD["NUM"].ToString()))
							{
								ultraGridRow.Cells["PZOB"].Value = info.KOD["NUM"].ToString();
							}
							else
							{
								ultraGridRow.Cells["PZOB"].Value = DBNull.Value;
							}
						}
						// Both of these are nullable flags: null keeps the cell's current value,
						// while true writes 1 and false writes 0.
						if (info.ArgiculturialOperations != null)
						{
							ultraGridRow.Cells["TAB2_CX"].Value = info.ArgiculturialOperations.Value ? 1 : 0;
						}
						if (info.NaklReg != null)
						{
							ultraGridRow.Cells["NAKLREG"].Value = info.NaklReg.Value ? 1 : 0;
						}
						// Mark7 can only set TAB2_A31 to 7, and only on rows whose TAB2_A3 text
						// contains "/7/". It never resets TAB2_A31 on other rows.
						if (info.Mark7 && ultraGridRow.Cells["TAB2_A3"].Value != null && ultraGridRow.Cells["TAB2_A3"].Value != DBNull.Value)
						{
							string value = ultraGridRow.Cells["TAB2_A3"].Value.ToString();
							if (value.Contains("/7/"))
							{
								ultraGridRow.Cells["TAB2_A31"].Value = 7;
							}
						}
						// The count includes every selected data row, even one where no field
						// changed because every part of info was null or too small.
						count++;
					}
				}
				this.FDocNaklRst.SaveExecute();
				MsgBox.Show(string.Format("Оновлено записів - {0}", count));
			}
		}

		/// <summary>
		/// Before the grid removes rows, subtracts each deleted row's twelve amount columns from
		/// the matching totals in the first main row. It then installs a CustomSummary with the new
		/// total on each footer summary, so the footer shows the reduced value. DBNull on either
		/// side counts as 0.
		/// </summary>
		private void uGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand band = this.uGrid.DisplayLayout.Bands[0];
			foreach (UltraGridRow row in e.Rows)
			{
				if (!(row is UltraGridFilterRow))
				{
					// Filter rows are skipped because they are not bound to a data row.
					DataRowView dataRowView = row.ListObject as DataRowView;
					NaklDS.FJ1201501_TAB2Row tabRow = dataRowView.Row as NaklDS.FJ1201501_TAB2Row;
					double rowA6 = (tabRow["TAB2_A6"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A6"]);
					double rowA7 = (tabRow["TAB2_A7"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A7"]);
					double rowA8 = (tabRow["TAB2_A8"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A8"]);
					double rowA9 = (tabRow["TAB2_A9"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A9"]);
					double rowA10 = (tabRow["TAB2_A10"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A10"]);
					double rowA11 = (tabRow["TAB2_A11"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A11"]);
					double rowA13 = (tabRow["TAB2_A13"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A13"]);
					double rowA71 = (tabRow["TAB2_A71"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A71"]);
					double rowA81 = (tabRow["TAB2_A81"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A81"]);
					double rowA73 = (tabRow["TAB2_A73"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A73"]);
					double rowA83 = (tabRow["TAB2_A83"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A83"]);
					double rowA14 = (tabRow["TAB2_A14"] == DBNull.Value) ? 0.0 : Convert.ToDouble(tabRow["TAB2_A14"]);
					// The main row is read again for each deleted row, so deductions add up. With
					// A2_6 at 100 and deleted rows holding TAB2_A6 values of 10 and 20, A2_6
					// becomes 90 and then 70, and A6_SUM ends up showing 70.
					NaklDS.FJ1201501_MAINRow mainRow = this.FDocNaklRst.DS.FJ1201501_MAIN[0];
					double totalA6 = 0.0;
					double totalA7 = 0.0;
					double totalA8 = 0.0;
					double totalA9 = 0.0;
					double totalA10 = 0.0;
					double totalA11 = 0.0;
					double totalA13 = 0.0;
					double totalA71 = 0.0;
					double totalA81 = 0.0;
					double totalA73 = 0.0;
					double totalA83 = 0.0;
					double totalA14 = 0.0;
					if (mainRow != null)
					{
						totalA6 = ((mainRow["A2_6"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_6"]));
						totalA6 -= rowA6;
						band.Summaries["A6_SUM"].CustomSummaryCalculator = new CustomSummary(totalA6);
						mainRow["A2_6"] = totalA6;
						totalA7 = ((mainRow["A2_7"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_7"]));
						totalA7 -= rowA7;
						band.Summaries["A7_SUM"].CustomSummaryCalculator = new CustomSummary(totalA7);
						mainRow["A2_7"] = totalA7;
						totalA8 = ((mainRow["A2_8"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_8"]));
						totalA8 -= rowA8;
						band.Summaries["A8_SUM"].CustomSummaryCalculator = new CustomSummary(totalA8);
						mainRow["A2_8"] = totalA8;
						totalA9 = ((mainRow["A2_9"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_9"]));
						totalA9 -= rowA9;
						band.Summaries["A9_SUM"].CustomSummaryCalculator = new CustomSummary(totalA9);
						mainRow["A2_9"] = totalA9;
						totalA10 = ((mainRow["A2_10"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_10"]));
						totalA10 -= rowA10;
						band.Summaries["A10_SUM"].CustomSummaryCalculator = new CustomSummary(totalA10);
						mainRow["A2_10"] = totalA10;
						totalA11 = ((mainRow["A2_11"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_11"]));
						totalA11 -= rowA11;
						band.Summaries["A11_SUM"].CustomSummaryCalculator = new CustomSummary(totalA11);
						mainRow["A2_11"] = totalA11;
						totalA13 = ((mainRow["A2_13"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_13"]));
						totalA13 -= rowA13;
						band.Summaries["A13_SUM"].CustomSummaryCalculator = new CustomSummary(totalA13);
						mainRow["A2_13"] = totalA13;
						totalA71 = ((mainRow["A2_71"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_71"]));
						totalA71 -= rowA71;
						band.Summaries["A71_SUM"].CustomSummaryCalculator = new CustomSummary(totalA71);
						mainRow["A2_71"] = totalA71;
						totalA81 = ((mainRow["A2_81"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_81"]));
						totalA81 -= rowA81;
						band.Summaries["A81_SUM"].CustomSummaryCalculator = new CustomSummary(totalA81);
						mainRow["A2_81"] = totalA81;
						totalA73 = ((mainRow["A2_73"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_73"]));
						totalA73 -= rowA73;
						band.Summaries["A73_SUM"].CustomSummaryCalculator = new CustomSummary(totalA73);
						mainRow["A2_73"] = totalA73;
						totalA83 = ((mainRow["A2_83"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_83"]));
						totalA83 -= rowA83;
						band.Summaries["A83_SUM"].CustomSummaryCalculator = new CustomSummary(totalA83);
						mainRow["A2_83"] = totalA83;
						totalA14 = ((mainRow["A2_14"] == DBNull.Value) ? 0.0 : Convert.ToDouble(mainRow["A2_14"]));
						totalA14 -= rowA14;
						band.Summaries["A14_SUM"].CustomSummaryCalculator = new CustomSummary(totalA14);
						mainRow["A2_14"] = totalA14;
					}
				}
			}
		}

		internal void RefreshLblPeriod()
		{
			// Shows the period name for the current period combo values, with a leading space.
			this.ultraLabel9.Text = " " + PeriodInfo.GetPeriodAnsiName(this.PerCombos.PerDate, this.PerCombos.PerType, true);
		}

		private void uceState_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When the grid leaves the active row, an empty TAB2_A3I is replaced with 0, so that
		/// column is never left null on a row the user has visited.
		/// </summary>
		private void uGrid_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.uGrid.ActiveRow != null)
			{
				object value = this.uGrid.ActiveRow.Cells["TAB2_A3I"].Value;
				if (value == DBNull.Value || value == null)
				{
					this.uGrid.ActiveRow.Cells["TAB2_A3I"].Value = 0;
				}
			}
		}

		/// <summary>
		/// Clicking a group header sorts the band by the first column, in band order, that belongs
		/// to that group. Repeated clicks cycle the sort: none gives ascending, ascending gives
		/// descending, and descending restores the default order of HNP (when that column exists)
		/// and then RECNO. Once the default is restored the column's indicator is None again, so
		/// the next click starts the cycle over.
		/// </summary>
		private void uGrid_MouseClick(object sender, MouseEventArgs e)
		{
			// While the grid shows any non-default cursor, clicks are ignored.
			if (this.uGrid.Cursor != Cursors.Default)
			{
				return;
			}
			UIElement uielement = this.uGrid.DisplayLayout.UIElement;
			// Walks up from the element under the mouse to its ancestors. The first header found
			// decides the outcome, and a column header rather than a group header ends the walk
			// with no change.
			for (UIElement uielement2 = uielement.ElementFromPoint(e.Location); uielement2 != null; uielement2 = uielement2.Parent)
			{
				HeaderUIElement headerUIElement = uielement2 as HeaderUIElement;
				if (headerUIElement != null)
				{
					GroupHeader groupHeader = headerUIElement.SelectableItem as GroupHeader;
					if (groupHeader == null)
					{
						break;
					}
					using (Infragistics.Win.UltraWinGrid.ColumnEnumerator enumerator = this.uGrid.DisplayLayout.Bands[0].Columns.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = enumerator.Current;
							if (ultraGridColumn.RowLayoutColumnInfo.ParentGroup == groupHeader.Group)
							{
								Infragistics.Win.UltraWinGrid.SortIndicator sortIndicator = ultraGridColumn.SortIndicator;
								if (sortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
								{
									// The AfterSortChange handler is detached while the sort list
									// is cleared, so it runs only for the final Add. In the
									// descending branch it is reattached before RECNO is added, so
									// adding HNP does not raise it.
									this.uGrid.AfterSortChange -= this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
									this.uGrid.AfterSortChange += this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Add(ultraGridColumn, true);
								}
								else if (sortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
								{
									this.uGrid.AfterSortChange -= this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
									if (this.uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
									{
										this.uGrid.DisplayLayout.Bands[0].SortedColumns.Add("HNP", false);
									}
									this.uGrid.AfterSortChange += this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Add("RECNO", false);
								}
								else if (sortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
								{
									this.uGrid.AfterSortChange -= this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
									this.uGrid.AfterSortChange += this.uGrid_AfterSortChange;
									this.uGrid.DisplayLayout.Bands[0].SortedColumns.Add(ultraGridColumn, false);
								}
								return;
							}
						}
						// Reached only when no column belongs to the clicked group; it ends the
						// ancestor walk with the sort left unchanged.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Tab 0 maps to New and tab 1 to NewZvit, and any other index is ignored. State is
		/// assigned only when it differs, so selecting the current tab again does not set it a
		/// second time.
		/// </summary>
		private void tsState_SelectedIndexChanged(object sender, EventArgs e)
		{
			DocNaklRst.StateRNN state;
			switch (this.tsState.SelectedIndex)
			{
			case 0:
				state = DocNaklRst.StateRNN.New;
				break;
			case 1:
				state = DocNaklRst.StateRNN.NewZvit;
				break;
			default:
				return;
			}
			if (state != this.FDocNaklRst.State)
			{
				this.FDocNaklRst.State = state;
			}
		}

		private void btLoad1C_Click(object sender, EventArgs e)
		{
			this.load_from_1c_Execute(null);
		}

		/// <summary>
		/// Always returns false, and AddRecRst, EditRec and DelRec below do the same.
		/// </summary>
		public bool AddRecDoc()
		{
			return false;
		}

		public bool AddRecRst()
		{
			return false;
		}

		public bool EditRec()
		{
			return false;
		}

		public bool DelRec()
		{
			return false;
		}

		/// <summary>
		/// Completes a partly typed date in a DateTime cell when the document is editable. The text
		/// must split on '.' or '/' into three parts and the day must parse to a positive number. A
		/// month or year that fails to parse becomes 0 and is then taken from PerDate, so a day of
		/// 15 with blank month and year gives the 15th of the period's month and year.
		/// </summary>
		private void uGrid_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			if (this.FDocNaklRst.IsReadonly || this.FDocNaklRst.IsBlocked)
			{
				return;
			}
			if (this.uGrid.ActiveCell != null && this.uGrid.ActiveCell.Column.DataType == typeof(DateTime))
			{
				string text = this.uGrid.ActiveCell.Text;
				if (!string.IsNullOrEmpty(text))
				{
					string[] parts = text.Split(new char[]
					{
						'.',
						'/'
					});
					if (parts.Length == 3)
					{
						int day;
						// Mask underscores are replaced with NUL characters. A part made only of
						// mask characters then fails TryParse and yields 0.
						int.TryParse(parts[0].Replace('_', '\0').Trim(), out day);
						if (day > 0)
						{
							int month;
							int.TryParse(parts[1].Replace('_', '\0').Trim(), out month);
							if (month == 0)
							{
								month = this.FDocNaklRst.PerDate.Month;
							}
							int year;
							int.TryParse(parts[2].Replace('_', '\0').Trim(), out year);
							if (year == 0)
							{
								year = this.FDocNaklRst.PerDate.Year;
							}
							// An impossible combination, such as day 31 in a 30-day month, makes
							// the DateTime constructor throw. The catch warns the user and clears
							// the cell.
							try
							{
								this.uGrid.ActiveCell.Value = new DateTime(year, month, day);
							}
							catch
							{
								MsgBox.Show(NaklResource.WrongDate, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								this.uGrid.ActiveCell.Value = DBNull.Value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a timer that fires once after 150 ms to load the grid view and its filter state.
		/// While the control is hidden, the tick returns with the timer still enabled, so the load
		/// waits until the control is visible. The IsDisposed check comes after the timer is
		/// switched off, so a disposed control stops ticking without touching the grid.
		/// </summary>
		private void UCDocNaklRst2_Load(object sender, EventArgs e)
		{
			this._DelayTimer = new Timer();
			this._DelayTimer.Enabled = false;
			this._DelayTimer.Interval = 150;
			this._DelayTimer.Tick += delegate(object sender1, EventArgs e1)
			{
				if (!this.Visible)
				{
					return;
				}
				this._DelayTimer.Enabled = false;
				if (this.IsDisposed)
				{
					return;
				}
				this.gridController.LoadView(true, false);
				this.gridController.ActualizeFilterState();
			};
			this._DelayTimer.Enabled = true;
		}

		/// <summary>
		/// Lets callers force the active cell out of edit mode, which commits the value being
		/// edited.
		/// </summary>
		internal void GridExitEditMode()
		{
			this.uGrid.PerformAction(UltraGridAction.ExitEditMode);
		}

		private void addportion_Execute(ToolBase tool)
		{
			this.AddPortion();
		}

		/// <summary>
		/// Reads the selection from the main window's tsPortion combo rather than from sender, and
		/// does nothing if it equals the current portion. Portion types up to Buffered become the
		/// current portion, while AddNew creates a new one. The footer is refreshed for every
		/// non-null selection, including other types.
		/// </summary>
		private void tsPortion_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxTool comboBoxToolByName = Client.Globals.MainWindow.GetComboBoxToolByName("tsPortion");
			if (comboBoxToolByName != null)
			{
				ValueListItem valueListItem = comboBoxToolByName.SelectedItem as ValueListItem;
				if (valueListItem != null)
				{
					RnnPortionItem rnnPortionItem = valueListItem.DataValue as RnnPortionItem;
					if (rnnPortionItem != null)
					{
						RNNPortionVal val = rnnPortionItem.Val;
						if (val.Equals(this.FDocNaklRst.CurPortion))
						{
							return;
						}
						if (val != null)
						{
							RNNPortionType type = val.Type;
							if (type <= RNNPortionType.Buffered)
							{
								this.FDocNaklRst.CurPortion = val;
							}
							else if (type == RNNPortionType.AddNew)
							{
								this.AddPortion();
							}
							this.UpdateGridFooter(this.FGrid);
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks the server for the portion count. When it is exactly 1, a record is added and saved
		/// first. The count is then incremented and a new document is created and stamped with that
		/// count as HNP, and its two tab tables are cleared. Finally the new document becomes the
		/// current buffered portion; a count of 2, for example, yields a document with HNP 3 and
		/// PortionNum 3.
		/// </summary>
		private void AddPortion()
		{
			this.FDocNaklRst.PortionCount = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm, this.FDocNaklRst.PerDate, this.FDocNaklRst.PerType, this.FDocNaklRst.RstType, Client.Globals.IsCurrFirmJur, false);
			if (this.FDocNaklRst.PortionCount == 1)
			{
				this.add_rec_Execute(null);
				this.FDocNaklRst.SaveExecute(false, true);
			}
			this.FDocNaklRst.PortionCount++;
			DocCrtParam param = new DocCrtParam
			{
				Flags = 1,
				FormCode = this.FDocNaklRst.GetNaklRstFormCode(this.FDocNaklRst.PerDate, this.FDocNaklRst.RstType),
				PerDate = this.FDocNaklRst.PerDate,
				PerType = this.FDocNaklRst.PerType,
				IDOrg = Client.Globals.CurrentFirm,
				OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
				CrtUserId = Client.Globals.UserID
			};
			long num = ObjHelper.GetReps.CreateDocument(param);
			// The document is saved and closed inside the using block, before its data object is
			// disposed.
			using (ZDocumentImplData zdocumentImplData = ObjHelper.GetReps.OpenDocument(num, false))
			{
				MELVILIA.Document.VisualDocument documentInstance = zdocumentImplData.GetDocumentInstance();
				documentInstance.SetValue("RSTTYPE", (long)NaklFunction.GetRstTypeByForm(param.FormCode));
				documentInstance.SetValue("HNP", this.FDocNaklRst.PortionCount);
				zdocumentImplData.SaveDocument(ObjHelper.GetReps);
				ObjHelper.GetReps.CloseDocument(num);
				ObjHelper.GetNakl.ClearFJ1201501_TAB(1, num);
				ObjHelper.GetNakl.ClearFJ1201501_TAB(2, num);
			}
			this.FDocNaklRst.CurPortion = new RNNPortionVal
			{
				Type = RNNPortionType.Buffered,
				PortionNum = this.FDocNaklRst.PortionCount
			};
		}

		/// <summary>
		/// Normalizes TAB2_LIT after an edit on a data row. Any non-empty value becomes "У", and
		/// null, DBNull or empty becomes an empty string, so the column only ever holds those two
		/// values.
		/// </summary>
		private void uGrid_AfterExitEditMode(object sender, EventArgs e)
		{
			if (this.uGrid.ActiveCell.Row.IsDataRow && this.uGrid.ActiveCell.Column.Key == "TAB2_LIT")
			{
				if (this.uGrid.ActiveCell.Value != null && this.uGrid.ActiveCell.Value != DBNull.Value)
				{
					string text = this.uGrid.ActiveCell.Value.ToString();
					if (!string.IsNullOrEmpty(text))
					{
						this.uGrid.ActiveCell.Value = "У";
						return;
					}
				}
				this.uGrid.ActiveCell.Value = string.Empty;
			}
		}

		private void uGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
		}

		/// <summary>
		/// Fills an empty date cell in TAB2_A2, TAB2_D1_DKOR or TAB2_D1_DOTR with PerDate before
		/// its dropdown opens. This happens only when the document is editable, PerType is 0 and
		/// the row's NAKLCODE is DBNull.
		/// </summary>
		private void uGrid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
			if (!this.FDocNaklRst.IsReadonly && !this.FDocNaklRst.IsBlocked && e.Cell.Row.Cells["NAKLCODE"].Value == DBNull.Value && this.FDocNaklRst.PerType == 0 && (e.Cell.Column.Key == "TAB2_A2" || e.Cell.Column.Key == "TAB2_D1_DKOR" || e.Cell.Column.Key == "TAB2_D1_DOTR") && (e.Cell.Value == null || e.Cell.Value == DBNull.Value))
			{
				e.Cell.Value = this.FDocNaklRst.PerDate;
			}
		}

		/// <summary>
		/// Collects NAKLCODE values of the selected rows in selection order, skipping rows where it
		/// is DBNull. Duplicates are kept, and an empty selection gives an empty list.
		/// </summary>
		private List<long> GetSelectedCardCodes()
		{
			List<long> list = new System.Collections.Generic.List<long>();
			foreach (object obj in (object[])GridController.GetSelectedRows(this.uGrid, false))
			{
				UltraGridRow ultraGridRow = obj as UltraGridRow;
				object value = ultraGridRow.Cells["NAKLCODE"].Value;
				if (value != DBNull.Value)
				{
					list.Add(Convert.ToInt64(value));
				}
			}
			return list;
		}

		private void tscbDept_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Unsubscribing from FDocNaklRst's events stops the document from holding references to
		/// this control after it is disposed. PerCombos and the timer are disposed whatever the
		/// value of disposing. The ts checkbox handler is removed only when disposing is true and
		/// components exist.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.FDocNaklRst != null)
			{
				this.FDocNaklRst.NaklRstEvent -= this.UpdatePerCombos;
				this.FDocNaklRst.NaklRstSaveEvent -= this.SaveEvent;
				this.FDocNaklRst.RefreshFillParamEvent -= this.FDocNaklRst_RefreshFillParamEvent;
				this.FDocNaklRst.NaklRstPageEvent -= this.UpdatePageCombos;
				this.FDocNaklRst.NaklStateEvent -= this.UpdateState;
				this.FDocNaklRst.NaklRstRebuildSumFooterEvent -= this.RebuildSumFooter;
				this.FDocNaklRst.NaklRstReadOnlyEvent -= this.SetReadOnly;
				this.FDocNaklRst.ExplicitRstTypeRefreshEvent -= this.ExplicitRstTypeRefresh;
				this.FDocNaklRst.NaklHKVEvent -= this.DocNaklHKVHandler;
				this.FDocNaklRst = null;
			}
			this.PerCombos.Dispose();
			if (this._DelayTimer != null)
			{
				this._DelayTimer.Dispose();
				this._DelayTimer = null;
			}
			if (disposing && this.components != null)
			{
				UltraCheckEditor ultraCheckEditor = this.ts.Control as UltraCheckEditor;
				if (ultraCheckEditor != null)
				{
					ultraCheckEditor.CheckedChanged -= this.ch_CheckedChanged;
				}
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
   }
}
