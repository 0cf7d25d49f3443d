using Infragistics.Win.UltraWinToolbars;

namespace ZvitClientInterface
{
    public partial class Utils
    {
        private readonly UltraToolbarsManager _Manager;
        private readonly string _FilterOnKey;
        private readonly string _FilterOffKey;

        /// <summary>
        /// Helpers of a view whose toolbar has buttons to turn the filter on and off (keys may be
        /// null when the toolbar has no such button).
        /// </summary>
        public Utils(UltraToolbarsManager manager, string filterOnKey = null, string filterOffKey = null)
        {
            _Manager = manager;
            _FilterOnKey = filterOnKey;
            _FilterOffKey = filterOffKey;
        }

        /// <summary>
        /// Enables the buttons that turn the filter on and off.
        /// </summary>
        public void SwitchPanelFilterButtons(bool filterOnEnabled, bool filterOffEnabled)
        {
            EnableTool(_FilterOnKey, filterOnEnabled);
            EnableTool(_FilterOffKey, filterOffEnabled);
        }

        private void EnableTool(string key, bool enabled)
        {
            if (_Manager != null && !string.IsNullOrEmpty(key) && _Manager.Tools.Exists(key))
                _Manager.Tools[key].SharedProps.Enabled = enabled;
        }
    }
}
