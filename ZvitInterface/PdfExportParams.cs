using System;

namespace ZvitInterface
{
    /// <summary>The export settings of one part: where its files go and what their names carry.</summary>
    [Serializable]
    public class PdfExportParams
    {
        public PdfExportPart Part { get; set; }

        public string Path { get; set; }

        public bool AddPartnerId { get; set; }

        public bool AddSellerINN { get; set; }
    }
}
