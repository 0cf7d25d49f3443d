/*
 * Helpers for Infragistics controls: one swaps a right-side editor button's image while the mouse
 * is over it, the other stacks buttons vertically in the middle of a panel.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace PayGUI;

public class PayUi
{
    /// <summary>
    /// Each call attaches new MouseMove and MouseLeave handlers. On every move the button under the
    /// cursor is looked up; the button with this key gets the hover image, and any other position
    /// restores the normal image.
    /// </summary>
    public static void InitEditorButtonHover(UltraTextEditor editor, string buttonKey, System.Drawing.Image imgNormal, System.Drawing.Image imgHover)
    {
        EditorButtonBase btn = editor.ButtonsRight[buttonKey];
        btn.Appearance.Image = imgNormal;
        editor.MouseMove += (sender, e) =>
        {
            EditorButton hoverButton = GetHotTrackButton(editor, e.Location);
            if (hoverButton != null && hoverButton.Key == buttonKey)
            {
                hoverButton.Appearance.Image = imgHover;
            }
            else
            {
                btn.Appearance.Image = imgNormal;
            }
        };

        editor.MouseLeave += (sender, e) =>
        {
            btn.Appearance.Image = imgNormal;
        };
    }

    /// <summary>
    /// Walks up from the element under the point through its parents and returns the first
    /// EditorButton context it finds, or null.
    /// </summary>
    private static EditorButton GetHotTrackButton(UltraTextEditor editor, System.Drawing.Point mousePos)
    {
        UIElement element = editor.UIElement.ElementFromPoint(mousePos);

        while (element != null)
        {
            EditorButton button = element.GetContext(typeof(EditorButton)) as EditorButton;
            if (button != null)
                return button;
            element = element.Parent;
        }
        return null;
    }

    /// <summary>
    /// Keeps each button's X and places the buttons 3 pixels apart, centred in the panel's height.
    /// Example: a panel 100 high with two 30-high buttons gives 63 in total, tops 18 and 51.
    /// </summary>
    public static void UpdateFldToolsLayout(UltraPanel panel, params UltraButton[] buttons)
    {
        int buttonsHeight = 0;
        for (int i = 0; i < buttons.Length; i++)
        {
            buttonsHeight += buttons[i].Height;
        }

        buttonsHeight += 3 * (buttons.Length - 1);
        int top = (panel.Height - buttonsHeight) / 2;
        for (int j = 0; j < buttons.Length; j++)
        {
            UltraButton ultraButton = buttons[j];
            ultraButton.Location = new System.Drawing.Point(ultraButton.Location.X, top);
            top += ultraButton.Height + 3;
        }
    }
}
