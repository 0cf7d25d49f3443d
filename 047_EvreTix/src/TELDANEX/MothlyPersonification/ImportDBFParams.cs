using System;
using ZvitInterface;

namespace EvreTix.TELDANEX.MothlyPersonification
{
    /// <summary>
    /// What the worker thread of an import of whole reports from DBF files needs: the files, their code page, the
    /// report period, which tables are calculated (and recalculated) after the import, the progress it reports to,
    /// and the message it leaves.
    /// </summary>
    public class ImportDBFParams
    {
        public string[] Pathes;
        public CodePage Encoding;
        public EPeriodType PerType;
        public DateTime PerDate;
        public bool AutoCalc1;
        public bool AutoCalc2;
        public bool AutoCalc3;
        public bool RecalcTab1;
        public bool RecalcTab2;
        public bool RecalcTab3;
        public Guid ProgressParamId;
        public string ErrMsg;

        public ImportDBFParams(string[] pathes, CodePage encoding, EPeriodType perType, DateTime perDate, bool autoCalc1)
        {
            Pathes = pathes;
            Encoding = encoding;
            PerType = perType;
            PerDate = perDate;
            AutoCalc1 = autoCalc1;
        }

        public ImportDBFParams(string[] pathes, CodePage encoding, EPeriodType perType, DateTime perDate, bool autoCalc1, bool autoCalc2, bool autoCalc3,
            bool recalcTab1, bool recalcTab2, bool recalcTab3)
            : this(pathes, encoding, perType, perDate, autoCalc1)
        {
            AutoCalc2 = autoCalc2;
            AutoCalc3 = autoCalc3;
            RecalcTab1 = recalcTab1;
            RecalcTab2 = recalcTab2;
            RecalcTab3 = recalcTab3;
        }
    }
}
