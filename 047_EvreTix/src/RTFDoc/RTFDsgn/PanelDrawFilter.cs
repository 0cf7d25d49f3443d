using Infragistics.Win;
using System.Drawing;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public class PanelDrawFilter : IUIElementDrawFilter
  {
    #region IUIElementDrawFilter Members
    /// <summary>
    /// Визначає наявність 3D рамки для панелі.
    /// </summary>
    public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      if (drawPhase == DrawPhase.AfterDrawElement)
      {
        Rectangle borderRect = drawParams.ControlElement.Rect;
        // The rectangle is shrunk by one so the lines at Right and Bottom stay inside the element.
        // A height of 20 puts the bottom line at y=19.
        borderRect.Width--;
        borderRect.Height--;
        // Only the bottom and left edges are drawn; the top and right keep whatever was already
        // painted.
        drawParams.Graphics.DrawLine(SystemPens.ControlDarkDark, borderRect.Left, borderRect.Bottom, borderRect.Left + borderRect.Width, borderRect.Bottom);
        drawParams.Graphics.DrawLine(SystemPens.ControlDarkDark, borderRect.Left, borderRect.Top, borderRect.Left, borderRect.Bottom);

        return true; // The BorderElementDrawFilter in UltraEditor already drew a standard border. So we don't want to use the default border styling.
      }

      return false;
    }

    public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
    {
      return DrawPhase.AfterDrawElement;
    }
    #endregion
  }
}
