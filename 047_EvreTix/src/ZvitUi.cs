/*
 * Provides static helpers for Infragistics controls. One swaps a text editor's right-side button
 * image between normal and hover by hit-testing the mouse position on every move. The other stacks
 * panel buttons vertically, centered as a group, with 3-pixel gaps.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix
{
    internal class ZvitUi
    {
        public static void InitEditorButtonHover(UltraTextEditor editor, string buttonKey, Image imgNormal, Image imgHover)
        {
            EditorButtonBase btn = editor.ButtonsRight[buttonKey];

            // 기본 이미지 설정
            btn.Appearance.Image = imgNormal;

            // Each call attaches new MouseMove and MouseLeave handlers that capture btn and both
            // images.
            editor.MouseMove += (sender, e) =>
            {
                EditorButton hot = GetHotTrackButton(editor, e.Location);
                if (hot != null && hot.Key == buttonKey)
                {
                    hot.Appearance.Image = imgHover;
                }
                else
                {
                    btn.Appearance.Image = imgNormal;
                }
            };

            editor.MouseLeave += (s, e) =>
            {
                // 마우스가 완전히 컨트롤을 벗어났을 때 기본 이미지로 복귀
                btn.Appearance.Image = imgNormal;
            };
        }

        private static EditorButton GetHotTrackButton(UltraTextEditor editor, Point mousePos)
        {
            // Starts at the deepest UI element under the point and walks up through its parents.
            // It returns the first element whose context is an EditorButton, or null if none is
            // found.
            for (var element = editor.UIElement.ElementFromPoint(mousePos); element != null; element = element.Parent)
            {
                var ctx = element.GetContext(typeof(EditorButton));
                if (ctx != null)
                {
                    return ctx as EditorButton;
                }
            }
            return null;
        }

        public static void UpdateFldToolsLayout(UltraPanel panel, UltraButton[] buttons)
        {
            int totalHeight = 0;

            for (int i = 0; i < buttons.Length; i++)
            {
                totalHeight += buttons[i].Height;
            }
            // The gaps count one fewer than the buttons. For example, three 20-pixel buttons in a
            // 100-pixel panel give 66 total, so Y starts at 17 and the buttons sit at 17, 40 and
            // 63.
            totalHeight += (buttons.Length - 1) * 3;

            // 전체 높이 기반으로 시작 Y 오프셋 계산
            int currentY = (panel.Height - totalHeight) / 2;

            for (int i = 0; i < buttons.Length; i++)
            {
                var button = buttons[i];

                // Only Y changes, so each button keeps its own X position. A negative start Y
                // occurs when the stack is taller than the panel.
                button.Location = new Point(button.Location.X, currentY);

                // 다음 버튼을 위해 Y 좌표 이동
                currentY += button.Height + 3;
            }
        }
    }
}
