using System.Collections.Generic;
using System.Drawing;
using Common.UI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitClientInterface
{
    /// <summary>
    /// The images of the tools of toolbars and of buttons, taken by name from the client's toolbar
    /// image set, and the keys of the main window's tools that the subsystems fill.
    /// </summary>
    public static class MenuUtils
    {
        private const string IMAGE_SET = "ToolBar";
        private const int SMALL_SIZE = 16;
        private const int LARGE_SIZE = 32;

        public const string BTN_EXCISE_SPOILER = "btnExciseSpoiler";
        public const string BTN_REG_LIMIT = "btnRegLimit";
        public const string BTN_ADMREG_INFO = "btnAdmRegInfo";
        public const string BTN_OPEN_EVAL = "btnOpenEval";
        public const string BTN_WEB_CHAT = "btnWebChat";

        /// <summary>
        /// Gives each tool whose key the map names the image of that name; tools it does not name
        /// keep theirs, all of them when there is no map (the designer FormRTFDsgn passes its map unset).
        /// </summary>
        public static void ChangeImagesForToolBar(this UltraToolbarsManager manager, Dictionary<string, string> images, bool largeImages = false)
        {
            if (images == null)
                return;
            foreach (ToolBase tool in manager.Tools)
            {
                string name;
                if (images.TryGetValue(tool.Key, out name))
                    SetToolImage(tool, name, largeImages);
            }
        }

        /// <summary>
        /// Gives each tool the image named as its key (called on the manager too, as UCPropsTab calls it).
        /// </summary>
        public static void ChangeImagesForToolBarOld(this UltraToolbarsManager manager, bool largeImages = false)
        {
            foreach (ToolBase tool in manager.Tools)
                SetToolImage(tool, tool.Key, largeImages);
        }

        /// <summary>
        /// Gives each button whose name the map names the image of that name.
        /// </summary>
        public static void ChangeImagesForButtons(UltraButton[] buttons, Dictionary<string, string> images, bool largeImages = false)
        {
            foreach (UltraButton button in buttons)
            {
                string name;
                Bitmap image;
                if (images.TryGetValue(button.Name, out name) && (image = GetImage(name, largeImages)) != null)
                    button.Appearance.Image = image;
            }
        }

        private static void SetToolImage(ToolBase tool, string name, bool largeImages)
        {
            Bitmap image = GetImage(name, largeImages);
            if (image == null)
                return;
            if (largeImages)
                tool.SharedProps.AppearancesLarge.Appearance.Image = image;
            else
                tool.SharedProps.AppearancesSmall.Appearance.Image = image;
        }

        private static Bitmap GetImage(string name, bool largeImages)
        {
            return ImageHelper.GetBitmapFromSvgOrNull(IMAGE_SET, name, largeImages ? LARGE_SIZE : SMALL_SIZE);
        }
    }
}
