namespace ZvitClientInterface
{
    /// <summary>The modes of FormTextPrm.CallFormTextPrm's first argument: TextView shows the text alone (0, as the
    /// other callers of a plain protocol pass).</summary>
    public enum TextPrm
    {
        TextView = 0
    }
}
