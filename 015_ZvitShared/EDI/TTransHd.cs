namespace ZvitShared.EDI
{
    /// <summary>The transport header of a document that came through the document flow server.</summary>
    public struct TTransHd
    {
        public string FILENAME;
        public string EDRPOU;
        public string RCV_EDRPOU;
        public string RCV_DEPT;
    }
}
