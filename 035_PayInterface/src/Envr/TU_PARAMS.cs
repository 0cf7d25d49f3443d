namespace PayInterface.Envr
{
    /// <summary>
    /// Which days a count of days takes (getUnitTimes, getCalendarDays): every day, or only the days with planned hours;
    /// numbered as RB_DAY, the time sheet's whole and shortened days.
    /// </summary>
    public enum TU_PARAMS
    {
        ALL,
        SHORT
    }
}
