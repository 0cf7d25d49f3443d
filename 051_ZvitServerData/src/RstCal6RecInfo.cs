/*
 * Copies record data from a DbDataReader row into a DataTable row. The constructor sizes the day
 * columns from the month of the period date, then caches column ordinals of both the table and the
 * reader. An instance therefore fits only readers and tables with that layout. Table setters and
 * GetDAY work like those of RstCal5RecInfo, and the IsRdr...Null and GetRdr... pairs read typed
 * reader values. InitializeRow combines them to fill a row's descriptive and status columns,
 * leaving day columns to SetDAY.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using ZvitInterface;

namespace ZvitServerData
{
    public class RstCal6RecInfo
    {
        /// <summary>
        /// GetOrdinal reads the reader's schema, so the reader must already be executed, though no
        /// Read call is needed first.
        /// </summary>
        public RstCal6RecInfo(DateTime perDate, DbDataReader rdr, DataTable table)
        {
            // The number of DAYn columns follows the month of perDate, e.g. 30 for a 30-day month
            // and 29 for February in a leap year.
            int days = DateTime.DaysInMonth(perDate.Year, perDate.Month);

            // IndexOf gives -1 for a column absent from the table, and only the setter using it
            // then fails.
            this.idxTableCODE = table.Columns.IndexOf("CODE");
            this.idxTableFORM = table.Columns.IndexOf("FORM");
            this.idxTablePERTYPE = table.Columns.IndexOf("PERTYPE");
            this.idxTablePERDATE = table.Columns.IndexOf("PERDATE");
            this.idxTableCHARCODE = table.Columns.IndexOf("CHARCODE");
            this.idxTableNAME = table.Columns.IndexOf("NAME");
            this.idxTableSENDSTT = table.Columns.IndexOf("SENDSTT");
            this.idxTableSTATUS = table.Columns.IndexOf("STATUS");
            this.idxTableUREAD = table.Columns.IndexOf("UREAD");
            // PERNAME exists only on the table side: the reader has no such column and
            // InitializeRow derives it.
            this.idxTablePERNAME = table.Columns.IndexOf("PERNAME");
            this.idxTableDAYS = new int[days];
            for (int day = 1; day <= days; day++)
            {
                this.idxTableDAYS[day - 1] = table.Columns.IndexOf("DAY" + day.ToString());
            }

            // GetOrdinal throws if a column is absent. The reader must therefore supply all
            // thirteen columns, including SDATE, CRTDATE, JOOPERDATE and JOOPERTYPE, which
            // InitializeRow never reads.
            this.idxRdrCODE = rdr.GetOrdinal("CODE");
            this.idxRdrFORM = rdr.GetOrdinal("FORM");
            this.idxRdrPERTYPE = rdr.GetOrdinal("PERTYPE");
            this.idxRdrPERDATE = rdr.GetOrdinal("PERDATE");
            this.idxRdrCHARCODE = rdr.GetOrdinal("CHARCODE");
            this.idxRdrNAME = rdr.GetOrdinal("NAME");
            this.idxRdrSDATE = rdr.GetOrdinal("SDATE");
            this.idxRdrCRTDATE = rdr.GetOrdinal("CRTDATE");
            this.idxRdrSENDSTT = rdr.GetOrdinal("SENDSTT");
            this.idxRdrSTATUS = rdr.GetOrdinal("STATUS");
            this.idxRdrJOOPERDATE = rdr.GetOrdinal("JOOPERDATE");
            this.idxRdrJOOPERTYPE = rdr.GetOrdinal("JOOPERTYPE");
            this.idxRdrUREAD = rdr.GetOrdinal("UREAD");
        }

        private int idxTableCODE;
        public void SetCODE(DataRow row, long val)
        {
            row[this.idxTableCODE] = val;
        }

        private int idxTableFORM;
        public void SetFORM(DataRow row, long val)
        {
            row[this.idxTableFORM] = val;
        }

        private int idxTablePERTYPE;
        public void SetPERTYPE(DataRow row, int val)
        {
            row[this.idxTablePERTYPE] = val;
        }

        private int idxTablePERDATE;
        public void SetPERDATE(DataRow row, DateTime val)
        {
            row[this.idxTablePERDATE] = val;
        }

        private int idxTablePERNAME;
        public void SetPERNAME(DataRow row, string val)
        {
            row[this.idxTablePERNAME] = val;
        }

        private int idxTableCHARCODE;
        public void SetCHARCODE(DataRow row, string val)
        {
            row[this.idxTableCHARCODE] = val;
        }

        private int idxTableNAME;
        public void SetNAME(DataRow row, string val)
        {
            row[this.idxTableNAME] = val;
        }

        private int idxTableSENDSTT;
        public void SetSENDSTT(DataRow row, int val)
        {
            row[this.idxTableSENDSTT] = val;
        }

        private int idxTableSTATUS;
        public void SetSTATUS(DataRow row, int val)
        {
            row[this.idxTableSTATUS] = val;
        }

        private int idxTableUREAD;
        public void SetUREAD(DataRow row, int val)
        {
            row[this.idxTableUREAD] = val;
        }

        private int[] idxTableDAYS;
        public void SetDAY(DataRow row, byte day, int val)
        {
            // day is 1-based and must not exceed the number of days in perDate's month.
            row[this.idxTableDAYS[day - 1]] = val;
        }
        public int GetDAY(DataRow row, byte day)
        {
            int ifld = this.idxTableDAYS[day - 1];
            // An empty cell reads as 0.
            if (row.IsNull(ifld)) return 0;
            return Convert.ToInt32(row[ifld]);
        }

        private int idxRdrCODE;
        /// <summary>
        /// Each IsRdr...Null check guards its GetRdr... call, because the typed reader getters
        /// throw on a database null.
        /// </summary>
        public Boolean IsRdrCODENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrCODE);
        }
        public Int64 GetRdrCODE(DbDataReader rdr)
        {
            return rdr.GetInt64(this.idxRdrCODE);
        }

        private int idxRdrFORM;
        public Boolean IsRdrFORMNull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrFORM);
        }
        public Int64 GetRdrFORM(DbDataReader rdr)
        {
            return rdr.GetInt64(this.idxRdrFORM);
        }

        private int idxRdrPERTYPE;
        public Boolean IsRdrPERTYPENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrPERTYPE);
        }
        /// <summary>
        /// Read as a 32-bit integer, which InitializeRow casts to EPeriodType.
        /// </summary>
        public Int32 GetRdrPERTYPE(DbDataReader rdr)
        {
            return rdr.GetInt32(this.idxRdrPERTYPE);
        }

        private int idxRdrPERDATE;
        public Boolean IsRdrPERDATENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrPERDATE);
        }
        public DateTime GetRdrPERDATE(DbDataReader rdr)
        {
            return rdr.GetDateTime(this.idxRdrPERDATE);
        }

        private int idxRdrCHARCODE;
        public Boolean IsRdrCHARCODENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrCHARCODE);
        }
        public string GetRdrCHARCODE(DbDataReader rdr)
        {
            return rdr.GetString(this.idxRdrCHARCODE);
        }

        private int idxRdrNAME;
        public Boolean IsRdrNAMENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrNAME);
        }
        public string GetRdrNAME(DbDataReader rdr)
        {
            return rdr.GetString(this.idxRdrNAME);
        }

        private int idxRdrSENDSTT;
        public Boolean IsRdrSENDSTTNull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrSENDSTT);
        }
        public int GetRdrSENDSTT(DbDataReader rdr)
        {
            return rdr.GetInt32(this.idxRdrSENDSTT);
        }

        private int idxRdrSTATUS;
        public Boolean IsRdrSTATUSNull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrSTATUS);
        }
        public int GetRdrSTATUS(DbDataReader rdr)
        {
            return rdr.GetInt32(this.idxRdrSTATUS);
        }

        private int idxRdrUREAD;
        public Boolean IsRdrUREADNull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrUREAD);
        }
        public int GetRdrUREAD(DbDataReader rdr)
        {
            return rdr.GetInt32(this.idxRdrUREAD);
        }

        /// <summary>
        /// No table column is cached for SDATE, so this value reaches only code that reads it
        /// directly.
        /// </summary>
        private int idxRdrSDATE;
        public Boolean IsRdrSDATENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrSDATE);
        }
        public DateTime GetRdrSDATE(DbDataReader rdr)
        {
            return rdr.GetDateTime(this.idxRdrSDATE);
        }

        private int idxRdrCRTDATE;
        public Boolean IsRdrCRTDATENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrCRTDATE);
        }
        public DateTime GetRdrCRTDATE(DbDataReader rdr)
        {
            return rdr.GetDateTime(this.idxRdrCRTDATE);
        }

        /// <summary>
        /// As with SDATE and CRTDATE, JOOPERDATE and JOOPERTYPE have no table column and are not
        /// copied by InitializeRow.
        /// </summary>
        private int idxRdrJOOPERDATE;
        public Boolean IsRdrJOOPERDATENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrJOOPERDATE);
        }
        public DateTime GetRdrJOOPERDATE(DbDataReader rdr)
        {
            return rdr.GetDateTime(this.idxRdrJOOPERDATE);
        }

        private int idxRdrJOOPERTYPE;
        public Boolean IsRdrJOOPERTYPENull(DbDataReader rdr)
        {
            return rdr.IsDBNull(this.idxRdrJOOPERTYPE);
        }
        public int GetRdrJOOPERTYPE(DbDataReader rdr)
        {
            return rdr.GetInt32(this.idxRdrJOOPERTYPE);
        }

        /// <summary>
        /// Инициализация строки таблицы данными из rdr
        /// </summary>
        /// <param name="row">строка таблицы</param>
        /// <param name="rdr">запись</param>
        public void InitializeRow(DataRow row, DbDataReader rdr)
        {
            // FORM, PERTYPE, PERDATE, CHARCODE and NAME are read without a null check, so a null
            // in any of them throws.
            SetFORM(row, this.GetRdrFORM(rdr));
            SetPERTYPE(row, this.GetRdrPERTYPE(rdr));
            SetPERDATE(row, this.GetRdrPERDATE(rdr));
            SetCHARCODE(row, this.GetRdrCHARCODE(rdr));
            SetNAME(row, this.GetRdrNAME(rdr));
            // PERNAME is derived from PERDATE and PERTYPE, the latter cast to EPeriodType.
            SetPERNAME(row, PeriodInfo.GetPeriodAnsiName(GetRdrPERDATE(rdr), (EPeriodType)GetRdrPERTYPE(rdr)));
            // A null CODE leaves CODE, SENDSTT, STATUS and UREAD as they already are in the row.
            // With CODE present, each of the other three is copied only when non-null.
            if (this.IsRdrCODENull(rdr) == false)
            {
                SetCODE(row, this.GetRdrCODE(rdr));

                if (this.IsRdrSENDSTTNull(rdr) == false)
                {
                    SetSENDSTT(row, this.GetRdrSENDSTT(rdr));
                }
                if (this.IsRdrSTATUSNull(rdr) == false)
                {
                    SetSTATUS(row, this.GetRdrSTATUS(rdr));
                }
                if (this.IsRdrUREADNull(rdr) == false)
                {
                    SetUREAD(row, this.GetRdrUREAD(rdr));
                }
            }
        }
    }
}
