namespace ZvitClientInterface
{
    /// <summary>
    /// The messages the client shows when the licence does not allow an action.
    /// </summary>
    public static class LicenseMessage
    {
        /// <summary>
        /// The action is not covered by the licence of the current organisation.
        /// </summary>
        public static string GetWarnMessage()
        {
            return "Ліцензія не дозволяє виконати цю дію. Зверніться до постачальника програми, щоб придбати або продовжити ліцензію.";
        }

        /// <summary>
        /// The licence does not cover the services of the certification centre.
        /// </summary>
        public static string GetWarnMessageACSK()
        {
            return "Ліцензія не дозволяє користуватися послугами центру сертифікації ключів. Зверніться до постачальника програми.";
        }

        /// <summary>
        /// The message handed back to callers that report it themselves.
        /// </summary>
        public static string GetWarnMessageRet()
        {
            return GetWarnMessage();
        }
    }
}
