namespace ZvitClientInterface
{
    /// <summary>
    /// The kind of a wait window: a plain wait, one with a cancel button, or a progress bar.
    /// </summary>
    public enum WaitWindowKind
    {
        Default,
        Wait,
        WaitCanceled,
        Progress,
        ProgressCanceled,
        ProgressDbl,
        Capture,
        Original,
        OperationWait,
        General,
        Controlled
    }
}
