/*
 * Handles the events of the document tab's grid and toolbar combos. Cell edits are cleaned, and
 * dependent cells in the same row are recomputed, ending with a row total. The period, year and
 * type combos write their selection into FDocNaklRst, and the Update*Combos methods write document
 * state back into the combos. UpdateRstTypeCombos and UpdatePerCombos detach the
 * SelectedIndexChanged handlers while they set combo text, so those changes do not run as user
 * choices. The shared field CurrCellUpdated stops the cell-update handler from recomputing the
 * total while it writes the total itself.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Document;
using MELVILIA.Report;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using System.Linq;
using Infragistics.Shared;
using ICSharpCode.SharpZipLib.Zip;
using ZvitDocFlowInterface;
using ICSharpCode.SharpZipLib.Core;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using TXTextControl;
using Infragistics.Win.UltraWinDock;
using MELVILIA.Common;

#endregion

namespace EvreTix.Nakl
{
  public partial class UCDocNaklRst1 : System.Windows.Forms.UserControl, ITabUserControl2, EvreTix.Nakl.IDocNaklRstTab
  {
    public void ChangeStatus(string str)
    {
      // Looks the status label up by name on the main window each time; if no tool has that name,
      // the text is dropped and nothing else happens.
      LabelTool LblTool = ZvitClientInterface.Client.Globals.MainWindow.GetLabelToolByName("tsLblStatus");
      if (LblTool != null)
        LblTool.SharedProps.Caption = str;
    }

    private void uGrid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
    {
      // Read-only or blocked documents get no cleaning or recalculation, so values edited there
      // stay exactly as entered.
      if (FDocNaklRst.IsReadonly || FDocNaklRst.IsBlocked)
        return;
      // The filter row holds filter criteria rather than data, so it must not be cleaned or
      // trigger row arithmetic.
      if (e.Cell.Row is UltraGridFilterRow)
        return;
      if (e.Cell.Value != DBNull.Value && e.Cell.Value != null)
      {
        // Every non-null value has '|' and '\' turned into '/', whatever its column. For example,
        // "A|B\C" becomes "A/B/C". Each reassignment sets the cell value again.
        if (e.Cell.Value.ToString().Contains("|"))
          e.Cell.Value = e.Cell.Value.ToString().Replace("|", "/");
        if (e.Cell.Value.ToString().Contains(@"\"))
          e.Cell.Value = e.Cell.Value.ToString().Replace(@"\", "/");
        // Only TAB1_A3 also loses all spaces, so "12 34 5" becomes "12345".
        if (e.Cell.Column.Key.ToUpperInvariant() == "TAB1_A3")
        {
          if (e.Cell.Value.ToString().Contains(@" "))
            e.Cell.Value = e.Cell.Value.ToString().Replace(" ", string.Empty);

        }
      }
      string CurrColumn = e.Cell.Column.Key;
      // This is the re-entry guard. While the handler is writing TAB1_A6 below, CurrCellUpdated
      // holds "TAB1_A6". A nested update for that column then returns here, and the typed total is
      // not recomputed again.
      if (CurrCellUpdated == CurrColumn)
        return;

      try
      {
        switch (CurrColumn)
        {
          // TAB1_A1 and TAB1_A5 are trimmed of surrounding whitespace. The value is written back
          // only when trimming changed it, so an unchanged value causes no extra update.
          case ("TAB1_A1"):
          case ("TAB1_A5"):
            if (e.Cell.Value == DBNull.Value) { break; }
            string tempText1 = e.Cell.Value.ToString();
            string tempValue1 = tempText1.Trim();
            if (string.IsNullOrEmpty(tempText1) || tempText1 == tempValue1) { break; }
            e.Cell.Value = tempValue1;
            break;

          case ("PKRED"):
            // An empty or DBNull PKRED counts as 0 and falls to the default branch, which clears
            // TAB1_KOR.
            int PKR = 0;
            if ((e.Cell.Value != DBNull.Value) && (!string.IsNullOrEmpty(e.Cell.Value.ToString())))
              PKR = Convert.ToInt32(e.Cell.Value);
            // The code picks TAB1_KOR from the PKRED value. Codes 13, 15 and 131 to 133 always set
            // it to 1. Codes 14, 16, 130 and 134 to 136 set 1 only when RstType is rtRNZ4X or
            // later. For example, 14 with an earlier type gives 0. Any other code gives 0.
            switch (PKR)
            {
              case 13:
              case 15:
              case 131:
              case 132:
              case 133:
                e.Cell.Row.Cells["TAB1_KOR"].Value = 1;
                break;
              case 14:
              case 16:
              case 130:
              case 134:
              case 135:
              case 136:
                e.Cell.Row.Cells["TAB1_KOR"].Value = FDocNaklRst.RstType >= NaklGalsaRixType.rtRNZ4X ? 1 : 0;
                break;
              default:
                e.Cell.Row.Cells["TAB1_KOR"].Value = 0;
                break;
            }
            break;

          case ("TAB1_A5U"):

            // Only a TAB1_A5U value of exactly 1 writes "У" into TAB1_LIT2. Any other value, or
            // DBNull, empties it.
            if ((e.Cell.Value != DBNull.Value) && (Convert.ToInt32(e.Cell.Value) == 1))
              e.Cell.Row.Cells["TAB1_LIT2"].Value = "У";
            else
              e.Cell.Row.Cells["TAB1_LIT2"].Value = string.Empty;

            break;

          // TAB1_A7, A9, A11 and A13 each derive their partner cell (A8, A10, A12, A14). The base
          // is multiplied by 0.2 when TAB1_A31 is empty and by 0.07 when it has any value, then
          // rounded to 2 decimals away from zero. For example, 250 gives 50, or 17.5 with A31 set.
          // DBNull bases count as 0.
          case ("TAB1_A7"):
            e.Cell.Row.Cells["TAB1_A8"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * (e.Cell.Row.Cells["TAB1_A31"].Value == null || e.Cell.Row.Cells["TAB1_A31"].Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            break;
          case ("TAB1_A9"):
            e.Cell.Row.Cells["TAB1_A10"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * (e.Cell.Row.Cells["TAB1_A31"].Value == null || e.Cell.Row.Cells["TAB1_A31"].Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            break;
          case ("TAB1_A11"):
            e.Cell.Row.Cells["TAB1_A12"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * (e.Cell.Row.Cells["TAB1_A31"].Value == null || e.Cell.Row.Cells["TAB1_A31"].Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            break;
          case ("TAB1_A13"):
            e.Cell.Row.Cells["TAB1_A14"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * (e.Cell.Row.Cells["TAB1_A31"].Value == null || e.Cell.Row.Cells["TAB1_A31"].Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            break;
          // A71, A91 and A111 always use 0.07, whatever TAB1_A31 holds, so 100 gives 7.
          case ("TAB1_A71"):
            e.Cell.Row.Cells["TAB1_A81"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.07, 2, MidpointRounding.AwayFromZero);
            break;
          // TAB1_A73 alone uses 0.14, so 100 gives 14.
          case ("TAB1_A73"):
            e.Cell.Row.Cells["TAB1_A83"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.14, 2, MidpointRounding.AwayFromZero);
            break;
          case ("TAB1_A91"):
            e.Cell.Row.Cells["TAB1_A101"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.07, 2, MidpointRounding.AwayFromZero);
            break;
          case ("TAB1_A111"):
            e.Cell.Row.Cells["TAB1_A121"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.07, 2, MidpointRounding.AwayFromZero);
            break;
          // An edit typed directly into TAB1_A6 is replaced by the sum of the same 18 cells used
          // for the total below. The total is therefore always computed rather than typed. A72 and
          // A82 are only summed here, because no case derives one from the other.
          case ("TAB1_A6"):
            double tempCalc = _ToDouble(e.Cell.Row.Cells["TAB1_A7"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A7"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A8"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A8"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A9"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A9"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A10"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A10"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A11"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A11"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A12"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A12"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A13"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A13"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A14"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A14"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A71"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A71"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A81"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A81"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A72"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A72"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A82"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A82"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A73"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A73"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A83"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A83"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A91"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A91"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A101"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A101"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A111"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A111"].Value) +
              _ToDouble(e.Cell.Row.Cells["TAB1_A121"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A121"].Value);
            // The guard is set before the write so that the nested update for TAB1_A6 returns
            // early.
            CurrCellUpdated = "TAB1_A6";
            e.Cell.Value = Math.Round(tempCalc, 2, MidpointRounding.AwayFromZero);
            break;

          case ("TAB1_WMDTYPE_STR"):
            // Choosing one of the four codes РКУ, РК, РКЕ or РКП forces TAB1_KOR on. Any other
            // code leaves TAB1_KOR as it was, rather than clearing it.
            if ((e.Cell.Value != DBNull.Value) && (!string.IsNullOrEmpty(e.Cell.Value.ToString())) && ((e.Cell.Value.ToString().Equals("РКУ")) || (e.Cell.Value.ToString().Equals("РК"))
              || (e.Cell.Value.ToString().Equals("РКЕ")) || (e.Cell.Value.ToString().Equals("РКП"))))
              e.Cell.Row.Cells["TAB1_KOR"].Value = true;
            break;

          case ("TAB1_KOR"):
            // The check runs only when the flag is on and the document type is ПНЕ. It only shows
            // a warning and does not revert the flag.
            if ((e.Cell.Row.Cells["TAB1_KOR"].Value != DBNull.Value) && (Convert.ToBoolean(e.Cell.Row.Cells["TAB1_KOR"].Value))
              && (e.Cell.Row.Cells["TAB1_WMDTYPE_STR"].Value != DBNull.Value) && (!string.IsNullOrEmpty(e.Cell.Row.Cells["TAB1_WMDTYPE_STR"].Value.ToString()))
              && (e.Cell.Row.Cells["TAB1_WMDTYPE_STR"].Value.ToString().Equals("ПНЕ")))
              MsgBox.Show("Увага! Перевірте коректність вибору виду документа. Відмітка \"Коригування\" встановлюється для виду документа РКЕ", MessageBoxIcon.Warning);
            break;

          case ("TAB1_A31"):
            // A change in TAB1_A31 switches the multiplier for all four A7/A9/A11/A13 pairs at
            // once. Pairs whose base cell is empty are skipped, so their derived cell keeps its
            // old value.
            if ((e.Cell.Row.Cells["TAB1_A7"].Value != null) && (e.Cell.Row.Cells["TAB1_A7"].Value != DBNull.Value))
              e.Cell.Row.Cells["TAB1_A8"].Value = Math.Round(Convert.ToDouble(e.Cell.Row.Cells["TAB1_A7"].Value) * (e.Cell.Value == null || e.Cell.Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            if ((e.Cell.Row.Cells["TAB1_A9"].Value != null) && (e.Cell.Row.Cells["TAB1_A9"].Value != DBNull.Value))
              e.Cell.Row.Cells["TAB1_A10"].Value = Math.Round(Convert.ToDouble(e.Cell.Row.Cells["TAB1_A9"].Value) * (e.Cell.Value == null || e.Cell.Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            if ((e.Cell.Row.Cells["TAB1_A11"].Value != null) && (e.Cell.Row.Cells["TAB1_A11"].Value != DBNull.Value))
              e.Cell.Row.Cells["TAB1_A12"].Value = Math.Round(Convert.ToDouble(e.Cell.Row.Cells["TAB1_A11"].Value) * (e.Cell.Value == null || e.Cell.Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            if ((e.Cell.Row.Cells["TAB1_A13"].Value != null) && (e.Cell.Row.Cells["TAB1_A13"].Value != DBNull.Value))
              e.Cell.Row.Cells["TAB1_A14"].Value = Math.Round(Convert.ToDouble(e.Cell.Row.Cells["TAB1_A13"].Value) * (e.Cell.Value == null || e.Cell.Value == DBNull.Value ? 0.2 : 0.07), 2, MidpointRounding.AwayFromZero);
            break;
        }

        // Пересчитываем ВСЕГО с учетом всех возможных НДС 
        double tempAllCalc = _ToDouble(e.Cell.Row.Cells["TAB1_A7"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A7"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A8"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A8"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A9"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A9"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A10"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A10"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A11"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A11"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A12"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A12"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A13"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A13"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A14"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A14"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A71"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A71"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A81"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A81"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A72"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A72"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A82"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A82"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A73"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A73"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A83"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A83"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A91"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A91"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A101"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A101"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A111"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A111"].Value) +
         _ToDouble(e.Cell.Row.Cells["TAB1_A121"].Value == DBNull.Value ? 0 : e.Cell.Row.Cells["TAB1_A121"].Value);
        // The total is rewritten after every handled column, including columns that were only
        // cleaned. The guard again keeps the write to TAB1_A6 from recalculating.
        CurrCellUpdated = "TAB1_A6";

        e.Cell.Row.Cells["TAB1_A6"].Value = Math.Round(tempAllCalc, 2, MidpointRounding.AwayFromZero);

      }
      catch
      {

        // Any exception during conversion or recalculation ends the handler silently. Cells
        // already written stay written, and the total may not be updated.
        return;
      }
      finally
      {
        // The guard is always cleared so that the next user edit of TAB1_A6 is handled again.
        CurrCellUpdated = string.Empty;
      }
    }
    /// <summary>
    /// The order matters. Leaving edit mode commits the value still in the cell editor, and
    /// UpdateData pushes grid rows into the data source. Only after that do EndEdit calls on the
    /// two binding sources finalise the pending rows.
    /// </summary>
    private void SaveEvent()
    {
      if (_SaveView)
        SaveView();
      uGrid.PerformAction(UltraGridAction.ExitEditMode);
      uGrid.UpdateData();
      Main_bindingSource.EndEdit();
      Tab1_bindingSource.EndEdit();
    }
    private void SaveView()
    {
      gridController.SaveView(false, false, true);
    }
    void UpdateRstTypeCombos()
    {
      // The special panel is shown only for the rt2D and rt2G types.
      Panel_Spec.Visible = (FDocNaklRst.RstType == NaklGalsaRixType.rt2D) || (FDocNaklRst.RstType == NaklGalsaRixType.rt2G);
      if (tsTypeRst != null && tsTypeRst.ComboBox != null)
      {
        // The handler is detached while the text is set from the document, so this sync does not
        // call ChangeRstType.
        tsTypeRst.SelectedIndexChanged -= new EventHandler(tsTypeRst_SelectedIndexChanged);
        tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)FDocNaklRst.RstType);
        tsTypeRst.SelectedIndexChanged += new EventHandler(tsTypeRst_SelectedIndexChanged);
      }
      // The status text is sent only when something has subscribed to NaklStatusEvent.
      if (FDocNaklRst.NaklStatusEvent != null)
        FDocNaklRst.NaklStatusEvent("Статус: " + FDocNaklRst.GetStatusName(FDocNaklRst.DocumentStatus));
    }
    void UpdatePerCombos()
    {
      // The top panel is visible only while the numeric value of RstType is below 9.
      Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9 ? true : false;
      tsComboPeriod.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);
      tsComboYear.SelectedIndexChanged -= new EventHandler(tsComboYear_SelectedIndexChanged);
      List<PeriodInfo> SfDatesPer = RepsIntf.GetPeriodList(PerCombos.IsAll);
      int PerMonth = FDocNaklRst.PerDate.Month;
      int PerYear = FDocNaklRst.PerDate.Year;
      // Each period whose month and PerType match sets the combo text, so if several match, the
      // last one wins. If none match, the previous text stays.
      foreach (PeriodInfo period in SfDatesPer)
        if ((period.PerMonth == PerMonth) && (period.PerType == FDocNaklRst.PerType)) tsComboPeriod.Text = period.ToString();
      tsComboYear.Text = PerYear.ToString();
      tsComboPeriod.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);
      tsComboYear.SelectedIndexChanged += new EventHandler(tsComboYear_SelectedIndexChanged);
      SetGridCaptions(uGrid);

      if (FDocNaklRst.NaklStatusEvent != null)
        FDocNaklRst.NaklStatusEvent("Статус: " + FDocNaklRst.GetStatusName(FDocNaklRst.DocumentStatus));
    }
    private void UpdateState()
    {
      // This assumes the combo items appear in the same order as the numeric values of the State
      // enum.
      tsState.SelectedIndex = (int)FDocNaklRst.State;
    }
    private void UpdatePageCombos()
    {
      InitPageCombo();
    }

    /// <summary>
    /// Both period and year are read back from PerCombos here, since either combo can change the
    /// period. Captions, footer, period label and panel visibility then refresh. The year handler
    /// below does the same.
    /// </summary>
    private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
      FDocNaklRst.PerType = PerCombos.PerType;
      FDocNaklRst.PerDate = PerCombos.PerDate;
      SetGridCaptions(uGrid);
      UpdateGridFooter(uGrid);
      RefreshLblPeriod();
      Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9 ? true : false;
    }

    private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
    {
      FDocNaklRst.PerType = PerCombos.PerType;
      FDocNaklRst.PerDate = PerCombos.PerDate;
      SetGridCaptions(uGrid);
      UpdateGridFooter(uGrid);
      RefreshLblPeriod();
      Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9 ? true : false;
    }

    void tsTypeRst_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangeRstType();
    }

    internal void ChangeRstType(NaklGalsaRixType? rstType = null)
    {
      // While the document is re-initialising the type combo, selection changes are ignored.
      if (FDocNaklRst.ReInitRstCombo)
        return;
      if (rstType == null)
      {
        // With no argument, the type comes from the main window's selected combo item. That item's
        // DataValue is expected to be a NaklRstTypeItem.
        var tstRstType = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName("tsTypeRst");
        if (tstRstType != null && tstRstType.SelectedItem != null)
          rstType = (tstRstType.SelectedItem.DataValue as NaklRstTypeItem).ID;
      }
      if (rstType!=null && rstType.HasValue == true)
      {
        // The stored type is not necessarily the one chosen. GetLastRstType maps it using the
        // period date and the firm flag, and the combo text is then reset to whatever type was
        // actually stored.
        FDocNaklRst.RstType = NaklFunction.GetLastRstType(rstType.Value, FDocNaklRst.PerDate, Client.Globals.IsCurrFirmJur)
          .RstType;
        tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)FDocNaklRst.RstType);
      }

      // Panel and footer are refreshed even when no type was resolved, so they always reflect the
      // current RstType.
      Panel_Spec.Visible = (FDocNaklRst.RstType == NaklGalsaRixType.rt2D) || (FDocNaklRst.RstType == NaklGalsaRixType.rt2G);
      UpdateGridFooter(uGrid);
    }


    private void uGrid_AfterSortChange(object sender, BandEventArgs e)
    {
      if (e.Band.SortedColumns.Count != 0)
      {

        // This detects a third click on the same column. CurSortIndicator remembers descending
        // from the previous click, and the grid now reports ascending. For example, clicking
        // column X goes ascending, then descending, then this branch runs.
        if (curSortedColumn != null &&
            curSortedColumn.Key == e.Band.SortedColumns[e.Band.SortedColumns.Count - 1].Key &&
            e.Band.SortedColumns[e.Band.SortedColumns.Count - 1].SortIndicator == SortIndicator.Ascending
            && curSortIndicator == SortIndicator.Descending)
        {
          // The handler is detached while the sort list is cleared and HNP is added, so those
          // changes are not treated as user sorting.
          this.uGrid.AfterSortChange -= uGrid_AfterSortChange;
          e.Band.SortedColumns.Clear();
          if (e.Band.Columns.IndexOf("HNP") >= 0)
            e.Band.SortedColumns.Insert(0, e.Band.Columns["HNP"], false);
          this.uGrid.AfterSortChange += uGrid_AfterSortChange;
          // RECNO is inserted at index 0 after HNP, so the default order is RECNO first, then HNP
          // if that column exists. The memory is then reset, and this path returns without calling
          // RefreshDS.
          e.Band.SortedColumns.Insert(0, e.Band.Columns["RECNO"], false);
          curSortedColumn = null;
          curSortIndicator = SortIndicator.None;
          return;
        }
        else
        {
          // The last sorted column and its direction are remembered so the next click can detect
          // the third-click case above.
          curSortedColumn = e.Band.SortedColumns[e.Band.SortedColumns.Count - 1];
          curSortIndicator = e.Band.SortedColumns[e.Band.SortedColumns.Count - 1].SortIndicator;
        }
      }
      FDocNaklRst.RefreshDS();
    }

    private void uGrid_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      if (e.Row.Cells.Exists("TAB1_KM"))
      {
        // An empty TAB1_KM becomes 0 whenever a row is initialised.
        var CurCell = e.Row.Cells["TAB1_KM"].Value;
        if (CurCell == null || CurCell == DBNull.Value)
          e.Row.Cells["TAB1_KM"].Value = 0;
      }
      if (e.Row.Cells.Exists("NAKLTYPE"))
      {
        var CurCell = e.Row.Cells["NAKLTYPE"].Value;
        System.Drawing.Image Item = null;
        var BoolAccept = false;
        if (e.Row.Cells.Exists("TAB1_ZAGSTT"))
        {
          if (e.Row.Cells["TAB1_ZAGSTT"].Value != DBNull.Value)
          {
            // A row counts as accepted only when TAB1_ZAGSTT equals 3.
            if (Convert.ToInt32(e.Row.Cells["TAB1_ZAGSTT"].Value) == 3)
              BoolAccept = true;
          }
        }

        // NAKLTYPE 1 selects image 0 and 2 selects image 1, taken from the accepted set or the
        // normal set. Any other value, or DBNull, leaves Item null. Assigning null clears a
        // background image left by an earlier initialisation of the row.
        if (CurCell != DBNull.Value)
          switch (Convert.ToInt32(CurCell))
          {
            case 1:
              if (BoolAccept)
                Item = NAKL_ACCEPT_IMG[0];
              else
                Item = NAKL_IMG[0];
              break;
            case 2:
              if (BoolAccept)
                Item = NAKL_ACCEPT_IMG[1];
              else
                Item = NAKL_IMG[1];
              break;
          }
        e.Row.Cells["NAKLTYPE"].Appearance.ImageBackground = Item;
      }
    }

    private void uGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      // Only data cells open the record editor, so double-clicking headers or other non-data cells
      // does nothing.
      if (e.Cell.IsDataCell)
      {
        edit_rec_Execute(null);
      }
    }
  }
}
