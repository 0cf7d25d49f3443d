/*
 * Sets up the document table grid on the given form. For band 0 it hides three columns and gives
 * each shown column its caption, editor style, input mask, value range, width and screen order,
 * then adds summary rows. Every shown column takes its VisiblePosition from the running counter
 * index, so screen order follows the order of the blocks below, and moving a block moves its
 * column. Card data of the document decides whether column OTD and group NewGroup25 are shown, and
 * the FLAGS value decides whether OZN can be edited. After the layout and summaries are in place,
 * _CtrlGrid is asked to load its view if it exists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Properties;
using ZvitInterface;
using ZvitShared;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Esv1Df.EForms
{
  public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
  {
    private void RefreshGridLayout(UCEsv1DfDod1EForm frm)
    {
      // Next free visible position. Each shown column takes the current value and moves it on by
      // one, so UKR_GROMAD gets 0, ST 1 and NUMIDENT 2, and so on through OZN at 23 and OTD at 24
      // when OTD is shown.
      var index = 0;
      // Every lookup below is by column key, so each key used must exist in band 0 of this grid's
      // bound layout.
      var Grid = frm.uGridDocTable;

      //Grid Columns
      Grid.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
      // Hidden columns get no VisiblePosition and take no slot from index.
      Grid.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;
      Grid.DisplayLayout.Bands[0].Columns["STNAME"].Hidden = true;

      Grid.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Гр-н України";
      Grid.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
      // Post-increment hands out the current slot (0 here), then moves index to 1 for the next
      // column.
      Grid.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].MinWidth = 35;
      Grid.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Width = 60;

      Grid.DisplayLayout.Bands[0].Columns["ST"].Header.Caption = "Стать";
      // The form's combo editor does the editing of ST, shown as a drop-down.
      Grid.DisplayLayout.Bands[0].Columns["ST"].EditorComponent =
        frm.ultraComboEditorProfType;
      // ST accepts only 0 or 1, and with MaxLength 1 a single character.
      Grid.DisplayLayout.Bands[0].Columns["ST"].MinValue = 0;
      Grid.DisplayLayout.Bands[0].Columns["ST"].MaxValue = 1;
      Grid.DisplayLayout.Bands[0].Columns["ST"].MaxLength = 1;
      Grid.DisplayLayout.Bands[0].Columns["ST"].Style = ColumnStyle.DropDown;
      Grid.DisplayLayout.Bands[0].Columns["ST"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["ST"].MinWidth = 30;
      Grid.DisplayLayout.Bands[0].Columns["ST"].Width = 30;
      // A 90-degree header turns the caption sideways so it fits this 30-pixel column. The other
      // narrow columns ZO, PAY_MNTH, OTK and EXP use the same setting.
      Grid.DisplayLayout.Bands[0].Columns["ST"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);


      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
      // NUMIDENT shows a cell button with the Dots image, and the MaxLength of 10 caps the text.
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Resources.Dots;
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = index++;
      // ActivateOnly lets the cell be selected and its button clicked but blocks typing, so the
      // value can only change through the cell button. LN, NM and FTN work the same way.
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].MinWidth = 90;
      Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Width = 110;

      Grid.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
      Grid.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Resources.Dots;
      // Mask "99" takes up to two digits. The blank PromptChar shows empty places as spaces and
      // not as the default prompt character.
      Grid.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
      Grid.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["ZO"].MinWidth = 30;
      Grid.DisplayLayout.Bands[0].Columns["ZO"].Width = 30;
      Grid.DisplayLayout.Bands[0].Columns["ZO"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

      // PAY_TP mixes a two-digit mask with a cell button, so it can be typed or picked, and the
      // range limits it to 1 through 15.
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.Caption = "Тип нарах.";
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].MaskInput = "99";
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].MinValue = 1;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].MaxValue = 15;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].CellButtonAppearance.ImageBackground = Resources.Dots;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].MinWidth = 45;
      Grid.DisplayLayout.Bands[0].Columns["PAY_TP"].Width = 90;

      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
      // The two-digit mask allows 00 to 99, and MinValue and MaxValue narrow that to the months 1
      // through 12.
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinWidth = 35;
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Width = 35;
      Grid.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
      // Four-digit year, limited to 2000 through 2050.
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinWidth = 35;
      Grid.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Width = 60;

      Grid.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
      Grid.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Resources.Dots;
      // LN takes slot 7. The Count summary added further down is placed under this column.
      Grid.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;
      Grid.DisplayLayout.Bands[0].Columns["LN"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["LN"].Width = 80;

      Grid.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
      Grid.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Resources.Dots;
      Grid.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
      Grid.DisplayLayout.Bands[0].Columns["NM"].MinWidth = 45;
      Grid.DisplayLayout.Bands[0].Columns["NM"].Width = 80;

      // FTN
      Grid.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
      Grid.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
      Grid.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Resources.Dots;
      Grid.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
      Grid.DisplayLayout.Bands[0].Columns["FTN"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["FTN"].Width = 80;

      //KD_NP
      Grid.DisplayLayout.Bands[0].Columns["KD_NP"].Header.Caption = "К-сть днів тимчасової непрац.";
	    // The four day-count columns share PromptChar and MaskInput but set them in different
	    // orders and with uneven indenting. The results are the same.
	    Grid.DisplayLayout.Bands[0].Columns["KD_NP"].PromptChar = ' ';
		// "-nn" allows an optional minus sign and two digits. Together with the range -31 to 31, a
		// value such as -5 is accepted and 40 is refused.
		Grid.DisplayLayout.Bands[0].Columns["KD_NP"].MaskInput = "-nn";
        Grid.DisplayLayout.Bands[0].Columns["KD_NP"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["KD_NP"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["KD_NP"].Width = 155;
      // KD_NP is one of the few columns whose MinValue is below zero. Setting MaxValue before
      // MinValue has no effect on the result.
      Grid.DisplayLayout.Bands[0].Columns["KD_NP"].MaxValue = 31;
      Grid.DisplayLayout.Bands[0].Columns["KD_NP"].MinValue = -31;
      //KD_NZP
      Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].Header.Caption = "К-сть днів без збереж. ЗП";
	    Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].PromptChar = ' ';
		Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].MaskInput = "-nn";
        Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].Width = 100;
      Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].MaxValue = 31;
      Grid.DisplayLayout.Bands[0].Columns["KD_NZP"].MinValue = -31;
      //KD_PTV
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].Header.Caption = "К-сть днів перебув. у труд. віднос.";
      // Same signed two-digit mask and -31 to 31 range as KD_NP and KD_NZP.
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].MaskInput = "-nn";
	  Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].MinValue = -31;
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].MaxValue = 31;
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["KD_PTV"].Width = 140;
      //KD_VP
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].Header.Caption = "К-сть днів у зв'язку з вагітн. та пологами";
	    Grid.DisplayLayout.Bands[0].Columns["KD_VP"].PromptChar = ' ';
      // Unlike the other day counts, KD_VP has no sign in its mask ("99") and starts at 1, so it
      // takes 1 through 31 only.
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].MinValue = 1;
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].MaxValue = 31;
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].MaskInput = "99";
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["KD_VP"].Width = 110;

      //SUM_TOTAL
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.Caption = "Загальна сума нарах. заробітку/ доходу";
      // The mask "{double:-9.2}" takes a signed number with up to nine integer digits and two
      // decimals. Right alignment lines up the amounts by their decimal point.
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MaskInput = "{double:-9.2}";
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].CellAppearance.TextHAlign = HAlign.Right;
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"].Width = 150;
      //SUM_MAX
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.Caption = "Сума у межах макс. величини";
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].MaskInput = "{double:-9.2}";
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].CellAppearance.TextHAlign = HAlign.Right;
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].MinWidth = 55;
      // SUM_MAX takes slot 15, right after SUM_TOTAL at 14.
      Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"].Width = 120;
      //SUM_DIFF
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Header.Caption = "Сума різниці між розміром мінім. ЗП та фактично нарах. ЗП або мін.зп для кат.72";
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].MaskInput = "{double:-9.2}";
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].CellAppearance.TextHAlign = HAlign.Right;
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"].Width = 120;
      //SUM_INS
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.Caption = "Сума утрим. єдиного внеску";
      // SUM_INS allows only six integer digits, where the other sum columns allow nine.
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].MaskInput = "{double:-6.2}";
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].CellAppearance.TextHAlign = HAlign.Right;
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["SUM_INS"].Width = 100;
      //SUM_NARAH
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Header.Caption = "Сума нарах. єдиного внеску";
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].MaskInput = "{double:-9.2}";
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].PromptChar = ' ';
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].CellAppearance.TextHAlign = HAlign.Right;
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].MinWidth = 55;
      Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"].Width = 120;

      Grid.DisplayLayout.Bands[0].Columns["OTK"].Header.Caption = "Труд. книжка";
      // CheckBox style shows the OTK value as a tick box. UKR_GROMAD, NRC, EXP, NRM and OTD use
      // the same style.
      Grid.DisplayLayout.Bands[0].Columns["OTK"].Style = ColumnStyle.CheckBox;
      Grid.DisplayLayout.Bands[0].Columns["OTK"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["OTK"].MinWidth = 30;
      Grid.DisplayLayout.Bands[0].Columns["OTK"].Width = 30;
      Grid.DisplayLayout.Bands[0].Columns["OTK"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

      Grid.DisplayLayout.Bands[0].Columns["NRC"].Header.Caption = "Неповний роб. час";
      Grid.DisplayLayout.Bands[0].Columns["NRC"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);
      Grid.DisplayLayout.Bands[0].Columns["NRC"].Style = ColumnStyle.CheckBox;
      Grid.DisplayLayout.Bands[0].Columns["NRC"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["NRC"].MinWidth = 38;
      Grid.DisplayLayout.Bands[0].Columns["NRC"].Width = 90;

      Grid.DisplayLayout.Bands[0].Columns["EXP"].Header.Caption = "Спецстаж";
      Grid.DisplayLayout.Bands[0].Columns["EXP"].Style = ColumnStyle.CheckBox;
      Grid.DisplayLayout.Bands[0].Columns["EXP"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["EXP"].MinWidth = 30;
      Grid.DisplayLayout.Bands[0].Columns["EXP"].Width = 30;
      Grid.DisplayLayout.Bands[0].Columns["EXP"].Header.TextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

      // The "\n" in the caption splits the NRM header over two lines.
      Grid.DisplayLayout.Bands[0].Columns["NRM"].Header.Caption = "Ознака нового \nроб. місця";
      Grid.DisplayLayout.Bands[0].Columns["NRM"].Style = ColumnStyle.CheckBox;
      Grid.DisplayLayout.Bands[0].Columns["NRM"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["NRM"].MinWidth = 60;
      Grid.DisplayLayout.Bands[0].Columns["NRM"].Width = 90;

      // OZN has no mask or special style. Only the 0 to 1 range limits it, and it may be locked
      // below.
      Grid.DisplayLayout.Bands[0].Columns["OZN"].Header.Caption = "Ознака (0, 1)";
          Grid.DisplayLayout.Bands[0].Columns["OZN"].Header.VisiblePosition = index++;
      Grid.DisplayLayout.Bands[0].Columns["OZN"].MinWidth = 38;
      Grid.DisplayLayout.Bands[0].Columns["OZN"].Width = 90;
      Grid.DisplayLayout.Bands[0].Columns["OZN"].MinValue = 0;
      Grid.DisplayLayout.Bands[0].Columns["OZN"].MaxValue = 1;

      // OTD and its header group NewGroup25 are shown together when CHARCODE ends in "09" or
      // PERTYPE is 0. In every other case both are hidden, and OTD takes no visible position.
      if (FDocData.FCardData.CHARCODE.EndsWith("09") || FDocData.FCardData.PERTYPE == 0)
      {
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Header.Caption = "Ознака наявності труд. договору з нефіксованим роб. часом";
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Style = ColumnStyle.CheckBox;
        // OTD takes the last slot, 24, because every other shown column has already used index.
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Header.VisiblePosition = index++;
        Grid.DisplayLayout.Bands[0].Columns["OTD"].MinWidth = 120;
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Width = 120;
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Hidden = false;
        // Hidden is set to false on purpose, so the column and group come back if an earlier call
        // had hidden them.
        Grid.DisplayLayout.Bands[0].Groups["NewGroup25"].Hidden = false;
      }
      else
      {
        // When hidden, OTD takes no slot from index.
        Grid.DisplayLayout.Bands[0].Columns["OTD"].Hidden = true;
        Grid.DisplayLayout.Bands[0].Groups["NewGroup25"].Hidden = true;
      }

      // IsFLAGSNull is checked first, so FLAGS is read only when it has a value. The && skips the
      // read otherwise. OZN is locked when FLAGS has no bit in common with 576. For example, FLAGS
      // 8 gives 8 & 576 = 0 and OZN becomes NoEdit, while FLAGS 64 gives 64 and OZN keeps its
      // activation. A null FLAGS also leaves OZN unchanged.
      if (!frm.FDocData.FCardData.IsFLAGSNull() && (frm.FDocData.FCardData.FLAGS & 576) == 0)
      {
        // This branch only ever locks the column. It never sets OZN back to editable.
        Grid.DisplayLayout.Bands[0].Columns["OZN"].CellActivation = Activation.NoEdit;
      }

      // This summary has an empty key and no calculation. It is placed under NUMIDENT and shows,
      // through its DisplayFormat, the period text that PeriodInfo.GetPeriodAnsiName builds from
      // PERDATE and PERTYPE cast to EPeriodType.
      Grid.DisplayLayout.Bands[0].Summaries.Add(String.Empty, SummaryPosition.UseSummaryPositionColumn, Grid.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat =
        PeriodInfo.GetPeriodAnsiName(frm.FDocData.FCardData.PERDATE, (EPeriodType)frm.FDocData.FCardData.PERTYPE, true);

      // The Count summary under LN puts the number of rows into {0}, so a table of 12 rows shows
      // "Рядків: 12".
      Grid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, Grid.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";

      //Контрольні суми
      Grid.DisplayLayout.Bands[0].Summaries.Add("SUM_MAX", SummaryType.Custom, new Tab6Calc(), Grid.DisplayLayout.Bands[0].Columns["SUM_MAX"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
      Grid.DisplayLayout.Bands[0].Summaries.Add("SUM_TOTAL", SummaryType.Custom, new Tab6Calc(), Grid.DisplayLayout.Bands[0].Columns["SUM_TOTAL"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
      Grid.DisplayLayout.Bands[0].Summaries.Add("SUM_INS", SummaryType.Custom, new Tab6Calc(), Grid.DisplayLayout.Bands[0].Columns["SUM_INS"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
      Grid.DisplayLayout.Bands[0].Summaries.Add("SUM_DIFF", SummaryType.Custom, new Tab6Calc(), Grid.DisplayLayout.Bands[0].Columns["SUM_DIFF"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";
      Grid.DisplayLayout.Bands[0].Summaries.Add("SUM_NARAH", SummaryType.Custom, new Tab6Calc(), Grid.DisplayLayout.Bands[0].Columns["SUM_NARAH"], SummaryPosition.UseSummaryPositionColumn, null).DisplayFormat = "{0:0.00}";

      // _CtrlGrid may be null. LoadView runs only when it exists and comes last, after the layout
      // and summaries have been set.
      if (_CtrlGrid != null)
      {
        _CtrlGrid.LoadView(true, false);
      }
    }
  }
}
