namespace PayInterface.Envr
{
    /// <summary>
    /// The parameters of a kind of pay that the payroll's windows ask by name (VoList.GetParamAsInt/GetParamAsBool): the
    /// kind of the sick list's link, the delay of financing, a kind of pay without a system payment, a kind of pay of the
    /// time sheet's tools. Numbered after the highest parameter number the files show (327), in the order the files first
    /// name them; none stored. The windows also name it VoParam, VO_PARM and VOPARAM (aliases in PayGUI.csproj).
    /// </summary>
    public enum VO_PARAM : short
    {
        P_INT_LICLINK_TYPE = 328,
        VOPARAM_FIN_DDELAY,
        vpNO_CDVO,
        PARAM__BRDTOOL
    }
}
