/*
 * An Infragistics creation filter that adjusts explorer bar elements before their children are
 * built. It removes the navigation overflow quick-customize button from its parent's elements.
 * When a positive header height is set, it forces each group header to that height, can recolour
 * the header's context control, and shifts the header's sibling elements by the change.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Utl;

public partial class ExplorerBarCrtFltr : IUIElementCreationFilter
{


    public const int exrbarSingleGroup = 1;


    public ExplorerBarCrtFltr (int style)
    {
        _Style = style;
    }
    public ExplorerBarCrtFltr (int style, Color color, int groupHeaderHeight) : this(style)
    {
        _Color = color;
        _GroupHeaderHeight = groupHeaderHeight;
    }


    #region IUIElementCreationFilter Members
    public bool BeforeCreateChildElements (UIElement parent)
    {
        if (parent is NavigationOverflowQuickCustomizeButtonUIElement && parent.Parent != null)
        {
            parent.Parent.ChildElements.Remove(parent);
        }
        else if (parent is UltraExplorerBarGroupHeaderUIElement && _GroupHeaderHeight > 0)
        {
            // Headers that already have the target height are skipped, so later passes do not
            // shift the siblings again.
            if (parent.Rect.Height != _GroupHeaderHeight)
            {
                var obj = parent.GetContext() as Control;
                if (_Color != Color.Empty && obj != null)
                    obj.BackColor = _Color;
                var explorerBarUIElement = parent.Parent;
                if (explorerBarUIElement != null)
                {
                    // Example: a target of 30 and a current height of 22 give a diff of 8, and
                    // every sibling, whether above or below the header, moves down 8. A taller
                    // header gives a negative diff and moves the siblings up.
                    diff = _GroupHeaderHeight - parent.Rect.Height;
                    foreach (UIElement childElement in explorerBarUIElement.ChildElements)
                    {
                        if (childElement != parent)
                            childElement.Rect = new Rectangle(childElement.Rect.X, childElement.Rect.Y + diff, childElement.Rect.Width, childElement.Rect.Height);
                    }
                }
                parent.Rect = new Rectangle(parent.Rect.X, parent.Rect.Y, parent.Rect.Width, _GroupHeaderHeight);
            }
        }
        // Returning false lets the control go on and create its default child elements.
        return false;
    }

    /// <summary>
    /// Everything is adjusted before the children are created; nothing is left for afterwards.
    /// </summary>
    public void AfterCreateChildElements (UIElement parent)
    {
    }

    #endregion

    #region Private routines

    private int _GroupHeaderHeight;
    private Color _Color = Color.Empty;
    private int diff;
    private readonly int _Style;

    #endregion



}
