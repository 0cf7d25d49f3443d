using System.Drawing;

using ZvitInterface.Doc;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace EvreTix.Doc
{
  /// <summary>
  /// Draws a document's properties list: each row is its caption, then the value and the comment of its
  /// PropItemInfo (the item's Tag), in columns as wide as the widest caption and value that the list measured
  /// into its own Tag (PropMaxItemInfo) when it was filled. The rows lie on the given back color (the tab's
  /// body color), or on the window color.
  /// </summary>
  public class DocPropsDrawFilter : IUIElementDrawFilter
  {
    private readonly Color _BackColor;

    public DocPropsDrawFilter() : this(SystemColors.Window)
    {
    }

    public DocPropsDrawFilter(Color backColor)
    {
      _BackColor = backColor;
    }

    public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      UltraListViewItem item = drawParams.Element.SelectableItem as UltraListViewItem;
      if (item == null)
        return false;
      switch (drawPhase)
      {
        case DrawPhase.BeforeDrawBackColor:
          drawParams.AppearanceData.BackColor = _BackColor;
          return false;
        case DrawPhase.AfterDrawElement:
          {
            PropItemInfo info = item.Tag as PropItemInfo;
            if (info == null)
              return false;
            Rectangle rect = drawParams.Element.Rect;
            // The caption column is as wide as the widest caption the list measured; an unmeasured list
            // takes this caption's own width.
            PropMaxItemInfo maxInfo = item.Control == null ? null : item.Control.Tag as PropMaxItemInfo;
            int captionWidth = maxInfo != null && maxInfo.MaxCaptionLength > 0
              ? (int)maxInfo.MaxCaptionLength
              : (int)drawParams.Graphics.MeasureString(item.Text, drawParams.Font).Width;
            drawParams.DrawBackColor(rect);
            drawParams.DrawString(rect, item.Text, false, false);
            Rectangle valueRect = new Rectangle(rect.X + captionWidth, rect.Y, rect.Width - captionWidth, rect.Height);
            drawParams.DrawString(valueRect, info.Value ?? string.Empty, false, false);
            if (!string.IsNullOrEmpty(info.Comment))
            {
              int valueWidth = maxInfo != null && maxInfo.MaxValLength > 0
                ? maxInfo.MaxValLength
                : (int)drawParams.Graphics.MeasureString(info.Value ?? string.Empty, drawParams.Font).Width;
              Rectangle commentRect = new Rectangle(valueRect.X + valueWidth, rect.Y, valueRect.Width - valueWidth, rect.Height);
              drawParams.DrawString(commentRect, info.Comment, false, false);
            }
            // The row is drawn here whole: caption, value and comment.
            return true;
          }
      }
      return false;
    }

    public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
    {
      // Only the elements of the list's items are filtered; all others draw as normal.
      if (drawParams.Element.GetContext(typeof(UltraListViewItem)) != null)
        return DrawPhase.BeforeDrawBackColor | DrawPhase.AfterDrawElement;
      return DrawPhase.None;
    }
  }
}
