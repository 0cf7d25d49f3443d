namespace PayInterface.Envr
{
    /// <summary>
    /// A flag kept as a number (a kind of pay's PARAM1, "calculate for all"): the windows read any number but 0 as yes.
    /// </summary>
    public enum YesNo : short
    {
        No = 0,
        Yes = 1
    }
}
