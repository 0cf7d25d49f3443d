namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// The document kinds the document flow register's filter and operations name beside SDoc: INPAKT_DF, the empty filter's
    /// "any kind" (-15, as the other registers' empty filter row writes), and the document flow's XML protocols (RrtRpt,
    /// RrsRpt), which no file numbers: they take values no card's kind holds, so no card counts as a protocol.
    /// </summary>
    public enum DocTypes
    {
        INPAKT_DF = -15,
        RrtRpt = -16,
        RrsRpt = -17,
    }
}
