/*
 * Maintains the Excel-style grids and check boxes on the person's pay-account control: the
 * experience and minimum-wage grids, the benefits dates, the indexing price periods, passport data
 * and the children's category. Grid buttons and lookups write into bound DataRowViews and then
 * call SetChange or ChangeLS with a section number, so the host knows which part must be saved.
 * Indexing rows track their state in ISCHANGE: 1 marks a row added in this session, 2 an existing
 * row that was edited, and 3 a deleted row that the grid filter hides. SaveIndexing and SaveCatCh
 * push those tables to the environment or to LSEdit.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using System.Data;
using EvreTix;
using ZvitData;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using Common.UI;
using MELVILIA.Common;
using PayGUI;
using PayGUI.PayTools.Params;
using MELVILIA.Document;


using PayGUI.PayTools.HandBook;
// The grid's event (Infragistics.Win holds one of the same name).
using BeforeExitEditModeEventHandler = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler;

#endregion

namespace PayGUI.PayLicSchet
{
	/// <summary>
	/// Данные по получателю
	/// </summary>
	public partial class LicSchet : UserControl, ITabUserControl2
	{
		#region PROG

		/// <summary>
		/// Deletes, after one confirmation, the union of the active row, the rows of any selected
		/// cells and any selected rows, so the active row goes even when nothing is selected.
		/// </summary>
		private void tsbDelExp_Click(object sender, EventArgs e)
		{
			List<DataRowView> lstRows = new List<DataRowView>();

			SelectedCellsCollection cells = ugExp.Selected.Cells;
			SelectedRowsCollection rows = ugExp.Selected.Rows;

			if (ugExp.ActiveRow != null)
				lstRows.Add((DataRowView) ugExp.ActiveRow.ListObject);

			// Contains stops a row from being listed twice when it is both active and selected, so
			// Delete is never called twice on one view.
			foreach (var cell in cells)
			{
				DataRowView dr = (DataRowView) cell.Row.ListObject;
				if (!lstRows.Contains(dr))
					lstRows.Add(dr);
			}

			foreach (var row in rows)
			{
				DataRowView dr = (DataRowView) row.ListObject;
				if (!lstRows.Contains(dr))
					lstRows.Add(dr);
			}

			if (lstRows.Count > 0)
			{
				if (MsgBox.Show(ResourceLS.AskDelExp,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					bool isDel = false;

					foreach (var dr in lstRows)
					{
						// isDel is only set inside the loop, so SetChange runs only when at least
						// one row was deleted.
						dr.Delete();
						isDel = true;
					}
					if (isDel)
						SetChange(7, true);
				}
			}
		}

		/// <summary>
		/// Ends any edit and adds a row. It then enters edit mode and fires the cell-button action
		/// on the active cell, which reaches ugMin_ClickCellButton when that cell is NAME.
		/// </summary>
		private void tsbAddMin_Click(object sender, EventArgs e)
		{
			ugMin.PerformAction(UltraGridAction.ExitEditMode);
			ugMin.PerformAction(UltraGridAction.AddNew);
			ugMin.PerformAction(UltraGridAction.EnterEditModeWithKey);
			ugMin.PerformAction(UltraGridAction.ClickCellButton);
			SetChange(7, true);
		}

		/// <summary>
		/// Same selection gathering as tsbDelExp_Click, applied to the minimum-wage grid.
		/// </summary>
		private void tsbDelMin_Click(object sender, EventArgs e)
		{
			List<DataRowView> lstRows = new List<DataRowView>();

			SelectedCellsCollection cells = ugMin.Selected.Cells;
			SelectedRowsCollection rows = ugMin.Selected.Rows;

			if (ugMin.ActiveRow != null)
				lstRows.Add((DataRowView) ugMin.ActiveRow.ListObject);

			foreach (var cell in cells)
			{
				DataRowView dr = (DataRowView) cell.Row.ListObject;
				if (!lstRows.Contains(dr))
					lstRows.Add(dr);
			}

			foreach (var row in rows)
			{
				DataRowView dr = (DataRowView) row.ListObject;
				if (!lstRows.Contains(dr))
					lstRows.Add(dr);
			}

			if (lstRows.Count > 0)
			{
				if (MsgBox.Show("Виділені записи буде видалено.\nПродовжити?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					bool isDel = false;

					foreach (var dr in lstRows)
					{
						dr.Delete();
						isDel = true;
					}
					if (isDel)
						SetChange(7, true);
				}
			}
		}

		/// <summary>
		/// Opens the minimum-wage lookup on the row's current MINSLR_CD, or on 0 when it is empty.
		/// A result with at most one entry is taken as no choice, and the row is left unchanged.
		/// </summary>
		private void ugMin_ClickCellButton(object sender, CellEventArgs e)
		{
			if (e.Cell.Column.Key == "NAME")
			{
				long g_cd = 0;
				if (e.Cell.Row.Cells["MINSLR_CD"].Value != DBNull.Value)
					g_cd = Convert.ToInt64(e.Cell.Row.Cells["MINSLR_CD"].Value);

				Dictionary<String, Object> dic = PayTools.HandBook.HandBookEdit.GetRecord("ZRPMINSLRUSER", g_cd);
				if (dic.Count > 1)
				{
					e.Cell.Row.Cells["RSUM"].Value = dic["RSUM"];
					e.Cell.Row.Cells["MINSLR_CD"].Value = dic["CODE"];
					e.Cell.Row.Cells["NAME"].Value = dic["NAME"];

					SetChange(7, true);
				}
			}
		}

		/// <summary>
		/// Opens the hbpfu04 lookup on the row's PFUEXPCODE. When a record comes back, its NUM,
		/// CODE and NAME fill the three experience columns.
		/// </summary>
		private void ugExp_ClickCellButton(object sender, CellEventArgs e)
		{
			if (e.Cell.Column.Key == "PFUNUM")
			{
				long g_cd = 0;
				if (e.Cell.Row.Cells[persExp.PFUEXPCODEColumn.ColumnName].Value != DBNull.Value)
					g_cd = Convert.ToInt64(e.Cell.Row.Cells[persExp.PFUEXPCODEColumn.ColumnName].Value);

				var dic = HandBookEdit.GetRecord("hbpfu04", g_cd);
				if (dic.Count > 1)
				{
					e.Cell.Row.Cells[persExp.PFUNUMColumn.ColumnName].Value = dic["NUM"];
					e.Cell.Row.Cells[persExp.PFUEXPCODEColumn.ColumnName].Value = dic["CODE"];
					e.Cell.Row.Cells[persExp.PFUNAMEColumn.ColumnName].Value = dic["NAME"];

					SetChange(7, true);
				}
			}
		}

		private void ugExp_CellChange(object sender, CellEventArgs e)
		{
			SetChange(7, true);
		}

		private void ugMin_CellChange(object sender, CellEventArgs e)
		{
			SetChange(7, true);
		}

		/// <summary>
		/// Writes the typed text of a DT_BEG or DT_END cell straight into the benefits row. Text
		/// that does not convert to a date sets the column to null instead of raising an error.
		/// </summary>
		private void ugPilgi_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
		{
			var item = ((dtbindSrcPilgi.Current as DataRowView).Row) as PayData.LicSchet.LICPILGIRow;
			try
			{
				if (ugPilgi.ActiveCell.Column.Key == "DT_BEG")
				{
					object dt = ugPilgi.ActiveCell.Text;
					if (IsDate(dt))
						item.DT_BEG = Convert.ToDateTime(dt);
					else
						item.SetDT_BEGNull();
				}
				if (ugPilgi.ActiveCell.Column.Key == "DT_END")
				{
					object dt = ugPilgi.ActiveCell.Text;
					if (IsDate(dt))
						item.DT_END = Convert.ToDateTime(dt);
					else
						item.SetDT_ENDNull();
				}
			}
			catch
			{
				return;
			}
			// A row that was 0 becomes 2 (edited). A row that was 1 (new) keeps its mark.
			// AcceptChanges keeps the DataRow states clean, so ISCHANGE stays the only record of
			// what changed.
			if (item == null) return;

			if (item.ISCHANGE == 0)
				item.ISCHANGE = 2;
			item.Table.AcceptChanges();
			SetChange(7, true);
		}

		/// <summary>
		/// Tests whether Convert.ToDateTime throws, so the thread's current culture decides which
		/// texts count as dates.
		/// </summary>
		private bool IsDate(object DT)
		{
			try
			{
				Convert.ToDateTime(DT);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Prepares the indexing tab: it sets the toolbar icons, syncs both check boxes from the
		/// person row, binds the grid, and sets the delete button's state.
		/// </summary>
		private void LoadIndexing()
		{
			try
			{
				tsbIndexAdd.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
				tsbIndexDel.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);

				if (rowLS != null)
				{
					// The CheckedChanged handlers flip the stored flag instead of reading Checked.
					// Setting Checked while they were attached would invert the value just loaded:
					// a stored RISEMINZP of 1 would set the box true, fire the handler and write
					// 0.
					cbNotIndexing.CheckedChanged -= new EventHandler(cbNotIndexing_CheckedChanged);
					cbResizeMinZrp.CheckedChanged -= new EventHandler(cbResizeMinZrp_CheckedChanged);

					cbResizeMinZrp.Checked = rowLS[tabLS.RISEMINZPColumn.ColumnName] != DBNull.Value ? rowLS.RISEMINZP != 0 : false;
					cbNotIndexing.Checked = rowLS[tabLS.NOTINDEXINGColumn.ColumnName] != DBNull.Value ? rowLS.NOTINDEXING != 0 : false;

					cbNotIndexing.CheckedChanged += new EventHandler(cbNotIndexing_CheckedChanged);
					cbResizeMinZrp.CheckedChanged += new EventHandler(cbResizeMinZrp_CheckedChanged);
				}

				ugIndex.DataSource = dtbindSrcIndPrices;
				// Rows with ISCHANGE 3 are marked deleted but stay in the table until saved, so
				// the filter hides them.
				dtbindSrcIndPrices.Filter = "ISCHANGE < 3";

				ugIndex.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabIndPrices.CODEColumn.ColumnName].Hidden = true;
				ugIndex.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabIndPrices.IDPERSColumn.ColumnName].Hidden = true;
				ugIndex.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabIndPrices.ISCHANGEColumn.ColumnName].Hidden = true;
				ugIndex.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabIndPrices.DT_BEGColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
				
				if (_Status == PayEnv.DOC_STATUS.VIEW)
					ugIndex.DisplayLayout.Bands[0].Columns[LSEdit.ZrpTabIndPrices.DT_BEGColumn.ColumnName].CellActivation = Activation.NoEdit;

				ugIndex.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

				// Called directly so the delete button and menu item match the newly bound data.
				dtbindSrcIndPrices_PositionChanged(null, null);
			}
			catch (Exception err)
			{
				MsgBox.Show(ResourceLS.ErrorLoadIndPrices + ":\n" + err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Enables deletion, through the button and context-menu item 2, only when the binding
		/// source has at least one visible row.
		/// </summary>
		private void dtbindSrcIndPrices_PositionChanged(object sender, EventArgs e)
		{
			tsbIndexDel.Enabled = false;
			SetContextMenuItem(ugIndex, 2, false);

			if (dtbindSrcIndPrices.DataSource != null && dtbindSrcIndPrices.Count > 0)
			{

				tsbIndexDel.Enabled = true;
				SetContextMenuItem(ugIndex, 2, true);
			}
		}

		/// <summary>
		/// Commits pending edits, then sends the indexing table through IPayEnvr.SetUnits. It
		/// returns false after showing the error when any step throws.
		/// </summary>
		private bool SaveIndexing()
		{
			try
			{
				dtbindSrcIndPrices.EndEdit();
				// EndEdit does not finish an open grid cell, so the cell handler is run by hand to
				// push its text into DT_BEG. Its event args are unused, so null is passed.
				if (ugIndex.ActiveCell != null && ugIndex.ActiveCell.IsInEditMode)
					ugIndex_BeforeExitEditMode(ugIndex, null);

				IPayEnvr zvEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
				if (isEditPack)
				{
					var zrpTabIndPricesPack = dtbindSrcIndPrices.DataSource as PayData.LicSchet.INDPRICESDataTable;

					// In pack editing, the one shared set of indexing rows is stamped with each
					// person's CODE and ISCHANGE 1 in turn, then sent once per person. With three
					// persons, SetUnits is called three times on the same table.
					foreach (DataRow dr in tabLS.Rows)
					{
						foreach (PayData.LicSchet.INDPRICESRow row in zrpTabIndPricesPack)
						{
							DataRow rowIndPrices = row as DataRow;
							rowIndPrices["IDPERS"] = dr["CODE"];
							rowIndPrices["ISCHANGE"] = 1;
						}

						zrpTabIndPricesPack.AcceptChanges();

						zvEnv.SetUnits(Client.Globals.CurrentFirm, zrpTabIndPricesPack);
					}
				}
				else
					zvEnv.SetUnits(Client.Globals.CurrentFirm, LSEdit.ZrpTabIndPrices);
				return true;
			}
			catch (Exception err)
			{
				MsgBox.Show(ResourceLS.ErrorSaveIndPrices + ":\n" + err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// A new period starts at the person's DATEADD, or at the current calculation period when
		/// DATEADD is null.
		/// </summary>
		private void tsbIndexAdd_Click(object sender, EventArgs e)
		{
			AddIndexing(rowLS[tabLS.DATEADDColumn.ColumnName] == DBNull.Value ? Params.Param.CalcPeriod : rowLS.DATEADD);
		}

		private void tsbIndexDel_Click(object sender, EventArgs e)
		{
			if (MsgBox.Show(ResourceLS.AskDelIndPrices,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Rows new in this session (ISCHANGE 1) are removed outright. Saved rows get ISCHANGE
			// 3, so the filter hides them.
			var row = ((dtbindSrcIndPrices.Current as DataRowView).Row) as PayData.LicSchet.INDPRICESRow;
			if (row == null) return;

			// The edit-exit handler is detached while the row is removed and accepted, so it
			// cannot fire and read Current during the change.
			ugIndex.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(ugIndex_BeforeExitEditMode);
			if (row.ISCHANGE == 1)
				row.Delete();
			else
				row.ISCHANGE = 3;
			row.Table.AcceptChanges();
			ugIndex.BeforeExitEditMode += new BeforeExitEditModeEventHandler(ugIndex_BeforeExitEditMode);

			// With MinValue, ExistIndexing asks whether any non-deleted period is left. When none
			// is left, charges for the indexing method's types are cleared and section 4 is
			// flagged.
			if (!ExistIndexing(DateTime.MinValue))
			{
				IPayEnvr zvEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
				List<int> lstVo = zvEnv.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVoByMethod(VO_NUM.VOC_IM, zvEnv.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(VO_NUM.VOC_IM));

				if (LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, lstVo))
				{
					LSEdit.ClearCharge(LSEdit.ZrpTabCharge, lstVo);
					SetChange(4, true);
				}
			}

			SetChange(8, true);
		}

		/// <summary>
		/// Parses the edited cell as the new DT_BEG. Underscores, which are unfilled mask
		/// positions, become zeros first, so a partly typed date can still parse.
		/// </summary>
		private void ugIndex_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
		{
			UltraGrid grid = sender as UltraGrid;

			var pril = ((dtbindSrcIndPrices.Current as DataRowView).Row) as PayData.LicSchet.INDPRICESRow;
			if (pril == null) return;

			DateTime newDT_BEG = pril.DT_BEG;
			try
			{
				newDT_BEG = DateTime.Parse(grid.ActiveCell.Text.Replace('_', '0'));
			}
			catch
			{
				MsgBox.Show("Неправильний формат дати", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On bad input the message is shown, and CancelUpdate brings back the cell's
				// previous value.
				grid.ActiveCell.CancelUpdate();
				return;
			}

			// An unchanged date leaves ISCHANGE alone, so merely leaving the cell does not mark
			// the row edited.
			if (newDT_BEG == pril.DT_BEG) return;
			pril.DT_BEG = newDT_BEG;

			if (pril.ISCHANGE == 0)
				pril.ISCHANGE = 2;
			pril.Table.AcceptChanges();
		}

		private void ugIndex_CellChange(object sender, CellEventArgs e)
		{
			SetChange(8, true);
		}

		/// <summary>
		/// Toggles RISEMINZP, treating null as 0. It relies on LoadIndexing keeping the box and the
		/// row in step.
		/// </summary>
		private void cbResizeMinZrp_CheckedChanged(object sender, EventArgs e)
		{
			if (rowLS == null) return;

			int val = rowLS[tabLS.RISEMINZPColumn.ColumnName] != DBNull.Value ? rowLS.RISEMINZP : 0;

			if (val == 0)
				rowLS.RISEMINZP = 1;
			else
				rowLS.RISEMINZP = 0;

			ChangeLS(2, 0);
		}

		/// <summary>
		/// Toggles NOTINDEXING the same way, treating null as 0.
		/// </summary>
		private void cbNotIndexing_CheckedChanged(object sender, EventArgs e)
		{
			if (rowLS == null) return;

			int val = rowLS[tabLS.NOTINDEXINGColumn.ColumnName] != DBNull.Value ? rowLS.NOTINDEXING : 0;

			if (val == 0)
				rowLS.NOTINDEXING = 1;
			else
				rowLS.NOTINDEXING = 0;

			ChangeLS(2, 0);
		}

		/// <summary>
		/// Adds a pending row through the binding source with DT_BEG preset. When the dialog is
		/// confirmed, or when showDialog is false, the row is completed. A cancelled dialog deletes
		/// it.
		/// </summary>
		private void AddIndexing(DateTime period, bool showDialog = true)
		{
			var pril = ((dtbindSrcIndPrices.AddNew() as DataRowView).Row) as PayData.LicSchet.INDPRICESRow;
			pril.DT_BEG = period;

			HandBookModif dlgInd = new HandBookModif(true);
			if (showDialog)
			{
				dlgInd.LoadForm(pril);
				dlgInd.ShowDialog();
			}

			if (dlgInd.DialogResult == DialogResult.OK || !showDialog)
			{
				var tab = pril.Table as PayData.LicSchet.INDPRICESDataTable;
				if (tab == null) return;

				// A zero result from GetMaxValue returns here, before ISCHANGE, the person code or
				// any charge is set, and without SetChange.
				int code = LicSchetEdit.GetMaxValue(pril.Table, tab.CODEColumn.ColumnName, 1);
				if (code == 0) return;
				pril.CODE = code;
				pril.IDPERS = Person;
				if (pril.IsDT_BEGNull())
					pril.DT_BEG = period;
				pril.ISCHANGE = 1;
				// Rows.Add turns the pending AddNew row into a real table row. AcceptChanges then
				// clears its Added state, because ISCHANGE 1 carries that fact.
				pril.Table.Rows.Add(pril);
				pril.Table.AcceptChanges();

				IPayEnvr zvEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
				VoList vo = zvEnv.GetEnvr(Client.Globals.CurrentFirm)._Vo;
				List<int> lstVo = vo.GetVoByMethod(VO_NUM.VOC_IM, zvEnv.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(VO_NUM.VOC_IM));

				bool exist = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, lstVo);

				// Charge lines are created only for a saved person (Person not 0), and only when
				// no charge of the indexing method's types exists yet. Repeated adds therefore do
				// not duplicate them.
				if (Person != 0 && !exist)
				{
					foreach (int intVo in lstVo)
					{
						VoItem item = vo.GetVo(intVo);
						if (item != null)
						{
							LSEdit.AddChargeRec(LSEdit.ZrpTabCharge,
							0, true, intVo, item.Charcode, item.Name, Person,
							Params.Param.CalcPeriod, DateTime.MinValue, item.Useclass8, (short)0,
							0, 0, 0, string.Empty, 0, 0, 0,
							true, 1, true);
							SetChange(4, true);
						}
					}
					// The charge grid is recoloured after the new lines, based on its VO_CONST and
					// ISCALCALL columns.
					SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
				}
			}
			else
				(dtbindSrcIndPrices.Current as DataRowView).Delete();

			SetChange(8, true);
		}
		/// <summary>
		/// Reports whether any non-deleted indexing row exists. With MinValue it returns true on
		/// the first row whose ISCHANGE is not 3. Otherwise it needs DT_BEG to equal period, and a
		/// null DT_BEG counts as MinValue.
		/// </summary>
		private bool ExistIndexing(DateTime period)
		{
			PayData.LicSchet.INDPRICESDataTable tab = dtbindSrcIndPrices.DataSource as PayData.LicSchet.INDPRICESDataTable;
			if (tab == null) return false;

			foreach (PayData.LicSchet.INDPRICESRow row in tab.Rows)
				if (row.ISCHANGE != 3)
				{
					if (period == DateTime.MinValue)
						return true;
					else if ((row[tab.DT_BEGColumn.ColumnName] != DBNull.Value ? row.DT_BEG : DateTime.MinValue) == period)
						return true;
				}

			return false;
		}
		#endregion

		// ============ PROG ============ LOADING ============

		#region LOADING

		private void LoadPass()
		{
			try
			{
				// The document name is refreshed from the hbdocs handbook by code, so the bound
				// text shows the current name.
				if (rowViewLS[tabLS.DOCCODEColumn.ColumnName] != DBNull.Value)
				{
					long g_cd = Convert.ToInt64(rowViewLS[tabLS.DOCCODEColumn.ColumnName]);
					Dictionary<String, Object> dic = PayTools.HandBook.HandBookEdit.GetRecordByCode("hbdocs", g_cd);
					if (dic.Count > 1)
						rowViewLS[tabLS.DOCNAMEColumn.ColumnName] = dic["NAME"];
				}

				// Bindings are cleared before being added. WinForms throws when a second binding
				// is added to the same property on a repeated load.
				ucbUKR.DataBindings.Clear();
				utxtDoc.DataBindings.Clear();
				utxtDocSeries.DataBindings.Clear();
				uteUNIQEDR.DataBindings.Clear();
				utxtDocNum.DataBindings.Clear();
				utxtDocWhoGive.DataBindings.Clear();
				umeWhenGive.DataBindings.Clear();

				// OnPropertyChanged writes each keystroke into rowViewLS at once, so
				// Pass_ValueChanged sees current data.
				ucbUKR.DataBindings.Add("CheckedValue", rowViewLS, "UKR_GROMAD", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDoc.DataBindings.Add("Text", rowViewLS, "DOCNAME", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDocSeries.DataBindings.Add("Text", rowViewLS, "SERDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				uteUNIQEDR.DataBindings.Add("Text", rowViewLS, "UNIQEDR", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDocNum.DataBindings.Add("Text", rowViewLS, "NUMDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDocWhoGive.DataBindings.Add("Text", rowViewLS, "VYDDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				umeWhenGive.DataBindings.Add("Value", rowViewLS, "DATEDOC", true, DataSourceUpdateMode.OnPropertyChanged);
			}
			catch (Exception err)
			{
				ZvitClientInterface.MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + err.Message,
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Fills the category list with 0 to 4 in order, so an item's index equals the category
		/// value. It then binds the document fields to the current category row.
		/// </summary>
		private void LoadCatCh()
		{
			try
			{
				uteCatCh.Items.Clear();
				uteCatCh.Items.Add(0, "немає");

				for (int i = 1; i <= 4; i++)
					uteCatCh.Items.Add(i, i.ToString());

				DataRowView row = null;
				if (dtbindCatCh.Current != null)
					row = dtbindCatCh.Current as DataRowView;
				else
				{
					// When no category row exists, one is created with category 0 and ISCHANGE 1,
					// so the controls always have a row to bind to.
					row = dtbindCatCh.AddNew() as DataRowView;
					//рядок заповнюємо у будь-якому випадку, бо змінюємо поля категорії
					row.Row["IDPERS"] = Person;
					row.Row["CATEGORY"] = 0;
					row.Row["ISCHANGE"] = 1;
					row.Row.Table.Rows.Add(row.Row);
					row.Row.Table.AcceptChanges();
				}

				// A null category selects 0. A value outside 0 to 4 leaves the selection as it
				// was.
				int index = row.Row["CATEGORY"] == DBNull.Value ? 0 : Convert.ToInt32(row.Row["CATEGORY"]);
				if (index >= 0 && index <= 4)
					uteCatCh.SelectedIndex = index;

				utxtCatCh.DataBindings.Clear();
				utxtDocSeriesCh.DataBindings.Clear();
				utxtDocNumCh.DataBindings.Clear();
				utxtDocWhoGiveCh.DataBindings.Clear();
				umeWhenGiveCh.DataBindings.Clear();

				utxtDocSeriesCh.DataBindings.Add("Text", row, "SERDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDocNumCh.DataBindings.Add("Text", row, "NUMDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				utxtDocWhoGiveCh.DataBindings.Add("Text", row, "VYDDOC", true, DataSourceUpdateMode.OnPropertyChanged);
				umeWhenGiveCh.DataBindings.Add("Value", row, "DT_BEG", true, DataSourceUpdateMode.OnPropertyChanged);
			}
			catch (Exception err)
			{
				ZvitClientInterface.MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + err.Message,
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private bool SaveCatCh()
		{
			try
			{
				// In pack editing, category data is not saved, and the method still reports
				// success.
				if (isEditPack) return true;

				dtbindCatCh.EndEdit();
				LSEdit.SaveCatCh(dtbindCatCh.DataSource as PayData.LicSchet.LICCATCHDataTable, rowLS.CODE);
				return true;
			}
			catch (Exception err)
			{
				ZvitClientInterface.MsgBox.Show(ResourceLS.ErrorSaveLS + ":\n" + err.Message,
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return false;
		}

		#endregion

		// ============ LOADING ============ CHANGE ============

		#region CHANGE
		private void utxtDoc_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (e.Button.Key == "show")
			{
				long g_cd = 0;
				if (rowViewLS[tabLS.DOCCODEColumn.ColumnName] != DBNull.Value)
					g_cd = Convert.ToInt64(rowViewLS[tabLS.DOCCODEColumn.ColumnName]);

				Dictionary<String, Object> dic = PayTools.HandBook.HandBookEdit.GetRecord("hbdocs", g_cd);
				if (dic.Count > 1)
				{
					rowViewLS[tabLS.DOCCODEColumn.ColumnName] = dic["CODE"];
					rowViewLS[tabLS.DOCNAMEColumn.ColumnName] = dic["NAME"];

					// The text is set directly as well, since the lookup writes through the row
					// view rather than the bound control.
					utxtDoc.Text = dic["NAME"].ToString();

					ChangeLS(2, 0);
				}
			}
			else
			{
				rowViewLS[tabLS.DOCCODEColumn.ColumnName] = DBNull.Value;
				rowViewLS[tabLS.DOCNAMEColumn.ColumnName] = DBNull.Value;

				utxtDoc.Text = string.Empty;

				ChangeLS(2, 0);
			}
		}
		private void Pass_ValueChanged(object sender, EventArgs e)
		{
			ChangeLS(2, 0);
		}

		/// <summary>
		/// Copies the selected index into CATEGORY. A row without a CODE (null or 0) is marked 1
		/// (new), and one with a CODE is marked 2 (edited).
		/// </summary>
		private void Ch_ValueChanged(object sender, EventArgs e)
		{
			if (dtbindCatCh.Current != null)
			{
				PayData.LicSchet.LICCATCHRow row = ((dtbindCatCh.Current as DataRowView).Row) as PayData.LicSchet.LICCATCHRow;
				row.CATEGORY = (short)uteCatCh.SelectedIndex;

				if (row.IsCODENull() || row.CODE == 0)
					row.ISCHANGE = 1;
				else
					row.ISCHANGE = 2;

				row.Table.AcceptChanges();
			}

			SetChange(9, true);
		}

		#endregion
	}
}
