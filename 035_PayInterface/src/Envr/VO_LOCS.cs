namespace PayInterface.Envr
{
    /// <summary>
    /// A person's social tax privilege as the calculation asks it (GetCodePrivilage): none; the next free number.
    /// </summary>
    public enum VO_LOCS
    {
        NONE
    }
}
