using System;
using System.Text;
using ZvitInterface;

namespace EvreTix.TELDANEX.MothlyPersonification
{
    /// <summary>
    /// What the worker thread of a DBF import needs: the document's form and card, the file, its
    /// code page, the report period, and the builder the import writes its messages to.
    /// </summary>
    public class AddRowsDBFParams
    {
        public int FormCode;
        public string FileName;
        public StringBuilder SB;
        public long CardCode;
        public CodePage CurrCodePage;
        public DateTime perDate;

        public AddRowsDBFParams(int formCode, string fileName, StringBuilder sb, long cardCode, CodePage currCodePage, DateTime perDate)
        {
            FormCode = formCode;
            FileName = fileName;
            SB = sb;
            CardCode = cardCode;
            CurrCodePage = currCodePage;
            this.perDate = perDate;
        }
    }
}
