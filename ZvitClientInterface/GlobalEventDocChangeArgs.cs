namespace ZvitClientInterface
{
    /// <summary>
    /// The document an event is about: its form and its card.
    /// </summary>
    public class GlobalEventDocChangeArgs : GlobalEventArgs
    {
        public long FormCode { get; private set; }

        public long CardCode { get; private set; }

        public GlobalEventDocChangeArgs(long formCode, long cardCode)
        {
            FormCode = formCode;
            CardCode = cardCode;
        }
    }
}
