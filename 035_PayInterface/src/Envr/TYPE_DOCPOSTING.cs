namespace PayInterface.Envr
{
    /// <summary>
    /// The step of a posting template linked to a kind of pay (ZRPVOPOSTING) as the kinds of pay window links the firm's
    /// default posting: the third step, the name's number.
    /// </summary>
    public enum TYPE_DOCPOSTING
    {
        DefaultStep_3 = 3
    }
}
