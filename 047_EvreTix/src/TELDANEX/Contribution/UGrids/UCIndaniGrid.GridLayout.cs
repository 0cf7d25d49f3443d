/*
 * Configures the columns, header order, input limits and footer summaries of band 0 of the
 * document grid `uGridDocTable`. The layout depends on the form code and the reporting period date
 * (`FCardData.PERDATE`) held in the form's `FDocData`. One flag combines a fixed list of form
 * codes with a single period threshold and drives the extra sum columns and the alternative column
 * order. Other period thresholds decide whether the day-count columns are shown, what input masks
 * and value ranges they take, and the upper limit of `PAY_TP`. After the layout is built, footer
 * summaries are added and, when `_CtrlGrid` exists, its view is reloaded.
 */
using System;
using System.Windows.Forms;
using MELVILIA;
using MELVILIA.DocEngine;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
	public partial class UCIndaniGrid : UserControl, IDocEFormOperation, IDisposable
	{
		/// <summary>
		/// Works on the `frm` argument rather than on `this`, so every column it touches must
		/// already exist in band 0 of `frm.uGridDocTable`. Steps run in a fixed order: base
		/// columns, then period-dependent columns, then the flag-dependent reorder, then summaries.
		/// Later steps overwrite earlier settings, for example the visible positions.
		/// </summary>
		private void RefreshGridLayout(UCIndaniGrid frm)
		{
			// True for five listed form codes, or for any form whose period is on or after
			// `ZMonthPersValidate.Date01_2016`. For example, form code 13127 gives true for any
			// period. A form with another code and a period before that threshold gives false.
			// When true, the flag also forces every later `flag ||` test to true, whatever the
			// period.
			bool flag = frm.FDocData.FormCode == 11804 || frm.FDocData.FormCode == 13127 || frm.FDocData.FormCode == 13152 || frm.FDocData.FormCode == 13429 || frm.FDocData.FormCode == 13437 || frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016;
			// These three columns start hidden and are shown again only in the `flag` branch
			// further down.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
			// The four hidden key columns take positions 0 to 3, so the visible columns that
			// follow begin at 4 in the default order.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Header.VisiblePosition = 0;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Header.VisiblePosition = 1;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Header.VisiblePosition = 2;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Header.VisiblePosition = 3;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Гр-н України";
			// The `CheckBox` style shows the cell as a tick box instead of text. The same style is
			// used for `OTK`, `EXP`, `NRM` and `NRC`.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = 4;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].MinWidth = 35;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Width = 60;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Header.Caption = "Стать";
			// `ST` is edited through the drop-down editor `ultraComboEditorProfType`. Its value is
			// limited to one character in the range 0 to 1.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].EditorComponent = frm.ultraComboEditorProfType;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].MinValue = 0;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].MaxValue = 1;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].MaxLength = 1;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Style = ColumnStyle.DropDown;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Header.VisiblePosition = 5;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].MinWidth = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Width = 30;
			// Rotating the header text by 90 degrees lets the long caption fit over a column only
			// 30 pixels wide. The same is done for `ZO`, `OTK`, `EXP`, `PAY_MNTH` and `NRC`.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["STNAME"].Hidden = true;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
			// `EditButton` style adds a cell button drawn with the `Dots` image. With
			// `ActivateOnly`, the cell can be selected but its text cannot be typed into directly.
			// The name columns `LN`, `NM` and `FTN` below use the same setup.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Resources.Dots;
			// `NUMIDENT` accepts at most 10 characters.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 6;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MinWidth = 90;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Width = 110;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Resources.Dots;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 7;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Width = 80;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Resources.Dots;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 8;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].MinWidth = 45;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Width = 80;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Resources.Dots;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 9;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Width = 80;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Resources.Dots;
			// The mask `"99"` allows up to two digits, and a space as prompt character shows
			// unfilled places as blanks rather than underscores.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 10;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MinWidth = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Width = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Header.Caption = "Труд. книжка";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Style = ColumnStyle.CheckBox;
			// In the default order `OTK`, `EXP` and `NRM` sit at 22, 23 and 24, after the sum
			// columns. The `flag` branch later moves them to 20, 21 and 23.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Header.VisiblePosition = 22;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].MinWidth = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Width = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Header.Caption = "Спецстаж";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Style = ColumnStyle.CheckBox;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Header.VisiblePosition = 23;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].MinWidth = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Width = 30;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
			// The day-count columns `KD_NP` and `KD_NZP` are set up only for flagged forms or
			// periods on or after `ContibutionFunc.DTContributionFrom09_11`. Otherwise both are
			// hidden. Their positions and widths are still set after the branch, so the column
			// order stays the same in either case.
			if (flag || frm.FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].Header.Caption = "К-сть днів тимчасової непрац.";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].PromptChar = ' ';
				// The upper bound of 31 is fixed here. The lower bound and mask are chosen below
				// by a second period test.
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MaxValue = 31;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].Header.Caption = "К-сть днів без збереж. ЗП";
				// From `Date01_2013` (or when flagged), day counts may be negative. The signed
				// mask `"-nn"` together with MinValue -31 accepts values such as -5 or 12. Before
				// that threshold, the mask `"99"` with MinValue 1 allows only 1 to 31.
				if (flag || frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MaskInput = "-nn";
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MaskInput = "-nn";
				}
				else
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MaskInput = "99";
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MaskInput = "99";
				}
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].PromptChar = ' ';
				// This repeats the same condition as above, so the mask and the lower bound always
				// switch together for both columns.
				if (flag || frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MinValue = -31;
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MinValue = -31;
				}
				else
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MinValue = 1;
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MinValue = 1;
				}
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MaxValue = 31;
			}
			else
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].Hidden = true;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].Hidden = true;
			}
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].Header.VisiblePosition = 13;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].Width = 155;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].Header.VisiblePosition = 14;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].Width = 100;
			// `KD_VP` is configured as a 1 to 31 day count only for flagged forms or periods on or
			// after `Date09_2013`; otherwise it is hidden. As with the other day columns, its
			// position and width are set in both cases.
			if (flag || frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].Header.Caption = "К-сть днів у зв'язку з вагітн. та пологами";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].PromptChar = ' ';
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].MinValue = 1;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].MaxValue = 31;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].MaskInput = "99";
			}
			else
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].Hidden = true;
			}
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].Header.VisiblePosition = 15;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].Width = 110;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.Caption = "Загальна сума нарах. заробітку/ доходу";
			// The mask `"{double:-9.2}"` takes a signed number with up to nine integer digits and
			// two decimals. `SUM_INS` uses a narrower six-digit integer part, and `SUM_MAX`,
			// `SUM_DIFF` and `SUM_NARAH` use the same nine-digit form.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MaskInput = "{double:-9.2}";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].CellAppearance.TextHAlign = HAlign.Right;
			// In the default order the sums come as `SUM_TOTAL` 19, `SUM_MAX` 20 and `SUM_INS` 21.
			// Position 18 is not assigned to any column in this default layout.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.VisiblePosition = 19;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Width = 150;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.Caption = "Сума єдиного внеску";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].MaskInput = "{double:-6.2}";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].CellAppearance.TextHAlign = HAlign.Right;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.VisiblePosition = 21;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Width = 100;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.Caption = "Сума у межах макс. величини";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].MaskInput = "{double:-9.2}";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].CellAppearance.TextHAlign = HAlign.Right;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.VisiblePosition = 20;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].MinWidth = 55;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Width = 120;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
			// Month is limited to 1 to 12 and year to 2000 to 2050, each with a digit mask of
			// matching width.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = 16;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinWidth = 35;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Width = 35;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = 17;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinWidth = 35;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Width = 60;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.Caption = "Тип нарах.";
			// The mask starts at one digit and widens to two from `Date01_2013`. Two digits are
			// needed because the upper limits chosen below for those periods (10 to 15) cannot be
			// typed into a single-digit mask. For example, 13 does not fit in `"9"`.
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaskInput = "9";
			if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaskInput = "99";
			}
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].PromptChar = ' ';
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MinValue = 1;
			// Picks the first threshold the period reaches, testing from the `Date01_2021`
			// threshold downwards. For example, a period on or after `Date05_2015` but before
			// `Date08_2018` gets 13. A period below every threshold falls to the final `else` and
			// gets 5. The lower bound stays 1 in all cases.
			if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2021)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 15;
			}
			else if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date08_2018)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 14;
			}
			else if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 13;
			}
			else if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 12;
			}
			else if (frm.FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 10;
			}
			else if (FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 9;
			}
			else
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 5;
			}
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Style = ColumnStyle.EditButton;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].CellButtonAppearance.ImageBackground = Resources.Dots;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.VisiblePosition = 11;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].MinWidth = 45;
			frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Width = 90;
			// `&&` binds tighter than `||`, so this reads `flag || (PERDATE >= Date01_2013 &&
			// FormCode != 7340)`. Form 7340 therefore shows `KD_PTV` and `NRM` only when `flag` is
			// true. When the condition is false, both columns are hidden and keep the positions
			// set earlier.
			if (flag || FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013 && FDocData.FormCode != 7340)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].Header.Caption = "К-сть днів перебув. у труд. віднос.";
				// Same signed two-digit mask and -31 to 31 range as the day columns above.
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].MaskInput = "-nn";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].PromptChar = ' ';
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].Header.VisiblePosition = 12;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].MinValue = -31;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].MaxValue = 31;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].MinWidth = 55;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].Width = 140;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Header.Caption = "Ознака нового роб. місця";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Style = ColumnStyle.CheckBox;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Header.VisiblePosition = 24;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].MinWidth = 38;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Width = 90;
			}
			else
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].Hidden = true;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Hidden = true;
			}
			// For flagged forms, three extra sum columns are shown and every visible column is
			// renumbered 1 to 23. This places `SUM_DIFF` between `SUM_MAX` and `SUM_INS`, with
			// `SUM_NARAH` after `SUM_INS`. It also replaces the default positions set above, so
			// changes to the column order must be made in both places.
			if (flag)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.Caption = "Сума утрим. єдиного внеску";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Hidden = false;
				// Form codes from 19771 upward get the longer caption for `SUM_DIFF`; lower
				// flagged codes get the shorter one.
				if (frm.FDocData.FormCode >= 19771)
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Header.Caption = "Сума різниці між розміром мінім. ЗП та фактично нарах. ЗП або мін.зп для кат.72";
				}
				else
				{
					frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Header.Caption = "Сума різниці між мінім. ЗП та фактично нарах. ЗП";
				}
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].MaskInput = "{double:-9.2}";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].PromptChar = ' ';
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].CellAppearance.TextHAlign = HAlign.Right;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].MinWidth = 55;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Width = 120;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Hidden = false;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Header.Caption = "Сума нарах. єдиного внеску";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].MaskInput = "{double:-9.2}";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].PromptChar = ' ';
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].CellAppearance.TextHAlign = HAlign.Right;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].MinWidth = 55;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Width = 120;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Hidden = false;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Header.Caption = "Неповний роб. час";
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Style = ColumnStyle.CheckBox;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].MinWidth = 38;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Width = 90;
				// Positions restart at 1 here while the hidden key columns keep 1 to 3 from the
				// start of the method. Only the visible headers are renumbered in this block.
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = 1;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Header.VisiblePosition = 2;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 3;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 4;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 5;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 6;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 7;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.VisiblePosition = 8;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_PTV"].Header.VisiblePosition = 9;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NP"].Header.VisiblePosition = 10;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_NZP"].Header.VisiblePosition = 11;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["KD_VP"].Header.VisiblePosition = 12;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = 13;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = 14;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.VisiblePosition = 15;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.VisiblePosition = 16;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Header.VisiblePosition = 17;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.VisiblePosition = 18;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Header.VisiblePosition = 19;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["OTK"].Header.VisiblePosition = 20;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["EXP"].Header.VisiblePosition = 21;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Header.VisiblePosition = 22;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM"].Header.VisiblePosition = 23;
			}
			else
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Hidden = true;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Hidden = true;
				frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NRC"].Hidden = true;
			}
			// For form codes below 16157, all header groups in band 0 are removed, so the headers
			// are shown without grouping.
			if (frm.FDocData.FormCode < 16157)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();
			}
			// This summary under `NUMIDENT` has an empty key. Its display format is set to the
			// period name returned by `PeriodInfo.GetPeriodAnsiName` for `PERDATE` and `PERTYPE`,
			// so the footer cell shows that text.
			frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, SummaryPosition.Right, frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat = PeriodInfo.GetPeriodAnsiName(frm.FDocData.FCardData.PERDATE, (EPeriodType)frm.FDocData.FCardData.PERTYPE, true);
			// The count summary under `LN` fills `{0}` with the number of rows, for example
			// showing 12 for twelve rows.
			frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.Right).DisplayFormat = "Рядків: {0}";
			// Custom summaries use a new `Tab6Calc` instance for each column and show their result
			// with two decimals. The `SUM_DIFF` and `SUM_NARAH` summaries are added only for
			// flagged forms, where those columns are visible.
			frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom, new Tab6Calc(), frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MAX"], SummaryPosition.Right, null).DisplayFormat = "{0:0.00}";
			frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom, new Tab6Calc(), frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_TOTAL"], SummaryPosition.Right, null).DisplayFormat = "{0:0.00}";
			frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom, new Tab6Calc(), frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_INS"], SummaryPosition.Right, null).DisplayFormat = "{0:0.00}";
			if (flag)
			{
				frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom, new Tab6Calc(), frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_DIFF"], SummaryPosition.Right, null).DisplayFormat = "{0:0.00}";
				frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Custom, new Tab6Calc(), frm.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_NARAH"], SummaryPosition.Right, null).DisplayFormat = "{0:0.00}";
			}
			// Runs last, after the layout and summaries are in place, and only when `_CtrlGrid`
			// has been assigned.
			if (_CtrlGrid != null)
			{
				_CtrlGrid.LoadView(true, false);
			}
		}
	}
}
