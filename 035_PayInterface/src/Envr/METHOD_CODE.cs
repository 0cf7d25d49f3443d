namespace PayInterface.Envr
{
    /// <summary>
    /// A calculation method by its number, as the kinds of pay window names the one a new kind of pay takes (51, the
    /// name's number).
    /// </summary>
    public enum METHOD_CODE
    {
        Method_51 = 51
    }
}
