/*
 * Caches the ordinals of a DataTable's record columns once, so rows can be written by index. The
 * constructor resolves the fixed columns and DAY1 to DAY<days>; the Set methods write into a given
 * row, and GetDAY reads a day back. A column missing from the table gets ordinal -1, and only the
 * setter that uses it fails.
 */
using System;
using System.Data;

namespace ZvitServerData
{
    /// <summary>
    /// Описание информации по полям записи в RSTCAL_5
    /// </summary>
    public class RstCal5RecInfo
    {
        public RstCal5RecInfo(DataTable table, int days)
        {
            idxCODE = table.Columns.IndexOf("CODE");
            idxFORM = table.Columns.IndexOf("FORM");
            idxPERTYPE = table.Columns.IndexOf("PERTYPE");
            idxPERDATE = table.Columns.IndexOf("PERDATE");
            idxCHARCODE = table.Columns.IndexOf("CHARCODE");
            idxNAME = table.Columns.IndexOf("NAME");
            idxSENDSTT = table.Columns.IndexOf("SENDSTT");
            idxSTATUS = table.Columns.IndexOf("STATUS");
            idxUREAD = table.Columns.IndexOf("UREAD");
            // With days = 31 the array holds the ordinals of DAY1 to DAY31 at positions 0 to 30.
            idxDAYS = new int[days];
            for (int day = 1; day <= days; day++)
            {
                idxDAYS[day - 1] = table.Columns.IndexOf("DAY" + day.ToString());
            }
        }

        private int idxCODE;
        public void SetCODE(DataRow row, long val)
        {
            row[idxCODE] = val;
        }

        private int idxFORM;
        public void SetFORM(DataRow row, long val)
        {
            row[idxFORM] = val;
        }

        private int idxPERTYPE;
        public void SetPERTYPE(DataRow row, int val)
        {
            row[idxPERTYPE] = val;
        }

        private int idxPERDATE;
        public void SetPERDATE(DataRow row, DateTime val)
        {
            row[idxPERDATE] = val;
        }

        private int idxCHARCODE;
        public void SetCHARCODE(DataRow row, string val)
        {
            row[idxCHARCODE] = val;
        }

        private int idxNAME;
        public void SetNAME(DataRow row, string val)
        {
            row[idxNAME] = val;
        }

        private int idxSENDSTT;
        public void SetSENDSTT(DataRow row, int val)
        {
            row[idxSENDSTT] = val;
        }

        private int idxSTATUS;
        public void SetSTATUS(DataRow row, int val)
        {
            row[idxSTATUS] = val;
        }

        private int idxUREAD;
        public void SetUREAD(DataRow row, int val)
        {
            row[idxUREAD] = val;
        }

        private int[] idxDAYS;
        public void SetDAY(DataRow row, byte day, int val)
        {
            // day is 1-based, so 0 or a value above days falls outside the array and throws.
            row[idxDAYS[day - 1]] = val;
        }
        public int GetDAY(DataRow row, byte day)
        {
            int ifld = idxDAYS[day - 1];
            // An empty cell reads as 0, and Convert.ToInt32 accepts any numeric storage type.
            if (row.IsNull(ifld)) return 0;
            return Convert.ToInt32(row[ifld]);
        }
    }
}
