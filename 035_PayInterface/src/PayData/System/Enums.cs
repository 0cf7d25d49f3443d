namespace PayData.System
{
    /// <summary>
    /// The payroll's codes the calculation hands to the server: a posting template's type and group (as
    /// PayInterface.Envr.PostingItem's POST_TYPE_CODE and GROUP_TYPE_CODE), a kind of pay's parameter of military pay;
    /// the next free numbers, none stored.
    /// </summary>
    public static class Enums
    {
        public enum POSTINGTYPE
        {
            HOZR = PayInterface.Envr.PostingItem.POST_TYPE_CODE.HOZR
        }

        public enum POSTING_GROUPS
        {
            DF = PayInterface.Envr.PostingItem.GROUP_TYPE_CODE.DF
        }

        public enum VO_PARAM_PAY
        {
            MILITARY
        }
    }
}
