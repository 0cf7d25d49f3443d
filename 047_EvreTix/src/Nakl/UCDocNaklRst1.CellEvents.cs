/*
 * Normalizes three flag columns after editing, pre-fills empty date cells when their drop-down
 * opens, and detaches the control from its FDocNaklRst object on disposal. After an edit, the
 * handler stores a fixed text per column for any non-empty value in TAB1_LIT1, TAB1_LIT2 or
 * TAB1_LIT3, and an empty string otherwise. The drop-down handler acts only when FDocNaklRst is
 * writable, unblocked and monthly, and the row's NAKLCODE is DBNull. Dispose removes the handlers
 * attached to FDocNaklRst before dropping the reference.
 */
using System;
using System.Windows.Forms;
using EvreTix;
using EvreTix.Doc;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using ZvitShared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, IDocNaklRstTab
    {
        /// <summary>
        /// Событие выхода из режима редактирования
        /// </summary>
        private void uGrid_AfterExitEditMode(object sender, EventArgs e)
        {
            // Each branch first requires a data row, so edits in non-data rows keep whatever was
            // typed.
            if (uGrid.ActiveCell.Row.IsDataRow && uGrid.ActiveCell.Column.Key=="TAB1_LIT1")
            {
                // Null, DBNull and values whose text is empty count as cleared; any other value,
                // such as "x" or "0", becomes "Р".
                if (uGrid.ActiveCell.Value != null && uGrid.ActiveCell.Value != DBNull.Value && !string.IsNullOrEmpty(uGrid.ActiveCell.Value.ToString()))
                {
                    uGrid.ActiveCell.Value = "Р";
                }
                else
                {
                    // A cleared cell is stored as an empty string, so the column holds only its
                    // fixed text or empty.
                    uGrid.ActiveCell.Value = string.Empty;
                }
            }
            else if (uGrid.ActiveCell.Row.IsDataRow && uGrid.ActiveCell.Column.Key == "TAB1_LIT2")
            {
                // Same rule as TAB1_LIT1, with "У" as the filled value.
                if (uGrid.ActiveCell.Value != null && uGrid.ActiveCell.Value != DBNull.Value && !string.IsNullOrEmpty(uGrid.ActiveCell.Value.ToString()))
                {
                    uGrid.ActiveCell.Value = "У";
                }
                else
                {
                    uGrid.ActiveCell.Value = string.Empty;
                }
            }
            else if (uGrid.ActiveCell.Row.IsDataRow && uGrid.ActiveCell.Column.Key == "TAB1_LIT3")
            {
                // Same rule again, with "КО" as the filled value.
                if (uGrid.ActiveCell.Value != null && uGrid.ActiveCell.Value != DBNull.Value && !string.IsNullOrEmpty(uGrid.ActiveCell.Value.ToString()))
                {
                    uGrid.ActiveCell.Value = "КО";
                }
                else
                {
                    uGrid.ActiveCell.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Событие перед активацией ячейки
        /// </summary>
        private void uGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
        }

        /// <summary>
        /// Событие перед активацией списка
        /// </summary>
        private void uGrid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            // Example: in a writable, unblocked monthly document, a row with NAKLCODE set to
            // DBNull and an empty TAB1_DTVP cell gets PerDate as soon as that cell's list is
            // opened.
            if (!FDocNaklRst.IsReadonly && !FDocNaklRst.IsBlocked && e.Cell.Row.Cells["NAKLCODE"].Value == DBNull.Value && FDocNaklRst.PerType == EPeriodType.Month)
            {
                if (e.Cell.Column.Key == "TAB1_A2" || e.Cell.Column.Key == "TAB1_D1_DKOR" || e.Cell.Column.Key == "TAB1_DTVP")
                {
                    // A cell that already holds a value is never overwritten.
                    if (e.Cell.Value == null || e.Cell.Value == DBNull.Value)
                    {
                        e.Cell.Value = FDocNaklRst.PerDate;
                    }
                }
            }
        }

        /// <summary>
        /// Освобождение занятых ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check and the later assignment of null make a second Dispose call skip the
            // unsubscription.
            if (FDocNaklRst != null)
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method, so it matches the instance added at subscription.
                FDocNaklRst.NaklRstEvent -= new DocNaklRstEventHandler(UpdatePerCombos);
                FDocNaklRst.NaklRstSaveEvent -= new DocNaklRstSaveEventHandler(SaveEvent);
                FDocNaklRst.RefreshFillParamEvent -= new FillRefreshParamEventHandler(FDocNaklRst_RefreshFillParamEvent);
                FDocNaklRst.NaklRstPageEvent -= new DocNaklRstEventHandler(UpdatePageCombos);
                FDocNaklRst.NaklStateEvent -= new DocNaklStateEventHandler(UpdateState);
                FDocNaklRst.NaklRstRebuildSumFooterEvent -= new DocNaklRstEventHandler(RebuildSumFooter);
                FDocNaklRst.NaklRstReadOnlyEvent -= new DocNaklRstReadOnlyEventHandler(SetReadOnly);
                FDocNaklRst.ExplicitRstTypeRefreshEvent -= new ExplicitRstTypeRefreshEventHandler(ExplicitRstTypeRefresh);
                FDocNaklRst.NaklHKVEvent -= new DocNaklHKVEventHandler(DocNaklHKVHandler);
                FDocNaklRst = null;
            }
            PerCombos.Dispose();
            if (disposing && (components != null))
            {
                // The CheckedChanged handler is removed only on the disposing path, before the
                // components container is disposed.
                var mee = ts.Control as UltraCheckEditor; if (mee != null) { mee.CheckedChanged -= this.ch_CheckedChanged; }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
