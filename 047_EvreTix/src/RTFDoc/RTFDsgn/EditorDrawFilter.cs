using Infragistics.Win;
using System.Drawing;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public class EditorDrawFilter : IUIElementDrawFilter
  {
    #region IUIElementDrawFilter Members
    /// <summary>
    /// Визначає наявність 3D рамки для EditorWithControl.
    /// </summary>
    public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      if (drawPhase == DrawPhase.AfterDrawElement)
      {
        Rectangle borderRect = drawParams.ControlElement.Rect;
        // DrawRectangle puts the right and bottom edges one pixel past Width and Height, so the
        // box is shrunk first. A 100x20 element gives edges at x=99 and y=19, its last visible
        // pixels.
        borderRect.Width--;
        borderRect.Height--;
        drawParams.Graphics.DrawRectangle(SystemPens.ControlLightLight, borderRect);
        // Dark bottom and right lines drawn over the light rectangle give a raised 3D look, so
        // they must come after it.
        drawParams.Graphics.DrawLine(SystemPens.ControlDarkDark, borderRect.Left, borderRect.Bottom, borderRect.Left + borderRect.Width, borderRect.Bottom);
        drawParams.Graphics.DrawLine(SystemPens.ControlDarkDark, borderRect.Right, borderRect.Top, borderRect.Right, borderRect.Bottom);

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
