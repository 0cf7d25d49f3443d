/*
 * Turns filled report documents into DBF export files, with one private Save method per form code.
 * Each method builds a DataSet from the document through VisualDocDSConverter. It then adds
 * identification columns to named tables: EDRPOU and, depending on the form, the reporting year,
 * the quarter number, a submission date or lookup codes. The whole DataSet goes to ExportDBF once
 * per output file name, and the template code, name and control sum are then recorded in the
 * shared DocInfos list. The methods read the shared PerDate, PerType and ActDate members, and each
 * one disposes both the DataSet and the passed document in a finally block, so the caller gives up
 * the document on the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;
using ZvitInterface;
using static ZvitInterface.ObjHelper;

namespace EvreTix.Issuers
{
    public partial class ExpDBFIssuers
    {
        /// <summary>
        /// Exports the form into three DBF files after stamping the rows of MAIN, TAB1 and TAB2
        /// with the enterprise code, the reporting year and, for quarterly periods, the quarter
        /// number.
        /// </summary>
        private void SaveE0501101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            // The converter builds a fresh DataSet from the document instance. The tables read
            // below must exist in it under these exact names, because the Tables indexer returns
            // null for an unknown name and the following Columns access then throws.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables["MAIN"];
            // Columns.Add throws DuplicateNameException if the converter already produced a column
            // with one of these names, so the form's own fields must not use them.
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(string));
            main.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                // PERDATE was added as a string column, so the integer year is stored as its
                // decimal text; every row gets the same year.
                row["PERDATE"] = PerDate.Year;                
                // Integer division maps the period month to a quarter number: months 3, 6, 9 and
                // 12 give 1, 2, 3 and 4. For any other period type ZVIT_KV stays DBNull, the
                // default value of a newly added column.
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }            

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            tab1.Columns.Add("PERDATE", typeof(string));
            tab1.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            DataTable tab2 = ds.Tables["TAB2"];
            tab2.Columns.Add("EDRPOU", typeof(string));
            tab2.Columns.Add("PERDATE", typeof(string));
            tab2.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in tab2.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                // Each call receives the whole DataSet and differs only in the target file name.
                // The files are written in this order, and an exception in any call skips the
                // remaining calls and the DocInfos entry.
                ExportDBF(Dir, ds, @"E0501101_1.ext");
                ExportDBF(Dir, ds, @"E0501101_2.ext");
                ExportDBF(Dir, ds, @"E0501101_3.ext");
                // This line is reached only after every export has returned, so DocInfos lists
                // only documents whose files were all written; a missing control sum is recorded
                // as 0.
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // Runs whether the exports succeed or throw; setting the locals to null has no
                // effect outside this method.
                ds.Dispose(); ds = null;
                // The document passed in is disposed here, so the caller must not use it after the
                // call; the caller's own variable still references the disposed object.
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// Writes a single file where only TAB2 gets the EDRPOU, year and quarter columns; any
        /// other tables in the DataSet reach ExportDBF unchanged.
        /// </summary>
        private void SaveE0500901(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab2 = ds.Tables["TAB2"];
            tab2.Columns.Add("EDRPOU", typeof(string));
            tab2.Columns.Add("PERDATE", typeof(string));
            tab2.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in tab2.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                // Same quarter rule as the other quarterly forms: a period in month 12 gives 12 /
                // 3 = 4.
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;

            }

            try
            {
                // There is one output file, and DocInfos is appended only if this call returns
                // without throwing.
                ExportDBF(Dir, ds, @"E0500901.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// Writes a single file with the identification columns added to TAB1 only.
        /// </summary>
        private void SaveE0500801(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            tab1.Columns.Add("PERDATE", typeof(string));
            // ZVIT_KV is created even for non-quarterly periods, so the column exists in TAB1
            // either way and holds DBNull when not filled.
            tab1.Columns.Add(@"ZVIT_KV", typeof(int));

            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, ds, @"E0500801.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Follows the same three-table, three-file pattern as SaveE0501101: MAIN, TAB1 and TAB2
        /// each get EDRPOU, year and quarter, then three files are exported in order before
        /// DocInfos is updated.
        /// </summary>
        private void SaveE0500701(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables["MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(string));
            main.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                // A period in month 6 gives 6 / 3 = 2 as the quarter number.
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            tab1.Columns.Add("PERDATE", typeof(string));
            tab1.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            DataTable tab2 = ds.Tables["TAB2"];
            tab2.Columns.Add("EDRPOU", typeof(string));
            tab2.Columns.Add("PERDATE", typeof(string));
            tab2.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in tab2.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;                
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                // All three calls share the same stamped DataSet; only the numeric suffix of the
                // file name changes.
                ExportDBF(Dir, ds, @"E0500701_1.ext");
                ExportDBF(Dir, ds, @"E0500701_2.ext");
                ExportDBF(Dir, ds, @"E0500701_3.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Writes a single file after stamping only the MAIN table with EDRPOU, year and quarter.
        /// </summary>
        private void SaveE0500601(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables["MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(string));
            main.Columns.Add(@"ZVIT_KV", typeof(int));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                // With a non-quarterly period, ZVIT_KV stays DBNull in every MAIN row while EDRPOU
                // and PERDATE are still set.
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, ds, @"E0500601.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Same MAIN-only stamping as SaveE0500601, written under its own file name.
        /// </summary>
        private void SaveE0500501(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables[@"MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(string));
            main.Columns.Add("ZVIT_KV", typeof(int));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, ds, @"E0500501.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Exports MAIN only. Besides EDRPOU and the year, it adds nine integer code columns filled
        /// from dictVals and a string column E_OPF, which is resolved through a reference-book
        /// lookup on each row.
        /// </summary>
        private void SaveE0500401(string Dir, string Edrpou, ZDocumentImplData Doc, Dictionary<string, int> dictVals)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables[@"MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            // Unlike the quarterly forms, PERDATE is an Int32 column here and no ZVIT_KV column is
            // added.
            main.Columns.Add("PERDATE", typeof(Int32));
            main.Columns.Add("ROZM_IO", typeof(Int32));
            main.Columns.Add("ROZM_IS", typeof(Int32));
            main.Columns.Add("ROZM_FON", typeof(Int32));
            main.Columns.Add("ROZM_OP", typeof(Int32));
            main.Columns.Add("E_OZN", typeof(Int32));
            main.Columns.Add("E_ATDCH", typeof(Int32));
            main.Columns.Add("E_DAT", typeof(Int32));
            main.Columns.Add("E_HKDCH", typeof(Int32));
            main.Columns.Add("E_PIDPR", typeof(Int32));
            main.Columns.Add("E_OPF", typeof(string));

            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                // Each key is optional: a key missing from dictVals leaves its column DBNull. The
                // same dictionary values are copied into every MAIN row.
                if (dictVals.ContainsKey("ROZM_IO")) row["ROZM_IO"] = dictVals["ROZM_IO"];
                if (dictVals.ContainsKey("ROZM_IS")) row["ROZM_IS"] = dictVals["ROZM_IS"];
                if (dictVals.ContainsKey("ROZM_FON")) row["ROZM_FON"] = dictVals["ROZM_FON"];
                if (dictVals.ContainsKey("ROZM_OP")) row["ROZM_OP"] = dictVals["ROZM_OP"];
                if (dictVals.ContainsKey("E_OZN")) row["E_OZN"] = dictVals["E_OZN"];
                if (dictVals.ContainsKey("E_ATDCH")) row["E_ATDCH"] = dictVals["E_ATDCH"];
                if (dictVals.ContainsKey("E_DAT")) row["E_DAT"] = dictVals["E_DAT"];
                if (dictVals.ContainsKey("E_HKDCH")) row["E_HKDCH"] = dictVals["E_HKDCH"];
                if (dictVals.ContainsKey("E_PIDPR")) row["E_PIDPR"] = dictVals["E_PIDPR"];
                // FIRM_OPFNM must be a column produced by the converter, because reading a column
                // name the table lacks throws ArgumentException. Rows where it is DBNull keep
                // E_OPF as DBNull.
                if (row["FIRM_OPFNM"] != DBNull.Value)
                {
                    // Matches the trimmed text against the NAME field of the HBORGLEGAL reference
                    // book, so surrounding spaces in the document do not prevent a match; the
                    // lookup runs once per row.
                    Dictionary<string, object> dict =
                               GetRefBook.GetRecordDirect(@"HBORGLEGAL", @"NAME", row["FIRM_OPFNM"].ToString().Trim());
                    // Without a NUM key in the result, E_OPF stays DBNull; otherwise the value is
                    // stored converted to text, since E_OPF is a string column.
                    if (dict.ContainsKey("NUM")) row["E_OPF"] = dict["NUM"];
                }
            }

            try
            {
                ExportDBF(Dir, ds, @"E0500401.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Minimal export: TAB1 rows get only EDRPOU, with no period columns, and then one file is
        /// written.
        /// </summary>
        private void SaveE0600201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                // Every TAB1 row gets the same enterprise code; with an empty TAB1 the column is
                // still added and the file is still exported.
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0600201.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Same minimal stamping as SaveE0600201, applied to MAIN instead of TAB1.
        /// </summary>
        private void SaveE0600101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables["MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0600101.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Stamps TAB1 with EDRPOU and the shared ActDate as DAT_POD before writing one file.
        /// </summary>
        private void SaveE0701301(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            // DAT_POD is a DateTime column, so ActDate is stored as a date value rather than as
            // text, and it is the same on every row.
            tab1.Columns.Add("DAT_POD", typeof(DateTime));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["DAT_POD"] = ActDate;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0701301.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// TAB1 receives only EDRPOU; no period or date columns are added for this form.
        /// </summary>
        private void SaveE0701201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0701201.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Same TAB1-only EDRPOU stamping as SaveE0701201, written to its own file.
        /// </summary>
        private void SaveE0701101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0701101.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Another TAB1-only form: the enterprise code is the only added column, and one file is
        /// written.
        /// </summary>
        private void SaveE0700901(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700901.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Like SaveE0701301, TAB1 gets EDRPOU plus ActDate as DAT_POD; the two forms differ only
        /// in their output file name.
        /// </summary>
        private void SaveE0700801(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            tab1.Columns.Add("DAT_POD", typeof(DateTime));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["DAT_POD"] = ActDate;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700801.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Adds EDRPOU to TAB1 and writes one file; no period information is stamped for this form.
        /// </summary>
        private void SaveE0700501(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700501.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Adds EDRPOU to TAB1 only and writes one file, following the same sequence of convert,
        /// stamp, export, record and dispose.
        /// </summary>
        private void SaveE0700701(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700701.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Adds EDRPOU to TAB1 and writes one file; DocInfos gets its entry only after the export
        /// returns.
        /// </summary>
        private void SaveE0700601(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700601.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// TAB1-only EDRPOU stamping followed by a single export to this form's file name.
        /// </summary>
        private void SaveE0700401(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700401.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Adds EDRPOU to TAB1 and writes one file; the document is disposed whether or not the
        /// export succeeds.
        /// </summary>
        private void SaveE0700301(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700301.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// TAB1-only EDRPOU stamping, exported to one file.
        /// </summary>
        private void SaveE0700201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700201.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Adds EDRPOU to TAB1 and writes one file; the MAIN table, if the converter produced one,
        /// is passed to ExportDBF unchanged.
        /// </summary>
        private void SaveE0700101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable tab1 = ds.Tables["TAB1"];
            tab1.Columns.Add("EDRPOU", typeof(string));
            foreach (DataRow row in tab1.Rows)
            {
                row["EDRPOU"] = Edrpou;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0700101.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Writes MAIN to two files whose names carry the _4_ infix, after stamping EDRPOU, the
        /// year as Int32 and the document card's modification date.
        /// </summary>
        private void SaveE0100107Zat(string Dir, string Edrpou, ZDocumentImplData E0100107)
        {
            DataSet ds = new VisualDocDSConverter(E0100107.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables[@"MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(Int32));
            main.Columns.Add("DATE", typeof(DateTime));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                // DATE comes from the document's own card data rather than ActDate, and it is the
                // same on every row.
                row["DATE"] = E0100107.FCardData.MODDATE;
            }

            try
            {
                // Both files get the same DataSet. If the first export throws, the second is
                // skipped and nothing is added to DocInfos.
                ExportDBF(Dir, ds, @"E0100107_4_1.ext");
                ExportDBF(Dir, ds, @"E0100107_4_2.ext");
                DocInfos.Add(new DocInfo(
                    E0100107.FTmpl.FTmplData.CHARCODE,
                    E0100107.FTmpl.FTmplData.NAME,
                    E0100107.FCtrlSum.HasValue ? E0100107.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100107.Dispose(); E0100107 = null;
            }
        }
        /// <summary>
        /// Same stamping as SaveE0100107Zat; it differs only in the _3_ infix of the output file
        /// names.
        /// </summary>
        private void SaveE0100107VAT(string Dir, string Edrpou, ZDocumentImplData E0100107)
        {
            DataSet ds = new VisualDocDSConverter(E0100107.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables[@"MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(Int32));
            main.Columns.Add("DATE", typeof(DateTime));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                row["DATE"] = E0100107.FCardData.MODDATE;
            }

            try
            {
                ExportDBF(Dir, ds, @"E0100107_3_1.ext");
                ExportDBF(Dir, ds, @"E0100107_3_2.ext");
                DocInfos.Add(new DocInfo(
                    E0100107.FTmpl.FTmplData.CHARCODE,
                    E0100107.FTmpl.FTmplData.NAME,
                    E0100107.FCtrlSum.HasValue ? E0100107.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100107.Dispose(); E0100107 = null;
            }
        }

        /// <summary>
        /// Quarterly variant of the same form: MAIN also gets ZVIT_KV, and the two output names are
        /// E0100107_2_1 and E0100107_2.
        /// </summary>
        private void SaveE0100107Quart(string Dir, string Edrpou, ZDocumentImplData E0100107)
        {
            DataSet ds = new VisualDocDSConverter(E0100107.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables[@"MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("PERDATE", typeof(Int32));
            main.Columns.Add("ZVIT_KV", typeof(int));
            main.Columns.Add("DATE", typeof(DateTime));
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["PERDATE"] = PerDate.Year;
                row["DATE"] = E0100107.FCardData.MODDATE;
                // A period in month 9 gives 9 / 3 = 3. For non-quarterly periods, ZVIT_KV stays
                // DBNull while DATE and PERDATE are still set.
                if (PerType == EPeriodType.Quarter) row["ZVIT_KV"] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, ds, @"E0100107_2_1.ext");
                ExportDBF(Dir, ds, @"E0100107_2.ext");
                DocInfos.Add(new DocInfo(
                    E0100107.FTmpl.FTmplData.CHARCODE,
                    E0100107.FTmpl.FTmplData.NAME,
                    E0100107.FCtrlSum.HasValue ? E0100107.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100107.Dispose(); E0100107 = null;
            }
        }
        /// <summary>
        /// Stamps MAIN with EDRPOU and ActDate as DAT_POD, then writes one file; unlike
        /// SaveE0701301, the date goes on MAIN rather than TAB1.
        /// </summary>
        private void SaveE0301502(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();

            DataTable main = ds.Tables["MAIN"];
            main.Columns.Add("EDRPOU", typeof(string));
            main.Columns.Add("DAT_POD", typeof(DateTime));            
            foreach (DataRow row in main.Rows)
            {
                row["EDRPOU"] = Edrpou;
                row["DAT_POD"] = ActDate;
            }
            try
            {
                ExportDBF(Dir, ds, @"E0301502.ext");
                DocInfos.Add(new DocInfo(
                    Doc.FTmpl.FTmplData.CHARCODE,
                    Doc.FTmpl.FTmplData.NAME,
                    Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
    }
}
