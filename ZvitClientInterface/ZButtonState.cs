namespace ZvitClientInterface
{
    /// <summary>A main window's tool by its key, and whether it is enabled and shown (Utils.SetButtonStatesSimultaneously).</summary>
    public class ZButtonState
    {
        public string Key;
        public bool Enabled;
        public bool Visible;

        public ZButtonState(string key, bool enabled, bool visible)
        {
            Key = key;
            Enabled = enabled;
            Visible = visible;
        }
    }
}
