/*
 * Converts filled report documents into DataSets and writes them out as .ext files through
 * ExportDBF, with one Save method per report form. Each method follows the same path: build a
 * DataSet from the document instance, add EDRPOU, PERDATE and usually ZVIT_KV columns to fixed
 * tables and fill them on every row, call ExportDBF once per output file, then append a DocInfo to
 * DocInfos. All of them read the shared PerDate and PerType values, so those must be set before
 * any Save call. Each method disposes the document it receives, so the caller must not use Doc
 * afterwards. SaveE0501201 instead fills extra columns from a dictionary and a reference-book
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;

namespace EvreTix.Issuers
{
    /// <summary>
    /// Expoert data to dbf
    /// </summary>
    public partial class ExpDBFIssuers
    {
        /// <summary> Ext temporary noncash payment transactions</summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0521101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            // The converter is built with the same (false, true) flags in every method of this
            // class, so every form is converted with identical options. The DataSet it returns
            // belongs to this method and is disposed in the finally block below.
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // The converted set must contain a table named MAIN. The indexer returns null for a
            // missing name, and the next line would then throw NullReferenceException before
            // anything is written.
            DataTable dtMain = Data.Tables["MAIN"];
            // Columns.Add throws DuplicateNameException if the table already has a column with
            // this name, so the form's own columns must not use EDRPOU, PERDATE or ZVIT_KV. Newly
            // added columns start as DBNull in every existing row.
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            // If MAIN has zero rows the loop does nothing, and the table is still exported with
            // the added columns but no values.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                // Only the year part of PerDate is kept; month and day are dropped. PERDATE is an
                // int column in this method, so the year is stored as a number.
                dr["PERDATE"] = PerDate.Year;
                // For any period type other than Quarter, ZVIT_KV stays DBNull. For a quarter, the
                // month is divided by 3 and rounded down. For example, month 3 gives 1, month 6
                // gives 2, month 9 gives 3 and month 12 gives 4.
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int)Math.Floor((double)PerDate.Month / 3d);
            }

            // Only the export and the bookkeeping are inside the try block. The finally block runs
            // whether ExportDBF returns normally or throws.
            try
            {
                // ExportDBF receives the whole DataSet, not just MAIN, together with the target
                // directory and the output name.
                this.ExportDBF(Dir, Data, "E0521101.ext");
                // The DocInfo entry is added only after ExportDBF returns, so a failed export
                // leaves nothing in DocInfos. A null FCtrlSum is recorded as 0.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                // The DataSet is released first and then the document. The null assignments clear
                // only the local variable and the parameter, so the caller's own reference still
                // points to the now disposed document.
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            // There is no return value. Success shows as the written file plus the new DocInfos
            // entry, and failure as an exception that passes out after the finally block.
            return;
        }

        /// <summary> Ext Об’єми та напрямки руху облігацій підприємств власного боргу банків </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511901(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            // Same conversion as the other forms. The DataSet lives until the finally block of
            // this method.
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // For this form the added columns go into TAB1, not MAIN, even though the variable is
            // named dtMain. The converted set must contain TAB1.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            // Every TAB1 row gets the same institution code and year. A table of 40 rows, for
            // example, repeats these values 40 times.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                // Same quarter rule: a quarterly period ending in month 9 gives 9 / 3 = 3.0,
                // floored to 3.
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                this.ExportDBF(Dir, Data, "E0511901.ext");
                // CHARCODE and NAME are read from the document's template. A null FCtrlSum becomes
                // 0.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                // Both objects are disposed even when ExportDBF throws, because this cleanup sits
                // in finally.
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Assets, liabilities and birzh transactions with foreign currency Assets, liabilities and biz transactions denominated in foreign currency</summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511801(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // TAB1 is the only table given the three added columns here. All other converted
            // tables reach ExportDBF as the converter produced them.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            // The rows are changed in place inside the converted DataSet; nothing is copied before
            // the export.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                // Only EPeriodType.Quarter fills ZVIT_KV. For every other period type the column
                // is left empty.
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                this.ExportDBF(Dir, Data, "E0511801.ext");
                // Doc.FTmpl.FTmplData must not be null. If it is, the exception comes after the
                // file has already been written, and the finally block still disposes both
                // objects.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value)); 
            }
            finally
            {
                // This cleanup has the same order as in every other Save method: DataSet first,
                // then the document.
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Expt Posted transactions </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511701(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // This form also puts the added columns on TAB1: EDRPOU as text, PERDATE and ZVIT_KV
            // as integers.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                // Edrpou is stored as given, with no trimming or validation. A null value would
                // simply be written into the column.
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // Dir is passed through unchanged, so every form in this class writes into the
                // same directory and only the file name tells them apart.
                this.ExportDBF(Dir, Data, "E0511701.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                // Because the document is disposed here, each document can be handed to only one
                // Save call.
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Structure of liabilities instruments held for fake </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511601(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the same three columns to TAB1. A name already present in TAB1 would make Add
            // throw before the export is attempted.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                // Worked case: a quarterly period with PerDate in month 6 computes 6 / 3 = 2.0,
                // and Math.Floor keeps 2, so every row gets ZVIT_KV = 2.
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                this.ExportDBF(Dir, Data, "E0511601.ext");
                // The form is recorded in DocInfos only if writing E0511601.ext did not throw.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Net sales volumes </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511501(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Like SaveE0521101, this form adds the columns to MAIN rather than TAB1.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            // The values come from the method arguments and from the class's PerDate and PerType,
            // so they are the same on every row of one call.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // One output file per call. Calling it again with the same Dir writes the same
                // file name again.
                this.ExportDBF(Dir, Data, "E0511501.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Structure of liabilities instruments held for client</summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511401(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to MAIN. Apart from the output name, the steps match SaveE0511501.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                // The cast to int after Math.Floor drops the fractional part that remains after
                // the division.
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // The output name E0511401.ext is fixed and does not depend on Edrpou or the
                // period.
                this.ExportDBF(Dir, Data, "E0511401.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Structure of the placed securities issuers of debt securities  </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511301(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to MAIN. The converter's table names decide which of MAIN or TAB1
            // each form uses.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // The DocInfo below records the form even if MAIN had no rows to export.
                this.ExportDBF(Dir, Data, "E0511301.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> OperationsAssets, liabilities and luxury </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to TAB1. PERDATE is still an int column in this form.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // If the write fails, the exception passes out after cleanup and DocInfos stays
                // unchanged.
                this.ExportDBF(Dir, Data, "E0511201.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Expt Volumes and directions of bonds of debt to institutions </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0511101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to MAIN, with the same int-typed PERDATE and ZVIT_KV as the
            // preceding forms.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // Writes E0511101.ext from the whole DataSet, using MAIN as amended above.
                this.ExportDBF(Dir, Data, "E0511101.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Ext weighted average return liabilities of banks on corporate governance </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0501901(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to TAB1. This is the last single-table form that declares PERDATE
            // as int.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(int));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // Only the file name differs from the other TAB1 exports.
                this.ExportDBF(Dir, Data, "E0501901.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary>Assets, liabilities and luxury transactions with residents of nonresidents as of ...</summary>              
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0501801(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            // This form spreads its data over MAIN and TAB1 to TAB8, and each of these nine tables
            // gets the same three columns below.
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            // From this form on, PERDATE is a string column, so the integer year is converted to
            // its text form when it is stored in the row.
            dtMain.Columns.Add("PERDATE", typeof(string));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB1 must exist, like every table named below; a missing one fails with a
            // NullReferenceException before any file is written.
            DataTable dtTab1 = Data.Tables["TAB1"];
            dtTab1.Columns.Add("EDRPOU", typeof(string));
            dtTab1.Columns.Add("PERDATE", typeof(string));
            dtTab1.Columns.Add("ZVIT_KV", typeof(int));
            // Each table is filled in its own loop with identical values, so all nine tables carry
            // the same EDRPOU, year and quarter.
            foreach (DataRow dr in dtTab1.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int)Math.Floor((double)PerDate.Month / 3d);
            }

            // TAB2 gets the same column set as MAIN and TAB1.
            DataTable dtTab2 = Data.Tables["TAB2"];
            dtTab2.Columns.Add("EDRPOU", typeof(string));
            dtTab2.Columns.Add("PERDATE", typeof(string));
            dtTab2.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab2.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int)Math.Floor((double)PerDate.Month / 3d);
            }

            // TAB3 gets the same three columns; ZVIT_KV remains an integer here.
            DataTable dtTab3 = Data.Tables["TAB3"];
            dtTab3.Columns.Add("EDRPOU", typeof(string));
            dtTab3.Columns.Add("PERDATE", typeof(string));
            dtTab3.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab3.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB4 gets the same three columns and values.
            DataTable dtTab4 = Data.Tables["TAB4"];
            dtTab4.Columns.Add("EDRPOU", typeof(string));
            dtTab4.Columns.Add("PERDATE", typeof(string));
            dtTab4.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab4.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB5 gets the same three columns and values.
            DataTable dtTab5 = Data.Tables["TAB5"];
            dtTab5.Columns.Add("EDRPOU", typeof(string));
            dtTab5.Columns.Add("PERDATE", typeof(string));
            dtTab5.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab5.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB6 gets the same three columns and values.
            DataTable dtTab6 = Data.Tables["TAB6"];
            dtTab6.Columns.Add("EDRPOU", typeof(string));
            dtTab6.Columns.Add("PERDATE", typeof(string));
            dtTab6.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab6.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int)Math.Floor((double)PerDate.Month / 3d);
            }

            // TAB7 gets the same three columns and values.
            DataTable dtTab7 = Data.Tables["TAB7"];
            dtTab7.Columns.Add("EDRPOU", typeof(string));
            dtTab7.Columns.Add("PERDATE", typeof(string));
            dtTab7.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab7.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB8 is the last table given the three columns. MAIN plus TAB1 to TAB8 makes nine
            // tables, the same count as the file names exported below.
            DataTable dtTab8 = Data.Tables["TAB8"];
            dtTab8.Columns.Add("EDRPOU", typeof(string));
            dtTab8.Columns.Add("PERDATE", typeof(string));
            dtTab8.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab8.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int)Math.Floor((double)PerDate.Month / 3d);
            }

            try
            {
                // Each of the nine calls receives the whole DataSet and differs only by the
                // numbered file name. If one call throws, the later files are not written and no
                // DocInfo is added.
                this.ExportDBF(Dir, Data, "E0501801_1.ext");
                this.ExportDBF(Dir, Data, "E0501801_2.ext");
                this.ExportDBF(Dir, Data, "E0501801_3.ext");
                this.ExportDBF(Dir, Data, "E0501801_4.ext");
                this.ExportDBF(Dir, Data, "E0501801_5.ext");
                this.ExportDBF(Dir, Data, "E0501801_6.ext");
                this.ExportDBF(Dir, Data, "E0501801_7.ext");
                this.ExportDBF(Dir, Data, "E0501801_8.ext");
                this.ExportDBF(Dir, Data, "E0501801_9.ext");
                // A single DocInfo covers all nine files, so the form counts once in DocInfos.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> E0501701 Основні економічні показники діяльності банків неплатоспроможних банків, які перебувають у процесі виведення з ринку (стрес-тест) </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0501701(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // This form gets the three columns only on TAB1, TAB2, TAB5 and TAB6. Each of these
            // tables must exist in the converted set.
            DataTable dtTab1 = Data.Tables["TAB1"];
            dtTab1.Columns.Add("EDRPOU", typeof(string));
            dtTab1.Columns.Add("PERDATE", typeof(string));
            dtTab1.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab1.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB2 gets the same text PERDATE and integer ZVIT_KV as TAB1.
            DataTable dtTab2 = Data.Tables["TAB2"];
            dtTab2.Columns.Add("EDRPOU", typeof(string));
            dtTab2.Columns.Add("PERDATE", typeof(string));
            dtTab2.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab2.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB5 is the next table given the columns after TAB2 in this method.
            DataTable dtTab5 = Data.Tables["TAB5"];
            dtTab5.Columns.Add("EDRPOU", typeof(string));
            dtTab5.Columns.Add("PERDATE", typeof(string));
            // Unlike the other tables, ZVIT_KV is declared as a string here, so the computed
            // quarter, for example 2, is stored as the text "2".
            dtTab5.Columns.Add("ZVIT_KV", typeof(string));
            foreach (DataRow dr in dtTab5.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            // TAB6 goes back to an integer ZVIT_KV.
            DataTable dtTab6 = Data.Tables["TAB6"];
            dtTab6.Columns.Add("EDRPOU", typeof(string));
            dtTab6.Columns.Add("PERDATE", typeof(string));
            dtTab6.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtTab6.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // Four numbered files are written from the same DataSet. A throw from one of them
                // stops the later ones and skips the DocInfo.
                this.ExportDBF(Dir, Data, "E0501701_1.ext");
                this.ExportDBF(Dir, Data, "E0501701_2.ext");
                this.ExportDBF(Dir, Data, "E0501701_3.ext");
                this.ExportDBF(Dir, Data, "E0501701_4.ext");
                // One DocInfo covers all four files.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> Экспт Зведена змінни в базу дних </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0501601(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to TAB1, with PERDATE as text and ZVIT_KV as an integer.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(string));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // The output file name follows the form code.
                this.ExportDBF(Dir, Data, "E0501601.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> E0501501 Основні економічні показники діяльності неплатоспроможних банків, які перебувають у процесі виведення з ринку   </summary>
        /// <param name="Dir">Unloading directory</param>
        /// <param name="Edrpou">EDRPOU of unloading institution</param>
        /// <param name="Doc">Document</param>
        private void SaveE0501501(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to TAB1. The steps match SaveE0501601 except for the output name.
            DataTable dtMain = Data.Tables["TAB1"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(string));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // Writes E0501501.ext; the DocInfo after it records the control sum, or 0 when
                // FCtrlSum is null.
                this.ExportDBF(Dir, Data, "E0501501.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;

        }

        /// <summary> E0501401 Перелік банків, у статутному капіталі (власному капіталі) яких беруть участь юридичні особи публічного права та їх єдиних господарчих комплексів </summary>
        /// <param name="Dir">Каталог выгрузки</param>
        /// <param name="Edrpou">ЕДРПОУ выгружающего учреждения</param>
        private void SaveE0501401(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            // Same conversion step as the forms above; Doc is disposed at the end of this method.
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to MAIN, with PERDATE as text.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(string));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // The only output file for this form.
                this.ExportDBF(Dir, Data, "E0501401.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> E0501301 Інформація про фінансові холдинги банків</summary>
        private void SaveE0501301(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // Adds the columns to MAIN, with the same types as SaveE0501401.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(string));
            dtMain.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter)
                    dr["ZVIT_KV"] = (int) Math.Floor((double) PerDate.Month/3d);
            }

            try
            {
                // The DocInfo is added only after this write returns normally.
                this.ExportDBF(Dir, Data, "E0501301.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }

        /// <summary> E0501201 перелік банків та реєстраційних номерів банків, зареєстрованих в Україні </summary>
        /// <param name="Dir">Каталог выгрузки</param>
        /// <param name="Edrpou">ЕДРПОУ выгружающего учреждения</param>
        private void SaveE0501201(string Dir, string Edrpou, ZDocumentImplData Doc, Dictionary<string, int> dictVals)
        {
            DataSet Data = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            
            // This form adds no ZVIT_KV column. Instead it adds the code columns below, whose
            // values come from dictVals and from a reference-book lookup.
            DataTable dtMain = Data.Tables["MAIN"];
            dtMain.Columns.Add("EDRPOU", typeof(string));
            dtMain.Columns.Add("PERDATE", typeof(string));
            // These integer columns receive values only for keys present in dictVals. A missing
            // key leaves that column DBNull on every row.
            dtMain.Columns.Add("ROZM_IO", typeof(int));
            dtMain.Columns.Add("ROZM_IS", typeof(int));
            dtMain.Columns.Add("ROZM_FON", typeof(int));
            dtMain.Columns.Add("ROZM_OP", typeof(int));
            dtMain.Columns.Add("E_OZN", typeof(int));
            dtMain.Columns.Add("E_ATDCH", typeof(int));
            dtMain.Columns.Add("E_DAT", typeof(int));
            dtMain.Columns.Add("E_HKDCH", typeof(int));
            dtMain.Columns.Add("E_PIDPR", typeof(int));
            dtMain.Columns.Add("E_OPF", typeof(string));
            // The dictionary values are the same for every row. Only E_OPF can differ from row to
            // row, because it depends on each row's FIRM_OPFNM.
            foreach (DataRow dr in dtMain.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                // The year is stored as text, as in the other string-PERDATE forms, and no quarter
                // number is written for this form.
                dr["PERDATE"] = PerDate.Year;
                // dictVals must not be null once MAIN has at least one row, or this ContainsKey
                // call throws. Extra keys in the dictionary are ignored.
                if (dictVals.ContainsKey("ROZM_IO")) dr["ROZM_IO"] = dictVals["ROZM_IO"];
                if (dictVals.ContainsKey("ROZM_IS")) dr["ROZM_IS"] = dictVals["ROZM_IS"];
                if (dictVals.ContainsKey("ROZM_FON")) dr["ROZM_FON"] = dictVals["ROZM_FON"];
                if (dictVals.ContainsKey("ROZM_OP")) dr["ROZM_OP"] = dictVals["ROZM_OP"];
                if (dictVals.ContainsKey("E_OZN")) dr["E_OZN"] = dictVals["E_OZN"];
                if (dictVals.ContainsKey("E_ATDCH")) dr["E_ATDCH"] = dictVals["E_ATDCH"];
                if (dictVals.ContainsKey("E_DAT")) dr["E_DAT"] = dictVals["E_DAT"];
                if (dictVals.ContainsKey("E_HKDCH")) dr["E_HKDCH"] = dictVals["E_HKDCH"];
                if (dictVals.ContainsKey("E_PIDPR")) dr["E_PIDPR"] = dictVals["E_PIDPR"];
                // MAIN must have a FIRM_OPFNM column, or this indexer throws. Rows where it is
                // DBNull keep E_OPF empty.
                if (dr["FIRM_OPFNM"] != DBNull.Value)
                {
                    // Looks up the HBORGLEGAL reference book by its NAME field, using the trimmed
                    // text of FIRM_OPFNM. The lookup runs once for every row that has a value.
                    Dictionary<string, object> recOPF = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HBORGLEGAL", "NAME", dr["FIRM_OPFNM"].ToString().Trim());
                    // When the returned record has no NUM entry, E_OPF stays DBNull. Otherwise NUM
                    // is stored in the string column and converted to text.
                    if (recOPF.ContainsKey("NUM"))
                        dr["E_OPF"] = recOPF["NUM"];
                }
            }

            try
            {
                // Writes E0501201.ext after every row has its dictionary values and E_OPF filled.
                // Cleanup and the DocInfo work as in the other forms.
                this.ExportDBF(Dir, Data, "E0501201.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum == null ? 0 : Doc.FCtrlSum.Value));
            }
            finally
            {
                Data.Dispose();
                Data = null;
                Doc.Dispose();
                Doc = null;
            }

            return;
        }
    }
}
