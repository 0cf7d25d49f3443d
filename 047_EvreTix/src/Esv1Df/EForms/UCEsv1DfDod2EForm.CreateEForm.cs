/*
 * Builds and configures the editing form for a document whose grid lists people with their accrual
 * periods and amounts, and whose header edits are bound to the MAIN record. CreateEForm attaches
 * the document data, binds TAB1 to the grid, lays out the columns and adds summary rows. It then
 * syncs the grid's SUM_MAX, SUM_TOTAL and SUM_INS summaries into MAIN's PAGE_ totals and binds the
 * header controls. Those totals are synced twice: AutoSaveIfTotals copies and saves them once at
 * creation, and uGridDocTable_SummaryValueChanged keeps them current afterwards, but only for
 * editable documents. The summary keys given when summaries are added are the same strings later
 * used to read them back, so the two places must stay in step.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitClientInterface;
using System.Linq;
using EvreTix.TELDANEX.MothlyPersonification;

namespace EvreTix.Esv1Df.EForms
{
	public partial class UCEsv1DfDod2EForm : DocEFormOperationEx
	{
		/// <summary>
		/// Factory that returns a fully wired form. Grid binding must happen before column setup,
		/// because the band's columns come from the bound TAB1. The summaries must exist before
		/// AutoSaveIfTotals reads them by key.
		/// </summary>
		public static UCEsv1DfDod2EForm CreateEForm(ZDocumentImplData doc_data)
		{
			UCEsv1DfDod2EForm eform = new UCEsv1DfDod2EForm();
			// set up form
			doc_data.EnableOp = EnableOperations.Edit;
			eform.FDocData = doc_data;
			eform.visualDoc = doc_data.GetDocumentInstance();
			bool added = false;
			// When TAB1 is empty, a placeholder row is added so the grid binds to a non-empty
			// list. The flag lets the Clear after DataBind remove it, so an originally empty TAB1
			// ends this step empty again. A table that already had rows is left untouched.
			if (eform.TAB1.Count == 0)
			{
				eform.TAB1.AddNew();
				added = true;
			}
			eform.uGridDocTable.DataSource = eform.TAB1;

			eform.uGridDocTable.DataBind();

			if (added)
			{
				eform.TAB1.Clear();
			}

			// The period type and date from the document card set up the monthly personification
			// helper kept on the form.
			eform.mnthPersMain = new MonthPersMain((EPeriodType)eform.FDocData.FCardData.PERTYPE, eform.FDocData.FCardData.PERDATE);
			// A fixed 31 is used as the upper bound for both day columns below, whatever the
			// length of the reporting month.
			int lastDayForPp = 31;

			// Painting is suspended until EndUpdate, after all column and summary changes below;
			// every layout step between them must stay inside the pair.
			eform.uGridDocTable.BeginUpdate();

			// Gives every column a 23-pixel minimum width; OZN later raises its own minimum to 38.
			foreach (UltraGridColumn col in eform.uGridDocTable.DisplayLayout.Bands[0].Columns)
			{
				col.MinWidth = 23;
			}
			// The counter is post-incremented per column, giving display order UKR_GROMAD 0,
			// NUMIDENT 1, LN 2, NM 3, FTN 4, ZO 5, START_DT 6, STOP_DT 7, PAY_TP 8, PAY_MNTH 9,
			// PAY_YEAR 10, SUM_TOTAL 11, SUM_MAX 12, SUM_INS 13, OZN 14.
			int position = 0;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Громадянин України";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = position++;
			// ActivateOnly lets the cell take focus without in-place text editing; the same
			// applies to LN, NM and FTN. ZO is given the same edit button but stays editable,
			// because it gets no CellActivation.
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = position++;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = position++;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
			// A two-digit numeric mask; the space prompt char shows unfilled positions as blanks
			// instead of the default prompt.
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = position++;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Width = 120;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
			// Start and stop days are limited to 1 through lastDayForPp, so 31 is accepted in
			// every period.
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = lastDayForPp;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = position++;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Width = 100;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = lastDayForPp;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.Caption = "Тип нарахувань";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaskInput = "9";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.Caption = "Загальна сума";
			// The signed double masks allow 7, 6 and 5 integer digits with two decimals for
			// SUM_TOTAL, SUM_MAX and SUM_INS respectively, so for example 1234567.89 fits
			// SUM_TOTAL but not SUM_MAX.
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MaskInput = "{double:-7.2}";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].CellAppearance.TextHAlign = HAlign.Right;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.Caption = "Сума у межах максимальної величини";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].MaskInput = "{double:-6.2}";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].CellAppearance.TextHAlign = HAlign.Right;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.Caption = "Сума єдиного внеску";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].MaskInput = "{double:-5.2}";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].PromptChar = ' ';
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].CellAppearance.TextHAlign = HAlign.Right;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.VisiblePosition = position++;

			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.Caption = "Ознака (0, 1)";
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.VisiblePosition = position++;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinWidth = 38;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Width = 90;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinValue = 0;
			eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MaxValue = 1;
			// OZN is locked only when FLAGS is present and has neither bit 256 nor bit 512 set.
			// With FLAGS = 256, 256 & 768 = 256, so the column stays editable; with FLAGS = 1 the
			// result is 0 and it is locked. A null FLAGS leaves it editable.
			if (!eform.FDocData.FCardData.IsFLAGSNull() && (eform.FDocData.FCardData.FLAGS & (256 + 512)) == 0)
			{
				eform.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].CellActivation = Activation.NoEdit;
			}
			// This summary has no placeholder in its format, so under NUMIDENT it shows just the
			// period's name text from the card's date and type.
			SummarySettings summRow = eform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.UseSummaryPositionColumn, eform.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]);
			summRow.DisplayFormat = PeriodInfo.GetPeriodAnsiName(eform.FDocData.FCardData.PERDATE, (EPeriodType)eform.FDocData.FCardData.PERTYPE, true);
			eform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, eform.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";
			// The keys "SUM_MAX", "SUM_TOTAL" and "SUM_INS" are the ones AutoSaveIfTotals looks up
			// in SummaryValues, and each summary's source column key drives the switch in
			// uGridDocTable_SummaryValueChanged. Each uses its own custom calculator instance and
			// is displayed with two decimals.
			eform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add("SUM_MAX", SummaryType.Custom, new Tab8Calc(), eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
			eform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add("SUM_TOTAL", SummaryType.Custom, new Tab8Calc(), eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
			eform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add("SUM_INS", SummaryType.Custom, new Tab8Calc(), eform.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";

			eform.uGridDocTable.EndUpdate();

			// This runs after EndUpdate so the summaries hold values, and before the change
			// handler is attached, so the initial sync is done once here rather than through the
			// handler.
			eform.AutoSaveIfTotals();

			if (!eform.FDocData.ReadOnly)
			{
				// Read-only documents never get the handler, so their PAGE_ totals are not
				// rewritten from the grid while the form is open.
				eform.uGridDocTable.SummaryValueChanged += eform.uGridDocTable_SummaryValueChanged;
			}

			var doccard = eform.FDocData.FCardData;
			// For period type 0, panel1 is hidden, NMONTHKV is forced to 3 and the label text is
			// changed. This happens before the bindings below, so the edit box shows 3.
			if (doccard != null && doccard.PERTYPE == 0)
			{
				eform.Controls.Find("panel1", true).FirstOrDefault().Visible = false;
				eform.MAIN.NMONTHKV = 3;
				eform.ultraLabel18.Text = "у т.ч. за попередні періоди";
			}
			// Text bindings with formatting enabled write back only on validation. The Parse
			// handler turns DBNull or an empty string into null, so a cleared box stores null in
			// MAIN.
			var binding = new System.Windows.Forms.Binding("Text", eform.MAIN, "NMONTHKV", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
			binding.Parse += (s, e) => { if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString())) e.Value = null; };
			eform.edNMonthKv.DataBindings.Add(binding);
			binding = new System.Windows.Forms.Binding("Text", eform.MAIN, "PNUM1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
			binding.Parse += (s, e) => { if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString())) e.Value = null; };
			eform.edPNum.DataBindings.Add(binding);

			eform.BindNumEdit(eform.edCOL1_0, "COL1_0");
			eform.BindNumEdit(eform.edSUM1_0, "SUM1_0");
			eform.BindNumEdit(eform.edSUM1_1, "SUM1_1");
			eform.BindNumEdit(eform.edSUM1_2, "SUM1_2");
			eform.BindNumEdit(eform.edCOL2_0, "COL2_0");
			eform.BindNumEdit(eform.edSUM2_0, "SUM2_0");
			eform.BindNumEdit(eform.edSUM2_1, "SUM2_1");
			eform.BindNumEdit(eform.edSUM2_2, "SUM2_2");
			eform.BindNumEdit(eform.edCOL3_0, "COL3_0");
			eform.BindNumEdit(eform.edSUM3_0, "SUM3_0");
			eform.BindNumEdit(eform.edSUM3_1, "SUM3_1");
			eform.BindNumEdit(eform.edSUM3_2, "SUM3_2");
			eform.BindNumEdit(eform.edCOL4_0, "COL4_0");
			eform.BindNumEdit(eform.edSUM4_0, "SUM4_0");
			eform.BindNumEdit(eform.edSUM4_1, "SUM4_1");
			eform.BindNumEdit(eform.edSUM4_2, "SUM4_2");
			eform.BindNumEdit(eform.edSUM5_0, "SUM5_0");
			eform.BindNumEdit(eform.edSUM5_1, "SUM5_1");
			eform.BindNumEdit(eform.edSUM5_2, "SUM5_2");
			eform.BindNumEdit(eform.edCOL6_0, "COL6_0");
			eform.BindNumEdit(eform.edCOL6_1, "COL6_1");


			return eform;
		}

		/// <summary>
		/// Binds a control's Value property to the named MAIN property, using the same
		/// on-validation write-back and empty-to-null parsing as the text bindings in CreateEForm.
		/// </summary>
		private void BindNumEdit(System.Windows.Forms.Control ed, string prop)
		{
			var binding = new System.Windows.Forms.Binding("Value", this.MAIN, prop, true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
			binding.Parse += (s, e) => { if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString())) e.Value = null; };
			ed.DataBindings.Add(binding);
		}

		/// <summary>
		/// Keeps MAIN's PAGE_ totals equal to the grid summaries after creation. Summaries without
		/// a source column, such as the period caption added under NUMIDENT with a source of null,
		/// are ignored. Keys not listed in the switch fall through unchanged.
		/// </summary>
		private void uGridDocTable_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e)
		{
			if (e.SummaryValue.SummarySettings.SourceColumn == null)
			{
				return;
			}
			if (this.MAIN == null)
			{
				return;
			}
			switch (e.SummaryValue.SummarySettings.SourceColumn.Key)
			{
				case "SUM_MAX":
					// Rounds to two decimals with midpoints away from zero: 12.345 becomes 12.35
					// and -12.345 becomes -12.35. Convert.ToDecimal turns a null summary value
					// into 0.
					this.MAIN.PAGE_SUM_MAX = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
					break;
				case "SUM_TOTAL":
					this.MAIN.PAGE_SUM_TOTAL = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
					break;
				case "SUM_INS":
					this.MAIN.PAGE_SUM_INS = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
					break;
				case "SUM_DIFF":
					this.MAIN.PAGE_SUM_DIFF = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
					break;
				case "SUM_NARAH":
					this.MAIN.PAGE_SUM_NARAH = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
					break;
			}
		}

		/// <summary>
		/// On creation, copies any summary total that differs from MAIN into MAIN and saves once if
		/// at least one changed. Unlike the change handler, it writes the value without rounding.
		/// </summary>
		private void AutoSaveIfTotals()
		{
			bool needSave = false;
			// The check covers both the form's and the document's read-only state; either one
			// skips all comparison and saving.
			if (this.ReadOnly || FDocData.ReadOnly)
			{
				return;
			}

			decimal newValue, oldValue;

			// A null summary value and a null PAGE_ field both count as zero. So a null
			// PAGE_SUM_MAX with an empty grid triggers no save, while a summary of 150.50 against
			// null is written.
			newValue = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_MAX"].Value ?? decimal.Zero);
			oldValue = this.MAIN.PAGE_SUM_MAX ?? decimal.Zero;
			if (oldValue != newValue)
			{
				this.MAIN.PAGE_SUM_MAX = newValue;
				needSave = true;
			}

			newValue = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_TOTAL"].Value ?? decimal.Zero);
			oldValue = this.MAIN.PAGE_SUM_TOTAL ?? decimal.Zero;
			if (oldValue != newValue)
			{
				this.MAIN.PAGE_SUM_TOTAL = newValue;
				needSave = true;
			}

			newValue = Convert.ToDecimal(this.uGridDocTable.Rows.SummaryValues["SUM_INS"].Value ?? decimal.Zero);
			oldValue = this.MAIN.PAGE_SUM_INS ?? decimal.Zero;
			if (oldValue != newValue)
			{
				this.MAIN.PAGE_SUM_INS = newValue;
				needSave = true;
			}
			// The flag gathers changes from all three totals, so SaveDoc is called at most once
			// per call even when every total differs.
			if (needSave)
			{
				this.SaveDoc();
			}
		}
	}

}
