/*
 * Turns filled-in yearly report documents into DBF export files, with one Save method per report
 * code. Each method converts the document into a DataSet and adds EDRPOU and PERDATE columns to
 * the tables it names. It fills every row of those tables with the given Edrpou and the year of
 * PerDate. Some methods also turn region or legal-form names into reference-book numbers in extra
 * columns. Each then calls ExportDBF once per output file name with the same directory and
 * DataSet, and appends a DocInfo entry to DocInfos only after every export returns; a finally
 * block disposes both the DataSet and the passed document.
 */
using System;
using System.Windows.Forms;
using ZvitInterface;
using System.Data;

namespace EvreTix.Issuers
{
    public partial class ExpDBFIssuers
    {
        /// <summary>
        /// Prepares seven tables (MAIN and TAB1 to TAB6), then writes nine files named
        /// E0201304_1.ext to E0201304_9.ext. Dir and Edrpou are passed on as given, with no checks
        /// here. The method owns the document from here on: it disposes it before returning,
        /// whether or not the exports succeed.
        /// </summary>
        private void SaveE0201304(String Dir, String Edrpou, ZDocumentImplData E0201304)
        {
            // Every method here builds its DataSet with the same converter flags, false and true.
            // The tables below are fetched by name, and a DataTableCollection lookup of a missing
            // name returns null. A form whose converted DataSet lacks one of these tables
            // therefore fails at the first Columns.Add, before the try block is reached.
            DataSet ds = new VisualDocDSConverter(E0201304.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            // Columns.Add throws a DuplicateNameException if the converter already produced a
            // column with this name, so EDRPOU and PERDATE must not be among the form's own
            // fields. A new column holds DBNull in existing rows, which is why the loop then
            // writes every row.
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            // Every row of every prepared table gets the same two values: the Edrpou argument as
            // text and PerDate.Year as an int. If PerDate.Year is Y, each row's PERDATE becomes Y.
            // An empty table still gains both columns; the loop just does nothing.
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            // TAB1 through TAB6 get exactly the same two columns and values as MAIN. Changing the
            // columns or values for one form means editing each of these blocks, since no helper
            // is shared.
            DataTable t2 = ds.Tables["TAB1"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t3 = ds.Tables["TAB2"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t4 = ds.Tables["TAB3"];
            t4.Columns.Add("EDRPOU", typeof(string));
            t4.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t4.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t5 = ds.Tables["TAB4"];
            t5.Columns.Add("EDRPOU", typeof(string));
            t5.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t5.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t6 = ds.Tables["TAB5"];
            t6.Columns.Add("EDRPOU", typeof(string));
            t6.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t6.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t7 = ds.Tables["TAB6"];
            t7.Columns.Add("EDRPOU", typeof(string));
            t7.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t7.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            // Only the file name changes between calls; each export receives the whole DataSet
            // with all prepared tables. The calls run in order, so an exception in one skips the
            // later exports and the DocInfos entry, while the finally still runs.
            try
            {
                this.ExportDBF(Dir, ds, "E0201304_1.ext");
                this.ExportDBF(Dir, ds, "E0201304_2.ext");
                this.ExportDBF(Dir, ds, "E0201304_3.ext");
                this.ExportDBF(Dir, ds, "E0201304_4.ext");
                this.ExportDBF(Dir, ds, "E0201304_5.ext");
                this.ExportDBF(Dir, ds, "E0201304_6.ext");
                this.ExportDBF(Dir, ds, "E0201304_7.ext");
                this.ExportDBF(Dir, ds, "E0201304_8.ext");
                this.ExportDBF(Dir, ds, "E0201304_9.ext");
                // The entry records the template's CHARCODE and NAME plus the control sum. A
                // document whose FCtrlSum is null is recorded with 0; one whose FCtrlSum holds
                // 1500 is recorded with 1500.
                DocInfos.Add(new DocInfo(E0201304.FTmpl.FTmplData.CHARCODE, E0201304.FTmpl.FTmplData.NAME, E0201304.FCtrlSum == null ? 0 : E0201304.FCtrlSum.Value));
            }
            finally
            {
                // Disposal runs whether the exports succeed or throw. Setting ds and the parameter
                // to null clears only these local references; the caller's variable still points
                // to the disposed document and must not be used again.
                ds.Dispose();
                ds = null;
                E0201304.Dispose();
                E0201304 = null;
            }
        }

        /// <summary>
        /// Same flow as SaveE0201304, but with ten prepared tables (MAIN and TAB1 to TAB9) and ten
        /// output files, suffixed _1 to _10.
        /// </summary>
        private void SaveE0201104(String Dir, String Edrpou, ZDocumentImplData E0201104)
        {
            // The tables looked up below must all exist in the converted DataSet. A missing one
            // gives a null table and a failure before any file is written.
            DataSet ds = new VisualDocDSConverter(E0201104.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t2 = ds.Tables["TAB1"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t3 = ds.Tables["TAB2"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t4 = ds.Tables["TAB3"];
            t4.Columns.Add("EDRPOU", typeof(string));
            t4.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t4.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t5 = ds.Tables["TAB4"];
            t5.Columns.Add("EDRPOU", typeof(string));
            t5.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t5.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t6 = ds.Tables["TAB5"];
            t6.Columns.Add("EDRPOU", typeof(string));
            t6.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t6.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t7 = ds.Tables["TAB6"];
            t7.Columns.Add("EDRPOU", typeof(string));
            t7.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t7.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            // TAB7 to TAB9 extend the E0201304 set of tables; each gets the same EDRPOU and
            // PERDATE columns, filled on every row.
            DataTable t8 = ds.Tables["TAB7"];
            t8.Columns.Add("EDRPOU", typeof(string));
            t8.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t8.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t9 = ds.Tables["TAB8"];
            t9.Columns.Add("EDRPOU", typeof(string));
            t9.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t9.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t10 = ds.Tables["TAB9"];
            t10.Columns.Add("EDRPOU", typeof(string));
            t10.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t10.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // The ten exports run in suffix order from _1 to _10, all from the one DataSet.
                this.ExportDBF(Dir, ds, "E0201104_1.ext");
                this.ExportDBF(Dir, ds, "E0201104_2.ext");
                this.ExportDBF(Dir, ds, "E0201104_3.ext");
                this.ExportDBF(Dir, ds, "E0201104_4.ext");
                this.ExportDBF(Dir, ds, "E0201104_5.ext");
                this.ExportDBF(Dir, ds, "E0201104_6.ext");
                this.ExportDBF(Dir, ds, "E0201104_7.ext");
                this.ExportDBF(Dir, ds, "E0201104_8.ext");
                this.ExportDBF(Dir, ds, "E0201104_9.ext");
                this.ExportDBF(Dir, ds, "E0201104_10.ext");
                // Reached only after all ten exports return, so DocInfos lists this form only when
                // every one of its files was written without an exception.
                DocInfos.Add(new DocInfo(E0201104.FTmpl.FTmplData.CHARCODE, E0201104.FTmpl.FTmplData.NAME, E0201104.FCtrlSum == null ? 0 : E0201104.FCtrlSum.Value));
            }
            finally
            {
                // Both the DataSet and the ZDocumentImplData are released here on success and on
                // failure alike.
                ds.Dispose();
                ds = null;
                E0201104.Dispose();
                E0201104 = null;
            }
        }

        /// <summary>
        /// Single-table form: only MAIN is prepared, and a single file, E0200904.ext, is written.
        /// </summary>
        private void SaveE0200904(String Dir, String Edrpou, ZDocumentImplData E0200904)
        {
            DataSet ds = new VisualDocDSConverter(E0200904.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // One export, then the DocInfos entry. If the export throws, the entry is skipped
                // and the finally still disposes both objects.
                this.ExportDBF(Dir, ds, "E0200904.ext");
                DocInfos.Add(new DocInfo(E0200904.FTmpl.FTmplData.CHARCODE, E0200904.FTmpl.FTmplData.NAME, E0200904.FCtrlSum == null ? 0 : E0200904.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200904.Dispose();
                E0200904 = null;
            }
        }

        /// <summary>
        /// Only TAB1 is prepared here, not MAIN, so this form's DataSet must contain a TAB1 table.
        /// Any MAIN table it has is left without the added columns.
        /// </summary>
        private void SaveE0203303(String Dir, String Edrpou, ZDocumentImplData E0203303)
        {
            DataSet ds = new VisualDocDSConverter(E0203303.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0203303.ext");
                DocInfos.Add(new DocInfo(E0203303.FTmpl.FTmplData.CHARCODE, E0203303.FTmpl.FTmplData.NAME, E0203303.FCtrlSum == null ? 0 : E0203303.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0203303.Dispose();
                E0203303 = null;
            }
        }

        /// <summary>
        /// Same steps as SaveE0203303: TAB1 is the only table given EDRPOU and PERDATE, and a
        /// single file, E0203203.ext, is written.
        /// </summary>
        private void SaveE0203203(String Dir, String Edrpou, ZDocumentImplData E0203203)
        {
            DataSet ds = new VisualDocDSConverter(E0203203.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0203203.ext");
                DocInfos.Add(new DocInfo(E0203203.FTmpl.FTmplData.CHARCODE, E0203203.FTmpl.FTmplData.NAME, E0203203.FCtrlSum == null ? 0 : E0203203.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0203203.Dispose();
                E0203203 = null;
            }
        }

        /// <summary>
        /// Same steps again, with TAB1 prepared and a single E0203103.ext file written.
        /// </summary>
        private void SaveE0203103(String Dir, String Edrpou, ZDocumentImplData E0203103)
        {
            DataSet ds = new VisualDocDSConverter(E0203103.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0203103.ext");
                DocInfos.Add(new DocInfo(E0203103.FTmpl.FTmplData.CHARCODE, E0203103.FTmpl.FTmplData.NAME, E0203103.FCtrlSum == null ? 0 : E0203103.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0203103.Dispose();
                E0203103 = null;
            }
        }

        /// <summary>
        /// MAIN is the only table prepared; one file, E0202903.ext, is written.
        /// </summary>
        private void SaveE0202903(String Dir, String Edrpou, ZDocumentImplData E0202903)
        {
            DataSet ds = new VisualDocDSConverter(E0202903.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0202903.ext");
                DocInfos.Add(new DocInfo(E0202903.FTmpl.FTmplData.CHARCODE, E0202903.FTmpl.FTmplData.NAME, E0202903.FCtrlSum == null ? 0 : E0202903.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0202903.Dispose();
                E0202903 = null;
            }
        }

        /// <summary>
        /// Same single-table flow on MAIN, writing E0202803.ext.
        /// </summary>
        private void SaveE0202803(String Dir, String Edrpou, ZDocumentImplData E0202803)
        {
            DataSet ds = new VisualDocDSConverter(E0202803.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0202803.ext");
                DocInfos.Add(new DocInfo(E0202803.FTmpl.FTmplData.CHARCODE, E0202803.FTmpl.FTmplData.NAME, E0202803.FCtrlSum == null ? 0 : E0202803.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0202803.Dispose();
                E0202803 = null;
            }
        }

        /// <summary>
        /// TAB1 is the only table prepared; one file, E0201503.ext, is written.
        /// </summary>
        private void SaveE0201503(String Dir, String Edrpou, ZDocumentImplData E0201503)
        {
            DataSet ds = new VisualDocDSConverter(E0201503.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0201503.ext");
                DocInfos.Add(new DocInfo(E0201503.FTmpl.FTmplData.CHARCODE, E0201503.FTmpl.FTmplData.NAME, E0201503.FCtrlSum == null ? 0 : E0201503.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0201503.Dispose();
                E0201503 = null;
            }
        }

        /// <summary>
        /// Only TAB2 is prepared. Besides the usual two columns it gains G_OBL, filled from the
        /// HBREGION reference book by matching TAB2_FIRM_OBL text against the NAME field.
        /// </summary>
        private void SaveE0201403(String Dir, String Edrpou, ZDocumentImplData E0201403)
        {
            DataSet ds = new VisualDocDSConverter(E0201403.GetDocumentInstance(), false, true).GetDS();

            DataTable t2 = ds.Tables["TAB2"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            // G_OBL is added as a string column before the loop, so every row has it. It stays
            // DBNull wherever the lookup below finds nothing.
            t2.Columns.Add("G_OBL", typeof(string));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;

                // DBNull cells skip the lookup. Any other value is turned into text and trimmed
                // first, so a stored name with leading or trailing spaces still matches a NAME
                // without them.
                if (r["TAB2_FIRM_OBL"] != DBNull.Value)
                {
                    // This method reaches the reference book through ObjHelper.GetRefBook, while
                    // the other lookup methods in this file resolve IRefBook from
                    // MELVILIAEnvironment into a local variable. For example, a cell holding "  X
                    // " is looked up as "X"; if HBREGION has a record with NAME "X" and NUM 7,
                    // that row's G_OBL receives 7.
                    var findFDatas = ObjHelper.GetRefBook.GetRecordDirect("HBREGION", "NAME", r["TAB2_FIRM_OBL"].ToString().Trim());
                    // The ContainsKey check means a name with no record, or a record without NUM,
                    // leaves G_OBL as DBNull instead of throwing.
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["G_OBL"] = findFDatas["NUM"];
                    }
                }
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0201403.ext");
                DocInfos.Add(new DocInfo(E0201403.FTmpl.FTmplData.CHARCODE, E0201403.FTmpl.FTmplData.NAME, E0201403.FCtrlSum == null ? 0 : E0201403.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0201403.Dispose();
                E0201403 = null;
            }
        }

        /// <summary>
        /// Prepares only TAB1, adding OB_OBL and OB_OPF alongside the usual columns. The reference
        /// book is resolved once, before the row loop, and reused for both lookups on every row.
        /// </summary>
        private void SaveE0201003(String Dir, String Edrpou, ZDocumentImplData E0201003)
        {
            DataSet ds = new VisualDocDSConverter(E0201003.GetDocumentInstance(), false, true).GetDS();
            IRefBook GetRefBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRefBook>();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            t1.Columns.Add("OB_OBL", typeof(string));
            t1.Columns.Add("OB_OPF", typeof(string));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;

                // Legal form: the trimmed TAB1_OB_OPF text is matched against NAME in HBORGLEGAL,
                // and the record's NUM is copied into OB_OPF.
                if (r["TAB1_OB_OPF"] != DBNull.Value)
                {
                    var findFDatas = GetRefBook.GetRecordDirect("HBORGLEGAL", "NAME", r["TAB1_OB_OPF"].ToString().Trim());
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["OB_OPF"] = findFDatas["NUM"];
                    }
                }

                // Region: the same matching against HBREGION fills OB_OBL. The two lookups are
                // independent, so one row can end with OB_OPF filled and OB_OBL still DBNull.
                if (r["TAB1_OB_OBL"] != DBNull.Value)
                {
                    var findFDatas = GetRefBook.GetRecordDirect("HBREGION", "NAME", r["TAB1_OB_OBL"].ToString().Trim());
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["OB_OBL"] = findFDatas["NUM"];
                    }
                }
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0201003.ext");
                DocInfos.Add(new DocInfo(E0201003.FTmpl.FTmplData.CHARCODE, E0201003.FTmpl.FTmplData.NAME, E0201003.FCtrlSum == null ? 0 : E0201003.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0201003.Dispose();
                E0201003 = null;
            }
        }

        /// <summary>
        /// Only TAB1 is prepared, and one file, E0200803.ext, is written.
        /// </summary>
        private void SaveE0200803(String Dir, String Edrpou, ZDocumentImplData E0200803)
        {
            DataSet ds = new VisualDocDSConverter(E0200803.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["TAB1"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0200803.ext");
                DocInfos.Add(new DocInfo(E0200803.FTmpl.FTmplData.CHARCODE, E0200803.FTmpl.FTmplData.NAME, E0200803.FCtrlSum == null ? 0 : E0200803.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200803.Dispose();
                E0200803 = null;
            }
        }

        /// <summary>
        /// Prepares MAIN, TAB1 and TAB2 and writes three files. The reference book is resolved
        /// first but used only for the O_OBL region column on TAB1.
        /// </summary>
        private void SaveE0200703(String Dir, String Edrpou, ZDocumentImplData E0200703)
        {
            IRefBook GetRefBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRefBook>();
            DataSet ds = new VisualDocDSConverter(E0200703.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t2 = ds.Tables["TAB1"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            // O_OBL exists only on TAB1. MAIN and TAB2 receive just EDRPOU and PERDATE.
            t2.Columns.Add("O_OBL", typeof(string));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;

                // Rows whose TAB1_O_OBL is DBNull, or whose trimmed text has no HBREGION record
                // carrying NUM, keep O_OBL as DBNull.
                if (r["TAB1_O_OBL"] != DBNull.Value)
                {
                    var findFDatas = GetRefBook.GetRecordDirect("HBREGION", "NAME", r["TAB1_O_OBL"].ToString().Trim());
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["O_OBL"] = findFDatas["NUM"];
                    }
                }
            }

            DataTable t3 = ds.Tables["TAB2"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // Three files come from the one DataSet; their names differ only in the _1 to _3
                // suffix.
                this.ExportDBF(Dir, ds, "E0200703_1.ext");
                this.ExportDBF(Dir, ds, "E0200703_2.ext");
                this.ExportDBF(Dir, ds, "E0200703_3.ext");
                DocInfos.Add(new DocInfo(E0200703.FTmpl.FTmplData.CHARCODE, E0200703.FTmpl.FTmplData.NAME, E0200703.FCtrlSum == null ? 0 : E0200703.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200703.Dispose();
                E0200703 = null;
            }
        }

        /// <summary>
        /// Same tables and file count as SaveE0200703, but with no reference-book lookup, so TAB1
        /// gets only EDRPOU and PERDATE.
        /// </summary>
        private void SaveE0200603(String Dir, String Edrpou, ZDocumentImplData E0200603)
        {
            DataSet ds = new VisualDocDSConverter(E0200603.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t2 = ds.Tables["TAB1"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t3 = ds.Tables["TAB2"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // The three exports run in order; the DocInfos entry below depends on all three
                // returning.
                this.ExportDBF(Dir, ds, "E0200603_1.ext");
                this.ExportDBF(Dir, ds, "E0200603_2.ext");
                this.ExportDBF(Dir, ds, "E0200603_3.ext");
                DocInfos.Add(new DocInfo(E0200603.FTmpl.FTmplData.CHARCODE, E0200603.FTmpl.FTmplData.NAME, E0200603.FCtrlSum == null ? 0 : E0200603.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200603.Dispose();
                E0200603 = null;
            }
        }

        /// <summary>
        /// MAIN is the only table prepared; one file, E0200503.ext, is written.
        /// </summary>
        private void SaveE0200503(String Dir, String Edrpou, ZDocumentImplData E0200503)
        {
            DataSet ds = new VisualDocDSConverter(E0200503.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                this.ExportDBF(Dir, ds, "E0200503.ext");
                DocInfos.Add(new DocInfo(E0200503.FTmpl.FTmplData.CHARCODE, E0200503.FTmpl.FTmplData.NAME, E0200503.FCtrlSum == null ? 0 : E0200503.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200503.Dispose();
                E0200503 = null;
            }
        }

        /// <summary>
        /// Same steps as SaveE0200703, including the O_OBL region number on TAB1, but writing the
        /// E0200403 file names.
        /// </summary>
        private void SaveE0200403(String Dir, String Edrpou, ZDocumentImplData E0200403)
        {
            IRefBook GetRefBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRefBook>();
            DataSet ds = new VisualDocDSConverter(E0200403.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t2 = ds.Tables["TAB1"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            t2.Columns.Add("O_OBL", typeof(string));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;

                // A DBNull TAB1_O_OBL skips the lookup. Otherwise the trimmed text must equal an
                // HBREGION NAME whose record carries NUM, or O_OBL stays DBNull.
                if (r["TAB1_O_OBL"] != DBNull.Value)
                {
                    var findFDatas = GetRefBook.GetRecordDirect("HBREGION", "NAME", r["TAB1_O_OBL"].ToString().Trim());
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["O_OBL"] = findFDatas["NUM"];
                    }
                }
            }

            DataTable t3 = ds.Tables["TAB2"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // Three exports share the same DataSet and directory; only the suffix _1 to _3
                // differs.
                this.ExportDBF(Dir, ds, "E0200403_1.ext");
                this.ExportDBF(Dir, ds, "E0200403_2.ext");
                this.ExportDBF(Dir, ds, "E0200403_3.ext");
                DocInfos.Add(new DocInfo(E0200403.FTmpl.FTmplData.CHARCODE, E0200403.FTmpl.FTmplData.NAME, E0200403.FCtrlSum == null ? 0 : E0200403.FCtrlSum.Value));
            }
            finally
            {
                ds.Dispose();
                ds = null;
                E0200403.Dispose();
                E0200403 = null;
            }
        }

        /// <summary>
        /// Prepares MAIN, TAB2, TAB3 and TAB8 and writes five files; no other table gets the added
        /// columns. MAIN also gains E_OPF, a legal-form number looked up from FIRM_OPFNM.
        /// </summary>
        private void SaveE0200303(String Dir, String Edrpou, ZDocumentImplData E0200303)
        {
            IRefBook GetRefBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRefBook>();
            DataSet ds = new VisualDocDSConverter(E0200303.GetDocumentInstance(), false, true).GetDS();

            DataTable t1 = ds.Tables["MAIN"];
            t1.Columns.Add("EDRPOU", typeof(string));
            t1.Columns.Add("PERDATE", typeof(int));
            t1.Columns.Add("E_OPF", typeof(string));
            foreach (DataRow r in t1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;

                // The legal-form name comes from FIRM_OPFNM on MAIN, not from a TAB-prefixed
                // column. A DBNull name, or a trimmed name with no HBORGLEGAL record carrying NUM,
                // leaves E_OPF as DBNull.
                if (r["FIRM_OPFNM"] != DBNull.Value)
                {
                    var findFDatas = GetRefBook.GetRecordDirect("HBORGLEGAL", "NAME", r["FIRM_OPFNM"].ToString().Trim());
                    if (findFDatas.ContainsKey("NUM"))
                    {
                        r["E_OPF"] = findFDatas["NUM"];
                    }
                }
            }

            DataTable t2 = ds.Tables["TAB2"];
            t2.Columns.Add("EDRPOU", typeof(string));
            t2.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t2.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            DataTable t3 = ds.Tables["TAB3"];
            t3.Columns.Add("EDRPOU", typeof(string));
            t3.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t3.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            // TAB8 is handled right after TAB3. The local is named t4 because it is the fourth
            // table prepared here, not after the table's own name.
            DataTable t4 = ds.Tables["TAB8"];
            t4.Columns.Add("EDRPOU", typeof(string));
            t4.Columns.Add("PERDATE", typeof(int));
            foreach (DataRow r in t4.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                // Five files, _1 to _5, are written from the one DataSet. An exception in any of
                // them skips the rest and the DocInfos entry.
                this.ExportDBF(Dir, ds, "E0200303_1.ext");
                this.ExportDBF(Dir, ds, "E0200303_2.ext");
                this.ExportDBF(Dir, ds, "E0200303_3.ext");
                this.ExportDBF(Dir, ds, "E0200303_4.ext");
                this.ExportDBF(Dir, ds, "E0200303_5.ext");
                DocInfos.Add(new DocInfo(E0200303.FTmpl.FTmplData.CHARCODE, E0200303.FTmpl.FTmplData.NAME, E0200303.FCtrlSum == null ? 0 : E0200303.FCtrlSum.Value));
            }
            finally
            {
                // As in every method here, the DataSet and the document are disposed even when an
                // export fails, and the exception then propagates to the caller.
                ds.Dispose();
                ds = null;
                E0200303.Dispose();
                E0200303 = null;
            }
        }
    }
}
