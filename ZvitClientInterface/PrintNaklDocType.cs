namespace ZvitClientInterface
{
    /// <summary>
    /// Which print form of a tax invoice is printed.
    /// </summary>
    public enum PrintNaklDocType
    {
        Basic,
        Page1,
        PrintForm_d1,
        PrintForm_d2
    }
}
