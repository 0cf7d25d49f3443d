using System;

namespace ZvitInterface
{
    /// <summary>One exported document: its PDF (and XML) and what the name of its file is made of.</summary>
    [Serializable]
    public class PdfDocExportItem
    {
        public PdfDocExportItem(long cardCode, byte[] fileData)
        {
            CardCode = cardCode;
            FileData = fileData;
        }

        public long CardCode { get; private set; }

        public byte[] FileData { get; set; }

        public byte[] XmlData { get; set; }

        public PdfExpItemKind Kind { get; set; }

        public PdfExportPart Part { get; set; }

        public string BaseFilename { get; set; }

        public string DocTypeName { get; set; }

        public string DocStatus { get; set; }

        public string PartnerEdrpou { get; set; }

        public string PartnerIPN { get; set; }

        public DateTime PerDate { get; set; }

        public DocFlags Flags { get; set; }

        public MailAddrType RcvType { get; set; }

        public bool IsRTFDoc { get; set; }
    }
}
