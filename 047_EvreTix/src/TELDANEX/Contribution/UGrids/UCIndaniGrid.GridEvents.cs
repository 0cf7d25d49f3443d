using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
	/// <summary>
	/// The missing piece of the contribution report's table 6 grid: saving, the menu, search and filter, the grid's
	/// event handlers that its designer names, and the rates of the contribution (SUM_INS) and of the sum accrued from the
	/// difference (SUM_NARAH). The same table stands in the 1DF joint report's appendix 1 (UCEsv1DfDod1EForm), whose
	/// pieces hold these members for its own rows; they are written here over the grid's DataRowView rows.
	/// </summary>
	public partial class UCIndaniGrid
	{
		private IContribution iContribution
		{
			get
			{
				if (contrib == null)
					contrib = MELVILIA.Config.MELVILIAEnvironment.GetObject<IContribution>();
				return contrib;
			}
		}

		public bool SaveDoc()
		{
			// Rows hidden by the filter are posted and saved too.
			FilterOff();
			PostDocumentData();
			uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
			uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
			_CtrlGrid.SaveView(false, false, true);
			FDocData.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);
			ObjHelper.GetReps.Save(FDocData, false);
			return true;
		}

		/// <summary>Row and document actions of the main window are off for the table; adding a row, search and the
		/// persons' refresh are on, and the text editing items are hidden.</summary>
		public void UpdateMenu()
		{
			SetTool("add", false, null);
			SetTool("del", false, null);
			SetTool("copy", false, null);
			SetTool("export", false, null);
			SetTool("set_sign_reestr", false, null);
			SetTool("add_rec", !readOnly, null);
			SetTool("copy_text", null, false);
			SetTool("cut_text", null, false);
			SetTool("paste_text", null, false);
			SetTool("undo_text", null, false);
			SetTool("RefreshEmpRst", !readOnly, true);
			SetTool("find", true, null);
			SetTool("find_next", true, null);
			SetTool("clear_doc", !readOnly, null);
			SetTool("recalc_doc", !readOnly, null);
			_CtrlGrid.ActualizeFilterState();
		}

		private static void SetTool(string name, bool? enabled, bool? visible)
		{
			ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(name);
			if (tool == null)
				return;
			if (enabled.HasValue)
				tool.SharedProps.Enabled = enabled.Value;
			if (visible.HasValue)
				tool.SharedProps.Visible = visible.Value;
		}

		public void FilterOn()
		{
			_CtrlGrid.FilterOn();
		}

		public void FilterOff()
		{
			_CtrlGrid.FilterOff();
		}

		public void Find()
		{
			_CtrlGrid.Search();
		}

		public void Find_Next()
		{
			_CtrlGrid.SearchNext();
		}

		/// <summary>The person's columns open the persons book and take the chosen person (tax number, names, the
		/// work book and the fee signs); the category opens its book (hbpfu02) by the report's date.</summary>
		private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
		{
			if (readOnly || uGridDocTable.ActiveCell == null)
				return;
			UltraGridCell cell = uGridDocTable.ActiveCell;
			string key = cell.Column.Key;
			if (key == "NUMIDENT" || key == "LN" || key == "NM" || key == "FTN")
			{
				string inn = cell.Row.Cells["NUMIDENT"].Value == null ? string.Empty : cell.Row.Cells["NUMIDENT"].Value.ToString();
				Dictionary<string, object> person = FormZvitSpr.GetRecord("physpersons", inn);
				if (person == null || person.Count <= 1)
					return;
				cell.Row.Cells["NUMIDENT"].Value = ZMonthPersValidate.FormatINN(person["NUM"].ToString(), true);
				string lastName, firstName, middleName;
				mnthPersMain.GetFIOApart(person["NAME"].ToString(), out lastName, out firstName, out middleName);
				cell.Row.Cells["LN"].Value = lastName.ToUpper();
				cell.Row.Cells["NM"].Value = firstName.ToUpper();
				cell.Row.Cells["FTN"].Value = middleName.ToUpper();
				cell.Row.Cells["OTK"].Value = IsSet(person, "WORKBOOK") ? 1 : 0;
				cell.Row.Cells["EXP"].Value = IsSet(person, "WOFEE") ? 1 : 0;
				currentCollName = null;
				(cell.Row.ListObject as DataRowView)?.EndEdit();
			}
			else if (key == "ZO")
			{
				string zo = cell.Value == null ? string.Empty : cell.Value.ToString();
				Dictionary<string, object> category = FormZvitSpr.GetRecord("hbpfu02", zo, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE);
				if (category == null || category.Count <= 1)
					return;
				cell.Value = category["NUM"].ToString();
				currentCollName = "ZO";
				(cell.Row.ListObject as DataRowView)?.EndEdit();
			}
		}

		private static bool IsSet(Dictionary<string, object> record, string field)
		{
			object value;
			int number;
			return record.TryGetValue(field, out value) && value != null && int.TryParse(value.ToString(), out number) && number != 0;
		}

		private void UCIndaniGrid_Load(object sender, EventArgs e)
		{
			_CtrlGrid.LoadView(true, false);
			_CtrlGrid.ActualizeFilterState();
		}

		private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			// Kept so that leaving an unchanged cell checks nothing.
			strCellVal = e.Cell.Value == null ? string.Empty : e.Cell.Value.ToString();
		}

		/// <summary>The required columns (tax number, surname, first name, category), the tax number, the names and the
		/// category are checked when the cell was changed; a wrong category is cleared.</summary>
		private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			UltraGridCell cell = uGridDocTable.ActiveCell;
			if (cell == null || !cell.Row.IsDataRow)
				return;
			string value = cell.Value == null ? string.Empty : cell.Value.ToString();
			if (strCellVal.Equals(value))
				return;
			string key = cell.Column.Key;
			if ((key == "NUMIDENT" || key == "LN" || key == "NM" || key == "ZO") && string.IsNullOrEmpty(cell.Text.Trim()))
			{
				MsgBox.Show(string.Format(EvreTix.Properties.MonthPers.RequiredField, cell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string message;
			if (key == "NUMIDENT" && !ZMonthPersValidate.CheckIPN(value, out message))
				MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			if (key == "LN" || key == "NM" || key == "FTN")
			{
				message = ZMonthPersValidate.CheckFIO(value);
				if (!string.IsNullOrEmpty(message))
					MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (key == "ZO" && !ZMonthPersValidate.CheckZOSC(value, FDocData.FCardData.PERDATE, out message))
			{
				MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				cell.Value = DBNull.Value;
				currentCollName = key;
				(cell.Row.ListObject as DataRowView)?.EndEdit();
			}
		}

		private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
		}

		/// <summary>The column being typed in is the one the table's row change hands on to the document.</summary>
		private void uGridDocTable_CellChange(object sender, CellEventArgs e)
		{
			if (e.Cell.IsDataCell)
				currentCollName = e.Cell.Column.Key;
		}

		/// <summary>A value the column cannot take: the grid stays in the cell and says which column is wrong instead of
		/// its own error dialog.</summary>
		private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			e.RaiseErrorEvent = false;
			if (e.ForceExit || uGridDocTable.ActiveCell == null)
				return;
			e.StayInEditMode = true;
			MsgBox.Show(string.Format("Невірне значення поля \"{0}\"", uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>The contribution (SUM_INS) of the base SUM_MAX by the person's category and the type of accrual, as
		/// the 1DF joint report's appendix 1 reckons it.</summary>
		private decimal CalcSumIns(decimal SUM_MAX, int zoVal, int PAY_TP)
		{
			decimal rate = 0;
			if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 2 || PAY_TP == 3 || PAY_TP == 10)
			{
				if (new[] { 1, 2, 10, 11, 12, 13, 14, 27, 28, 41, 46, 47 }.Contains(zoVal))
					rate = 0.036m;
				else if (zoVal == 30)
					rate = 0.0285m;
				else if (new[] { 3, 25, 32 }.Contains(zoVal))
					rate = 0.061m;
				else if (new[] { 26, 38 }.Contains(zoVal) && PAY_TP != 10)
					rate = 0.026m;
				if (new[] { 29, 36, 37, 39, 42, 43, 44, 45 }.Contains(zoVal) && PAY_TP != 10)
					rate = 0.02m;
			}
			return Math.Round(SUM_MAX * rate, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>The sum accrued (SUM_NARAH) from the difference SUM_DIFF, as the 1DF joint report's appendix 1
		/// reckons it: category 72 and the accruals 13 and 14 at 22 per cent; before 2016 by the firm's kind.</summary>
		private decimal CalcSumNarahFromSumDiff(decimal SUM_DIFF, int zoVal, int PAY_TP, bool BUDGET_UST, bool ORG_SP)
		{
			int[] rated = { 1, 3, 10, 11, 12, 13, 14, 25, 29, 42, 46, 47, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63 };
			decimal rate = 0;
			if ((PAY_TP == 0 || PAY_TP == 2 || PAY_TP == 3) && zoVal == 72)
				rate = 0.22m;
			else if ((PAY_TP == 13 || PAY_TP == 14) && (rated.Contains(zoVal) || new[] { 64, 67, 68, 69, 71, 73, 74, 75, 76 }.Contains(zoVal)
				|| (zoVal == 36 && CATPLATNUM == 3)))
				rate = 0.22m;
			else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
				rate = 0;
			else if (!BUDGET_UST && !ORG_SP && new[] { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
				rate = Prof_Risk_Idx;
			else if (BUDGET_UST && new[] { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
				rate = 0.363m;
			else if (zoVal == 3)
				rate = 0.4596m;
			else if (ORG_SP && new[] { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
				rate = 0.332m;
			else if (new[] { 29, 42 }.Contains(zoVal) || (CATPLATNUM == 3 && zoVal == 36))
				rate = 0.332m;
			return Math.Round(SUM_DIFF * rate, 2, MidpointRounding.AwayFromZero);
		}
	}
}
