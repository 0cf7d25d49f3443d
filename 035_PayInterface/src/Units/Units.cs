namespace PayInterface.Units
{
    /// <summary>
    /// Order differs from WORK_TYPE: here 1 is dismissing and 2 is dismissed.
    /// </summary>
    public enum WRK_STATE
    {
        stWORKING = 0,
        stDISMISSING,
        stDISMISSED,
        /// <summary>
        /// The names the server's environment uses: not dismissed by the month, dismissed in it, dismissed before it.
        /// </summary>
        ACTIVE = stWORKING, IN = stDISMISSING, OUT = stDISMISSED,
        /// <summary>The calculation engine's name of a non-resident: the next free number.</summary>
        NOT_RESIDENT = 3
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
        ,
        /// <summary>
        /// The names the personal account's windows and the server use for the same items.
        /// </summary>
        _00_CHARGE = CHARGE, _01_DEDUCATE = DEDUCATE, _02_FUND = FUND, _03_SENIORITY = SENIORITY, _04_INDPRICES = INDPRICES,
        _05_PILGI = PILGI, _06_CATZO = CATZO,
        UI_LICCHARGE = CHARGE, UI_LICDEDUCATE = DEDUCATE, UI_LICFUND = FUND, UI_LICSENIORITY = SENIORITY, UI_INDPRICES = INDPRICES,
        UI_LICPILGI = PILGI, UI_LICCATZO = CATZO, INDPRICE = INDPRICES, PILGA = PILGI,
        /// <summary>
        /// The same items as the windows name them by what they load: a person's seniority (taken as LICSENIORITYDataTable),
        /// funds (a fund's unit) and charges (loaded into the charges).
        /// </summary>
        ZRP_SENIORITY = SENIORITY, LS_SENIORITY_P1 = SENIORITY, PFUND = FUND, UNIT_LICSCH = CHARGE,
        /// <summary>The categories of insured persons (the calculation reads them as LICCATZODataTable).</summary>
        ZO = CATZO
    }
}
