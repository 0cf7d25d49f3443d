namespace PayInterface
{
    /// <summary>
    /// The environment's values the windows read by the firm's parameter numbers (PARAM_NDX): YEAR, the calculated year.
    /// </summary>
    public enum PayEnvValue : int
    {
        YEAR = PARAM_NDX.CALCYEAR
    }
}
