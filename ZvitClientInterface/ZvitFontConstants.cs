namespace ZvitClientInterface
{
    /// <summary>
    /// The font of the client's windows.
    /// </summary>
    public static class ZvitFontConstants
    {
        public const string FontName = "Segoe UI";

        public const float FontSize = 9f;
    }
}
