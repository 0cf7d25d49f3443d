namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The progress window a sending of primary documents reports its stage to (preparing, signing ...); it may
    /// be called from the sending thread.
    /// </summary>
    public interface ISwitchableSendProgress
    {
        void SafeShowWait(string text);
    }
}
