using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Common.UI
{
    /// <summary>
    /// The look the application gives its controls beyond their defaults.
    /// </summary>
    public static class CustomControls
    {
        /// <summary>
        /// Gives buttons the look of a second-rank action (Cancel, No, "more settings"): a white
        /// face with a plain border, beside the filled face of the form's main button.
        /// </summary>
        public static void SetButtonsStyle(params SimpleButton[] buttons)
        {
            if (buttons == null)
                return;
            foreach (SimpleButton button in buttons)
            {
                if (button == null)
                    continue;
                button.ButtonStyle = BorderStyles.Simple;
                button.Appearance.BackColor = Color.White;
                button.Appearance.Options.UseBackColor = true;
            }
        }
    }
}
