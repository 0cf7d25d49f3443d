namespace PayInterface.Envr
{
    /// <summary>
    /// A time sheet day's kind (ZRPBOARDBYDAY.DTYPE): the whole day, or a shortened day.
    /// </summary>
    public enum RB_DAY
    {
        ALL,
        SHORT
    }
}
