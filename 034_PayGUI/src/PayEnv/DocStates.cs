namespace PayGUI.PayEnv
{
    /// <summary>
    /// A calculation paper's state as the paper's details compare it with the manager's DocStatus(): the preliminary
    /// paper is the one open for editing (DOC_STATUS.EDIT).
    /// </summary>
    public enum DocStates
    {
        Предварительный = DOC_STATUS.EDIT
    }
}
