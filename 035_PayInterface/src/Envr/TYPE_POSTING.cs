namespace PayInterface.Envr
{
    /// <summary>
    /// How a kind of pay is posted (ZRPVO.TYPEPOSTING) as the kinds of pay window sets it for a new one: by the time
    /// sheet; the next free number, none stored.
    /// </summary>
    public enum TYPE_POSTING
    {
        t_Tabel
    }
}
