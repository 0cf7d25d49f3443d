namespace MELVILIA.Tgr
{
    /// <summary>
    /// The kind of a row group of a form, read as one byte. The names match FragRowType of the
    /// report, which is parsed from them; the frag names are the detail kinds under their other names.
    /// </summary>
    public enum FragmentType : byte
    {
        DocHeader,
        PageHeader,
        Detailed,
        Summary,
        PageFooter,
        DocFooter,
        DetailedGroup,
        DetailedGroupEnd,
        fragDetail = Detailed,
        fragDetail1 = DetailedGroup,
        fragDetail2 = DetailedGroupEnd
    }
}
