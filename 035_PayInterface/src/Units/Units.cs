namespace PayInterface.Units
{
    /// <summary>
    /// Order differs from WORK_TYPE: here 1 is dismissing and 2 is dismissed.
    /// </summary>
    public enum WRK_STATE
    {
        stWORKING = 0,
        stDISMISSING,
        stDISMISSED
    }

    /// <summary>
    /// Numbered from 0 in list order.
    /// </summary>
    public enum UNITITEM
    {
        CHARGE = 0,
        DEDUCATE,
        FUND,
        SENIORITY,
        INDPRICES,
        PILGI,
        CATZO
    }
}
