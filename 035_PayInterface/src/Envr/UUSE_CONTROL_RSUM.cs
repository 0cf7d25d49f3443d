namespace PayInterface.Envr
{
    /// <summary>
    /// The state a personal account's charge or deduction row keeps in ISUNCHECK: NONE a row shown and kept as it is,
    /// CONTROL a stored copy of a constant row (the windows hide ISUNCHECK 1, showing the constant row instead),
    /// VIEW a row shown only, never written back.
    /// </summary>
    public enum UUSE_CONTROL_RSUM : short
    {
        NONE = 0,
        CONTROL = 1,
        VIEW = 2
    }
}
