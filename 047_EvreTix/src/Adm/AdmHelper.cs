using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;

namespace EvreTix.Adm
{
    /// <summary>
    /// What the administration views share: the administrator role's code, the main window's record
    /// and filter buttons, and the order-free comparison of two lists of codes.
    /// </summary>
    internal static class AdmHelper
    {
        /// <summary>The code of the administrator role, as the data layers store it.</summary>
        public const int CodeRoleAdmin = 1000000001;

        /// <summary>
        /// Shows and enables the add, edit and delete buttons of the main window, or hides them.
        /// </summary>
        public static void SetRecButton(bool enabled)
        {
            SetTools(enabled, "add_rec", "edit_rec", "del_rec");
        }

        /// <summary>
        /// Shows and enables the filter buttons of the main window, or hides them.
        /// </summary>
        public static void SetFilter(bool enabled)
        {
            SetTools(enabled, "filter_on", "filter_off");
        }

        /// <summary>
        /// True when both lists hold the same codes as many times each, in whatever order.
        /// </summary>
        public static bool UnorderedEqual<T>(ICollection<T> first, ICollection<T> second)
        {
            if (first == null || second == null) return first == null && second == null;
            if (first.Count != second.Count) return false;
            var counts = first.GroupBy(x => x).ToDictionary(g => g.Key, g => g.Count());
            foreach (var item in second)
            {
                int count;
                if (!counts.TryGetValue(item, out count) || count == 0) return false;
                counts[item] = count - 1;
            }
            return true;
        }

        private static void SetTools(bool enabled, params string[] keys)
        {
            IMainWindow mainWindow = Client.Globals.MainWindow;
            if (mainWindow == null) return;
            foreach (var key in keys)
            {
                ButtonTool tool = mainWindow.GetButtonToolByName(key);
                if (tool != null)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = enabled;
            }
        }
    }
}
