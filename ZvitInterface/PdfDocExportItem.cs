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

        /// <summary>The portable XML the server made of the document (IReps.ExportPortableXML), by the id of its stored file.</summary>
        public Guid XmlData { get; set; }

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

        public ZvitInterface.RTFDoc.RTFDocRoute Route { get; set; }

        /// <summary>The kind of report the file name shows (GalsaRix.RepTypeZ, RepTypeNewZ, RepTypeCorrect), or empty.</summary>
        public string ZvitType { get; set; }

        /// <summary>Takes the naming fields of <paramref name="item"/> (a second print of the same document takes the first's).</summary>
        public void UpdateBy(PdfDocExportItem item)
        {
            Kind = item.Kind;
            Part = item.Part;
            BaseFilename = item.BaseFilename;
            DocTypeName = item.DocTypeName;
            DocStatus = item.DocStatus;
            PartnerEdrpou = item.PartnerEdrpou;
            PartnerIPN = item.PartnerIPN;
            PerDate = item.PerDate;
            Flags = item.Flags;
            RcvType = item.RcvType;
            IsRTFDoc = item.IsRTFDoc;
            Route = item.Route;
            ZvitType = item.ZvitType;
        }
    }
}
