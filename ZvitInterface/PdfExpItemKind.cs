namespace ZvitInterface
{
    /// <summary>What an exported file holds: one document, a tax invoice with or without its signatures, or the signatures alone.</summary>
    public enum PdfExpItemKind
    {
        Single,
        Nakl,
        NaklWOSign,
        NaklSigns
    }
}
