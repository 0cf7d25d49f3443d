namespace PayInterface.Envr
{
    /// <summary>
    /// The code a time sheet's day cell takes for a day-by-day entry: an absence not paid, or a working day.
    /// </summary>
    public enum RB_WDAY
    {
        Unbilled_absences,
        Working
    }
}
