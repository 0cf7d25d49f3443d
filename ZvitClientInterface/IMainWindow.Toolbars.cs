using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitClientInterface
{
    /// <summary>
    /// The tools of the main window's menus and toolbars, found by key, and its zoom.
    /// </summary>
    public partial interface IMainWindow
    {
        /// <summary>The zoom control of the toolbar.</summary>
        UltraTrackBar ZoomControl { get; set; }

        void SetZoomCtrl(UltraTrackBar zoom);

        /// <summary>The tool of that key in the menus and toolbars; null when there is none.</summary>
        ToolBase GetMenuItemByName(string key);

        ButtonTool GetButtonToolByName(string key);

        StateButtonTool GetStateButtonToolByName(string key);

        ComboBoxTool GetComboBoxToolByName(string key);

        PopupMenuTool GetPopupMenuToolByName(string key);

        LabelTool GetLabelToolByName(string key);

        ControlContainerTool GetControlContainerToolByName(string key);

        PopupControlContainerTool GetPopupControlContainerToolByName(string key);

        /// <summary>Takes over the look of the tools from the manager of a subsystem's toolbar.</summary>
        void SetToolsPropsByManager(UltraToolbarsManager manager);
    }
}
