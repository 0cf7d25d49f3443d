using System;
using System.Collections.Generic;

namespace ZvitInterface
{
    /// <summary>The documents of one export, with the firm and the user it is made for, saved by the server in one step.</summary>
    [Serializable]
    public class PdfDocExportResult : List<PdfDocExportItem>
    {
        public PdfDocExportResult(string orgEdrpou, long orgCode, PdfExportPart part, long userId)
        {
            OrgEdrpou = orgEdrpou;
            OrgCode = orgCode;
            Part = part;
            UserId = userId;
        }

        public string OrgEdrpou { get; private set; }

        public long OrgCode { get; private set; }

        public PdfExportPart Part { get; private set; }

        public long UserId { get; private set; }

        public PdfExportParams[] Params { get; set; }
    }
}
