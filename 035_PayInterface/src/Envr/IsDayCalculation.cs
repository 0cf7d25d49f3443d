namespace PayInterface.Envr
{
    /// <summary>
    /// A kind of pay's parameters (VOPARAM.CD_PARAM) that say how its days are counted: by the work schedule's own
    /// DAYCALCULATION (100), by the calendar (101), by the day norm (102), by the average day norm of 12 months.
    /// </summary>
    public enum IsDayCalculation : short
    {
        CALENDAR = 100,
        CALENDAR_PO = 101,
        DAYNORM = 102,
        DAYNORMAVG12 = 103
    }
}
