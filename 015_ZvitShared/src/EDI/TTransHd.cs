namespace ZvitShared.EDI
{
    /// <summary>
    /// The transport header of a document that goes through, or came through, the document flow server: the file's
    /// name, the sender (EDRPOU, department) and the message's kind (1 a document, 3 an answer to one, as
    /// OnlinePublishManager makes them), the receiver, the document's own marks (form's code, GUID, name, date,
    /// number), the version of the data the server last gave (VER_DATA, 0 none) and the answer's file name.
    /// </summary>
    public struct TTransHd
    {
        public string FILENAME;
        public string EDRPOU;
        public string DEPT;
        public int TYPE;
        public string RCV_EDRPOU;
        public string RCV_DEPT;
        public string CharCode;
        public string GUID;
        public string DocName;
        public string DocDate;
        public string DocNum;
        public int VER_DATA;
        public string ANSWERID;
    }
}
