namespace EvreTix.RTFDoc.RTFView
{
    using ZvitClientInterface;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// Helper class for menus and toolbar buttons on RTFViewForm
    /// </summary>
    public static class RTFDocMenus
    {
        /// <summary>
        /// Enables Toolbar Buttons and menu items
        /// </summary>
        /// <param name="menuItems"></param>
        public static void EnableMenu(params string[] menuItems)
        {
            UpdateMenuStatusEnabled(true, menuItems);
        }

        /// <summary>
        /// Disables Toolbar Buttons and menu items
        /// </summary>
        /// <param name="menuItems"></param>
        public static void DisableMenu(params string[] menuItems)
        {
            UpdateMenuStatusEnabled(false, menuItems);
        }

        /// <summary>
        /// Hides Toolbar Buttons and menu items
        /// </summary>
        /// <param name="menuItems"></param>
        public static void HideMenu(params string[] menuItems)
        {
            UpdateMenuStatusVisible(false, menuItems);
        }

        /// <summary>
        /// Shows Toolbar Buttons and menu items
        /// </summary>
        /// <param name="menuItems"></param>
        public static void ShowMenu(params string[] menuItems)
        {
            UpdateMenuStatusVisible(true, menuItems);
        }

        #region UpdateMenuStatusVisible, UpdateMenuStatusEnabled functions
        /// <summary>
        /// Each name is looked up first as a menu item and then as a button tool. Names matching
        /// neither are skipped without error. A null array throws in the foreach.
        /// </summary>
        public static void UpdateMenuStatusVisible(bool state, params string[] items)
        {
            foreach (string item in items)
            {
                // If a menu item and a button tool share a name, only the menu item is changed.
                ToolBase menuButton = Client.Globals.MainWindow.GetMenuItemByName(item) ?? Client.Globals.MainWindow.GetButtonToolByName(item);

                if ((menuButton != null))
                {
                    // we change visibility only if needed
                    if (menuButton.SharedProps.Visible != state)
                    {
                        menuButton.SharedProps.Visible = state;
                    }
                }
            }
        }

        /// <summary>
        /// Updates menu status in requested state
        /// </summary>
        /// <param name="state">State to set</param>
        /// <param name="items">Menu items which need to be updated</param>
        public static void UpdateMenuStatusEnabled(bool state, params string[] items)
        {
            // Uses the same lookup order as UpdateMenuStatusVisible: menu item first, then button
            // tool. Unknown names are ignored.
            foreach (string item in items)
            {
                // When a name matches both a menu item and a button tool, only the menu item's
                // Enabled state changes.
                ToolBase menuButton = Client.Globals.MainWindow.GetMenuItemByName(item) ?? Client.Globals.MainWindow.GetButtonToolByName(item);

                if ((menuButton != null))
                {
                    // we change status only if needed
                    if (menuButton.SharedProps.Enabled != state)
                    {
                        menuButton.SharedProps.Enabled = state;
                    }
                }
            }
        }
        #endregion
    }
}
