/*
 * Custom-draws list view rows that carry ProtoItemData. Date rows become bold headers in window
 * colours showing the day as dd.MM.yyyy. Operation rows show time and text in two indented columns
 * and turn red for cancelled, not accepted or rejected statuses. GetPhasesToFilter asks for three
 * phases only on elements inside a list view item, and DrawElement adjusts appearance in the first
 * two phases and draws the text in the last.
 */
using ZvitInterface;
using ZvitInterface.Doc;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace EvreTix.Doc
{
  class DocOperDrawFilter : IUIElementDrawFilter
  {
    private const string TIME_MASK = "00:00";
    private const string ONE_SP = " ";

    public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      UltraListViewItem item = drawParams.Element.SelectableItem as UltraListViewItem;
      if (item == null)
        return false;
      // Every item's Value is cast directly to ProtoItemData, so the cast throws for any other
      // value type.
      ProtoItemData itemData = (ProtoItemData)item.Value;
      switch (drawPhase)
      {
        case DrawPhase.BeforeDrawBackColor:
          {
            // The break leaves the switch, so non-date rows reach the final return false just as
            // date rows do after their colour change.
            if (itemData.Kind != ProtoListItemKind.Date)
              break;
            drawParams.AppearanceData.BackColor = System.Drawing.SystemColors.Window;
          }
          return false;
        case DrawPhase.BeforeDrawForeground:
          {
            if (itemData.Kind == ProtoListItemKind.Date)
            {
              drawParams.AppearanceData.ForeColor = System.Drawing.SystemColors.WindowText;
              drawParams.AppearanceData.FontData.Bold = DefaultableBoolean.True;
            }
            else if (itemData.Kind == ProtoListItemKind.Oper)
            {
              if (itemData.Status == DocSendStt.Canceled || 
                  itemData.Status == DocSendStt.WasNotAccepted ||
                  itemData.Status == DocSendStt.Rejected)
                drawParams.AppearanceData.ForeColor = System.Drawing.Color.Red;
            }
          }
          break;
        case DrawPhase.AfterDrawElement:
          {
            // Row kinds other than Date and Oper draw nothing here, but this phase still returns
            // true for them.
            string str = null;
            if (itemData.Kind == ProtoListItemKind.Date)
            {
              str = itemData.Date.ToString("dd.MM.yyyy");
              drawParams.DrawString(drawParams.Element.Rect, str, false, false);
            }
            else if (itemData.Kind == ProtoListItemKind.Oper)
            {
              System.Drawing.Rectangle rectTemp = drawParams.Element.Rect;
              // Example: a space 4 px wide, "00:00" 30 px wide and a rect at X 10 of width 200 put
              // the time at X 18 of width 192. Then nSpaceWidth becomes 34, so the text starts at
              // X 52 with width 158, three spaces plus the mask width from the left edge.
              int nSpaceWidth = (int) drawParams.Graphics.MeasureString(ONE_SP, drawParams.Font).Width;
              str = itemData.Date.ToString("HH:mm");
              rectTemp.X += 2 * nSpaceWidth;
              rectTemp.Width -= 2 * nSpaceWidth;
              drawParams.DrawString(rectTemp, str, false, false);
              nSpaceWidth += (int)drawParams.Graphics.MeasureString(TIME_MASK, drawParams.Font).Width;
              rectTemp.X += nSpaceWidth;
              rectTemp.Width -= nSpaceWidth;
              drawParams.DrawString(rectTemp, itemData.Text, false, false);
            }

            return true;
          }
      }
      return false;
    }

    public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
    {
      if (drawParams.Element.GetContext(typeof(UltraListViewItem)) != null)
        return DrawPhase.BeforeDrawBackColor | DrawPhase.BeforeDrawForeground | DrawPhase.AfterDrawElement;

      return DrawPhase.None;
    }
  }
}
