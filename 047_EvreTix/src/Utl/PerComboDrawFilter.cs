/// Инфрагистиксовский класс. Данный класс позволяет более гибко рисовать выбор 
/// в комбобоксах периодов. С помощью него можно задать свои цвета, фонт и т. д.


using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitInterface;


namespace EvreTix.Utl {
    class PerComboDrawFilter {
        private List<PeriodInfo> _PerList;
        /// <summary>
        /// PerList loads the period list on first use through
        /// ObjHelper.GetReps.GetPeriodList(false). It fetches the list again whenever the cached
        /// list is null or empty, so an empty result is re-requested on every access.
        /// </summary>
        private List<PeriodInfo> PerList { get { if (_PerList == null || _PerList.Count == 0) _PerList = ObjHelper.GetReps.GetPeriodList(false); return _PerList; } }
        /// <summary>
        /// Draws the background and then looks for the first period whose PerDesc equals the item's
        /// display text with leading spaces trimmed. A match is drawn in bold: Year in blue,
        /// HalfYear and Quarter in navy, Month and None in black. Any other type is drawn in the
        /// control's own font, trimmed at both ends with one leading space added. With no match,
        /// only the background is painted, because default drawing is still switched off.
        /// </summary>
        public void DrawValueListItem_Per(object sender, DrawValueListItemEventArgs e) {
            DrawItemEventArgs drawArgs = e.DrawItemEventArgs;

            drawArgs.DrawBackground();
            Rectangle bounds = drawArgs.Bounds;
            // Prepare a bounds for the image
            bounds.Width = 16;

            // The text area is shifted 16 px right and made 32 px narrower. For example, bounds at
            // X=0 with width 200 give text from X=16 to X=184, leaving 16 px free on each side.
            RectangleF textBounds = drawArgs.Bounds;
            textBounds.X += 16;
            textBounds.Width -= 32;

            foreach (PeriodInfo pi in this.PerList) {
                if (pi.PerDesc == e.ValueListItem.DisplayText.TrimStart()) {
                    switch (pi.PerType) {
                        case EPeriodType.Year:
                            // A bold font is created for every item drawn, so each one is disposed
                            // right after DrawString.
                            Font f5 = new Font(drawArgs.Font, FontStyle.Bold);
                            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, f5, Brushes.Blue, textBounds);
                            f5.Dispose();
                            break;
                        case EPeriodType.HalfYear:
                            Font f4 = new Font(drawArgs.Font, FontStyle.Bold);
                            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, f4, Brushes.Navy, textBounds);
                            f4.Dispose();
                            break;
                        case EPeriodType.Quarter:
                            Font f3 = new Font(drawArgs.Font, FontStyle.Bold);
                            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, f3, Brushes.Navy, textBounds);
                            f3.Dispose();
                            break;
                        case EPeriodType.Month:
                            Font f2 = new Font(drawArgs.Font, FontStyle.Bold);
                            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, f2, Brushes.Black, textBounds);
                            f2.Dispose();
                            break;
                        case EPeriodType.None:
                            Font f1 = new Font(drawArgs.Font, FontStyle.Bold);
                            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, f1, Brushes.Black, textBounds);
                            f1.Dispose();
                            break;
                        default:
                            e.DrawItemEventArgs.Graphics.DrawString(" " + e.ValueListItem.DisplayText.Trim(), e.DrawItemEventArgs.Font, Brushes.Black, textBounds);
                            break;
                    }
                    // Leaving the loop after the first match means that, when several periods
                    // share a description, the first one's type sets the style.
                    break;
                }
            }

            // Turning off default drawing keeps the control from painting its own text over the
            // custom rendering, both for matched and unmatched items.
            e.DoDefaultDrawing = false;
        }
 
        /// <summary>
        /// Used for year lists: draws the display text unchanged, in black and in the control's
        /// font, inside the same inset rectangle, with no period lookup.
        /// </summary>
        public void DrawValueListItem_Year(object sender, DrawValueListItemEventArgs e) {
            DrawItemEventArgs drawArgs = e.DrawItemEventArgs;
            
            drawArgs.DrawBackground();
            Rectangle bounds = drawArgs.Bounds;
            // Prepare a bounds for the image
            bounds.Width = 16;

            RectangleF textBounds = drawArgs.Bounds;
            textBounds.X += 16;
            textBounds.Width -= 32;

            e.DrawItemEventArgs.Graphics.DrawString(e.ValueListItem.DisplayText, e.DrawItemEventArgs.Font, Brushes.Black, textBounds);
            e.DoDefaultDrawing = false;
        }
    }
}
