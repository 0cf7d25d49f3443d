namespace PayInterface.Envr
{
    /// <summary>
    /// The calculation methods the calculation paper's kind of pay window asks of a kind of pay (Handbooks.IsVoCalcMethod):
    /// the executive list (VO_NUM.EXEC_PAPER: the window warns that alimony goes through the account's deductions), a payment
    /// between calculations (the window asks for its document) and an entered sum taken as reckoned by the average. The last
    /// two take the next free numbers after DOCUMENT_TYPE's (632); none stored.
    /// </summary>
    public static class ConstParams
    {
        public const VO_NUM p_cdvovolist = VO_NUM.EXEC_PAPER;
        public const VO_NUM p_mpokinidovcalc = (VO_NUM)633;
        public const VO_NUM p_middlesaldo = (VO_NUM)634;
    }
}
