namespace PayInterface.Params
{
    /// <summary>
    /// The flags of a kind of pay that a payment document reads (VoList.GetParamAsBool) for its percent: PRCNULL the
    /// percent starts at 0 instead of 100, SENIORITY the percent follows the person's seniority. Numbered after VO_PARAM's
    /// (328-331); none stored.
    /// </summary>
    public static class ParamMethod
    {
        public const short PRCNULL = 332;
        public const short SENIORITY = 333;
    }
}
