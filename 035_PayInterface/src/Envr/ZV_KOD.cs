namespace PayInterface.Envr
{
    /// <summary>
    /// The reference books the payroll's web side reads through IRefBook (PayWebEdit: the firm's account 92 of the chart of
    /// accounts, its staff posts). Numbered after PayData.System.ENVR's (9013-9015), in the order the files first name
    /// them; no number is stored.
    /// </summary>
    public enum ZV_KOD
    {
        Exp10x22x2 = 9016,
        ScadPost
    }
}
