/*
 * Converts each supported form into a DataSet, adds fixed columns to its rows, and writes it out
 * through one or more named DBF exports. Every Save method takes the same path:
 * VisualDocDSConverter turns the document instance into tables, and the method adds columns to
 * MAIN or TAB1 to TAB4. These always include the Edrpou argument and PerDate.Year, and some forms
 * also get DATE, ZVIT_KV or a reference-book number. The whole DataSet then goes to ExportDBF once
 * per name, and a DocInfo is appended to DocInfos after the last export returns. The methods read
 * PerDate and PerType and append to DocInfos, all shared with the rest of the partial class. Each
 * method calls Dispose on both the DataSet and the document it was handed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MELVILIA;
using ZvitInterface;
using ZvitData;


namespace EvreTix.Issuers
{
    public partial class ExpDBFIssuers
    {

        /// <summary>
        /// Exports the S0104104 form through a single name, adding only EDRPOU and PERDATE to MAIN.
        /// </summary>
        private void SaveS0104104(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";

            // Every Save method builds the converter with the same flags, false and true. The
            // table names read afterwards, MAIN and TAB1 to TAB4, must exist in the DataSet it
            // returns.
            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            // DataSet.Tables returns null for a missing name, so if the converter produces no MAIN
            // table the next line throws NullReferenceException.
            DataTable MAIN = DS.Tables["MAIN"];
            // Columns.Add throws DuplicateNameException if the converter already produced a column
            // with this name, so EDRPOU and PERDATE must be new to MAIN.
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));

            // Every MAIN row gets the same Edrpou string and only the year of PerDate as an int.
            // Month and day are dropped, so any date within one year gives the same PERDATE.
            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
            }

            // Only the exports and the DocInfos entry are inside the try. Exceptions from the
            // converter or from the column setup above propagate before the try begins.
            try
            {
                // ExportDBF receives the whole DataSet, not just MAIN, together with the name
                // string.
                ExportDBF(Dir, DS, "S0104104.ext");

                // The DocInfo is appended only after ExportDBF returns, so an export that throws
                // leaves DocInfos without an entry for this document. A null FCtrlSum is recorded
                // as 0.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                // The finally block disposes the DataSet first and then the document. Setting the
                // parameters to null changes only this method's copies of the references; the
                // caller's variables still point at the disposed objects.
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the S0105004 form. Besides EDRPOU and PERDATE, it stamps each MAIN row with the
        /// card's MODDATE in a DateTime column, then runs the same DataSet through eight exports.
        /// </summary>
        private void SaveS0105004(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // The same MODDATE is copied into every MAIN row. The column is typed DateTime, so
                // a value that cannot convert to DateTime makes the DataRow setter throw
                // ArgumentException.
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
            }

            try
            {
                // The exports run in order, from _1 to _8, against one DataSet. If one throws, the
                // later ones are skipped, earlier ones are not undone here, and DocInfos gets no
                // entry.
                ExportDBF(Dir, DS, "S0105004_1.ext");
                ExportDBF(Dir, DS, "S0105004_2.ext");
                ExportDBF(Dir, DS, "S0105004_3.ext");
                ExportDBF(Dir, DS, "S0105004_4.ext");
                ExportDBF(Dir, DS, "S0105004_5.ext");
                ExportDBF(Dir, DS, "S0105004_6.ext");
                ExportDBF(Dir, DS, "S0105004_7.ext");
                ExportDBF(Dir, DS, "S0105004_8.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the S0104003 form with the same three added MAIN columns as S0105004 (EDRPOU,
        /// PERDATE and DATE), but through three exports.
        /// </summary>
        private void SaveS0104003(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
            }

            try
            {
                // The three exports share the DataSet unchanged between calls, since nothing here
                // alters it after the columns are filled.
                ExportDBF(Dir, DS, "S0104003_1.ext");
                ExportDBF(Dir, DS, "S0104003_2.ext");
                ExportDBF(Dir, DS, "S0104003_3.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the S0100305 form with EDRPOU, PERDATE and DATE on MAIN and two exports,
        /// following the same order and disposal rules as the forms above.
        /// </summary>
        private void SaveS0100305(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
            }

            try
            {
                ExportDBF(Dir, DS, "S0100305_1.ext");
                ExportDBF(Dir, DS, "S0100305_2.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the E0201903 form. It adds EDRPOU and PERDATE to MAIN and to the four detail
        /// tables TAB1 to TAB4, and it also resolves the FU_OBL text in MAIN into a number in a new
        /// E_OBL column. All five tables must be present in the converted DataSet.
        /// </summary>
        private void SaveE0201903(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string E_OBL_COLUMN = "E_OBL";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            // E_OBL is added as a string column, so the NUM value found below is stored through
            // the DataRow's conversion to string.
            MAIN.Columns.Add(E_OBL_COLUMN, typeof(string));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // FU_OBL is read by name, so the converter must supply that column in MAIN or the
                // indexer throws ArgumentException. A DBNull FU_OBL skips the lookup and leaves
                // E_OBL as DBNull.
                if (mainRow["FU_OBL"] != DBNull.Value)
                {
                    // Looks up the HBREGION reference book by its NAME field with the trimmed
                    // FU_OBL text, so leading and trailing spaces in the form do not prevent a
                    // match.
                    Dictionary<string, object> attrs = ObjHelper.GetRefBook.GetRecordDirect("HBREGION", "NAME", mainRow["FU_OBL"].ToString().Trim());
                    // A returned record without a NUM key leaves E_OBL as DBNull instead of
                    // raising an error, so an unknown region name still exports.
                    if (attrs.ContainsKey("NUM"))
                        mainRow[E_OBL_COLUMN] = attrs["NUM"];
                }
            }

            // The detail tables receive only the two shared columns, not E_OBL, and each of their
            // rows carries the same EDRPOU and PERDATE values as MAIN.
            DataTable TAB1 = DS.Tables["TAB1"];
            TAB1.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB1.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB1row in TAB1.Rows)
            {
                TAB1row[EDRPOU_COLUMN] = Edrpou;
                TAB1row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB2 = DS.Tables["TAB2"];
            TAB2.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB2.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB2row in TAB2.Rows)
            {
                TAB2row[EDRPOU_COLUMN] = Edrpou;
                TAB2row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB3 = DS.Tables["TAB3"];
            TAB3.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB3.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB3row in TAB3.Rows)
            {
                TAB3row[EDRPOU_COLUMN] = Edrpou;
                TAB3row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB4 = DS.Tables["TAB4"];
            TAB4.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB4.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB4row in TAB4.Rows)
            {
                TAB4row[EDRPOU_COLUMN] = Edrpou;
                TAB4row[PERDATE_COLUMN] = PerDate.Year;
            }

            try
            {
                // Seven exports run in order over the same DataSet, and each gets all five tables.
                ExportDBF(Dir, DS, "E0201903_1.ext");
                ExportDBF(Dir, DS, "E0201903_2.ext");
                ExportDBF(Dir, DS, "E0201903_3.ext");
                ExportDBF(Dir, DS, "E0201903_4.ext");
                ExportDBF(Dir, DS, "E0201903_5.ext");
                ExportDBF(Dir, DS, "E0201903_6.ext");
                ExportDBF(Dir, DS, "E0201903_7.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the E0201803 form. Unlike the other forms, MAIN is not touched: only TAB1 and
        /// TAB2 get EDRPOU and PERDATE, and any MAIN the converter produced is passed to ExportDBF
        /// unchanged.
        /// </summary>
        private void SaveE0201803(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable TAB1 = DS.Tables["TAB1"];
            TAB1.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB1.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB1row in TAB1.Rows)
            {
                TAB1row[EDRPOU_COLUMN] = Edrpou;
                TAB1row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB2 = DS.Tables["TAB2"];
            TAB2.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB2.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB2row in TAB2.Rows)
            {
                TAB2row[EDRPOU_COLUMN] = Edrpou;
                TAB2row[PERDATE_COLUMN] = PerDate.Year;
            }

            try
            {
                // The two exports are the only output. If the second throws, the first has already
                // run and no DocInfo is recorded.
                ExportDBF(Dir, DS, "E0201803_1.ext");
                ExportDBF(Dir, DS, "E0201803_2.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the E0201703 form. It adds EDRPOU and PERDATE to MAIN and TAB1 to TAB4 like
        /// E0201903, but without the region lookup, and runs seven exports.
        /// </summary>
        private void SaveE0201703(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB1 = DS.Tables["TAB1"];
            TAB1.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB1.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB1row in TAB1.Rows)
            {
                TAB1row[EDRPOU_COLUMN] = Edrpou;
                TAB1row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB2 = DS.Tables["TAB2"];
            TAB2.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB2.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB2row in TAB2.Rows)
            {
                TAB2row[EDRPOU_COLUMN] = Edrpou;
                TAB2row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB3 = DS.Tables["TAB3"];
            TAB3.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB3.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB3row in TAB3.Rows)
            {
                TAB3row[EDRPOU_COLUMN] = Edrpou;
                TAB3row[PERDATE_COLUMN] = PerDate.Year;
            }

            DataTable TAB4 = DS.Tables["TAB4"];
            TAB4.Columns.Add(EDRPOU_COLUMN, typeof(string));
            TAB4.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow TAB4row in TAB4.Rows)
            {
                TAB4row[EDRPOU_COLUMN] = Edrpou;
                TAB4row[PERDATE_COLUMN] = PerDate.Year;
            }

            try
            {
                // Each of the seven calls receives the identical DataSet, including all five
                // tables with the two added columns.
                ExportDBF(Dir, DS, "E0201703_1.ext");
                ExportDBF(Dir, DS, "E0201703_2.ext");
                ExportDBF(Dir, DS, "E0201703_3.ext");
                ExportDBF(Dir, DS, "E0201703_4.ext");
                ExportDBF(Dir, DS, "E0201703_5.ext");
                ExportDBF(Dir, DS, "E0201703_6.ext");
                ExportDBF(Dir, DS, "E0201703_7.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports the E0800201 form from MAIN alone with EDRPOU and PERDATE, through one export.
        /// </summary>
        private void SaveE0800201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
            }

            try
            {
                ExportDBF(Dir, DS, "E0800201.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));

            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the E0800101 form. Unlike E0201903, E_OBL is not added here. The converter must
        /// already supply it in MAIN, and the lookup overwrites the region name in place with its
        /// number.
        /// </summary>
        private void SaveE0800101(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string E_OBL_COLUMN = "E_OBL";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // If MAIN lacks an E_OBL column, this indexer throws ArgumentException. A DBNull
                // value skips the lookup.
                if (mainRow[E_OBL_COLUMN] != DBNull.Value)
                {
                    // The trimmed E_OBL text is looked up in HBREGION by NAME. On a hit, the same
                    // cell is overwritten with NUM in the column's existing type; if that type
                    // cannot hold NUM, the assignment throws. On a miss, the original name stays
                    // in the cell and is exported as it is.
                    Dictionary<string, object> attrs = ObjHelper.GetRefBook.GetRecordDirect("HBREGION", "NAME", mainRow[E_OBL_COLUMN].ToString().Trim());
                    if (attrs.ContainsKey("NUM"))
                        mainRow[E_OBL_COLUMN] = attrs["NUM"];
                }
            }

            try
            {
                ExportDBF(Dir, DS, "E0800101.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));

            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0110007 form. It adds ZVIT_KV and KODU to MAIN, resolves FIRM_OGU through
        /// the HBADMIN book, and picks the _KV or _YR set of three exports from PerType.
        /// </summary>
        private void SaveS0110007(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string KODU_COLUMN = "KODU";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(KODU_COLUMN, typeof(string));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // ZVIT_KV is set only for quarterly periods and stays DBNull otherwise. Integer
                // division gives March 1, June 2, September 3 and December 4. The result is the
                // quarter number only for a quarter's last month: May gives 1 and January gives 0.
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
                // FIRM_OGU must exist in MAIN from the converter. Its trimmed text is looked up in
                // HBADMIN by NAME, and a missing NUM key or a DBNull FIRM_OGU leaves KODU as
                // DBNull.
                if (mainRow["FIRM_OGU"] != DBNull.Value)
                {
                    Dictionary<string, object> attrs = ObjHelper.GetRefBook.GetRecordDirect("HBADMIN", "NAME", mainRow["FIRM_OGU"].ToString().Trim());
                    if (attrs.ContainsKey("NUM"))
                        mainRow[KODU_COLUMN] = attrs["NUM"];
                }
            }

            try
            {
                // Quarter selects the _KV exports. Every other PerType value, not only a yearly
                // one, falls to the _YR exports.
                if (PerType == EPeriodType.Quarter)
                {
                    ExportDBF(Dir, DS, "S0110007_1_KV.ext");
                    ExportDBF(Dir, DS, "S0110007_2_KV.ext");
                    ExportDBF(Dir, DS, "S0110007_3_KV.ext");
                }
                else
                {
                    ExportDBF(Dir, DS, "S0110007_1_YR.ext");
                    ExportDBF(Dir, DS, "S0110007_2_YR.ext");
                    ExportDBF(Dir, DS, "S0110007_3_YR.ext");
                }

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));

            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0110008 form with the same ZVIT_KV and KODU handling as S0110007. Only the
        /// export names differ.
        /// </summary>
        private void SaveS0110008(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string KODU_COLUMN = "KODU";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(KODU_COLUMN, typeof(string));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // As in S0110007, ZVIT_KV is filled only for quarterly periods, using month
                // divided by 3. It is correct only for quarter-end months.
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
                if (mainRow["FIRM_OGU"] != DBNull.Value)
                {
                    Dictionary<string, object> attrs = ObjHelper.GetRefBook.GetRecordDirect("HBADMIN", "NAME", mainRow["FIRM_OGU"].ToString().Trim());
                    if (attrs.ContainsKey("NUM"))
                        mainRow[KODU_COLUMN] = attrs["NUM"];
                }
            }

            try
            {
                // Non-quarterly periods of any kind take the three _YR exports.
                if (PerType == EPeriodType.Quarter)
                {
                    ExportDBF(Dir, DS, "S0110008_1_KV.ext");
                    ExportDBF(Dir, DS, "S0110008_2_KV.ext");
                    ExportDBF(Dir, DS, "S0110008_3_KV.ext");
                }
                else
                {
                    ExportDBF(Dir, DS, "S0110008_1_YR.ext");
                    ExportDBF(Dir, DS, "S0110008_2_YR.ext");
                    ExportDBF(Dir, DS, "S0110008_3_YR.ext");
                }

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));

            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100507 form with DATE and ZVIT_KV on MAIN through one export, regardless
        /// of PerType. For non-quarterly periods the ZVIT_KV column is exported empty.
        /// </summary>
        private void SaveS0100507(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                // The DATE value is the card's MODDATE for every row, and ZVIT_KV follows the same
                // month-divided-by-3 rule, so June gives 2.
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, DS, "S0100507.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100407 form with ZVIT_KV but no DATE column, through one export, whatever
        /// the period type.
        /// </summary>
        private void SaveS0100407(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // For a quarterly period with PerDate in September, ZVIT_KV becomes 9 / 3 = 3. For
                // other period types it remains DBNull.
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                ExportDBF(Dir, DS, "S0100407.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100207 form with DATE and ZVIT_KV. PerType chooses between one _KV export
        /// and one _YR export.
        /// </summary>
        private void SaveS0100207(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // The same PerType test that fills ZVIT_KV picks the export here, so the _KV
                // export always sees ZVIT_KV filled and the _YR export always sees it as DBNull.
                if (PerType == EPeriodType.Quarter)
                    ExportDBF(Dir, DS, "S0100207_KV.ext");
                else
                    ExportDBF(Dir, DS, "S0100207_YR.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100208 form with the same columns and the same one-export choice between
        /// _KV and _YR as S0100207.
        /// </summary>
        private void SaveS0100208(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // Any PerType other than Quarter selects the _YR export.
                if (PerType == EPeriodType.Quarter)
                    ExportDBF(Dir, DS, "S0100208_KV.ext");
                else
                    ExportDBF(Dir, DS, "S0100208_YR.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100209 form, again with DATE and ZVIT_KV and a single export chosen by
        /// PerType.
        /// </summary>
        private void SaveS0100209(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // The export choice mirrors the ZVIT_KV condition above, so the two branches never
                // disagree about the period type.
                if (PerType == EPeriodType.Quarter)
                    ExportDBF(Dir, DS, "S0100209_KV.ext");
                else
                    ExportDBF(Dir, DS, "S0100209_YR.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100109 form with DATE and ZVIT_KV, running two exports from either the _KV
        /// or the _YR set.
        /// </summary>
        private void SaveS0100109(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // Within the chosen set, _1 runs before _2. A throw from _1 skips _2 and the
                // DocInfo.
                if (PerType == EPeriodType.Quarter)
                {
                    ExportDBF(Dir, DS, "S0100109_1_KV.ext");
                    ExportDBF(Dir, DS, "S0100109_2_KV.ext");
                }
                else
                {
                    ExportDBF(Dir, DS, "S0100109_1_YR.ext");
                    ExportDBF(Dir, DS, "S0100109_2_YR.ext");
                }

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the S0100110 form, the same as S0100109 apart from its export names.
        /// </summary>
        private void SaveS0100110(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";
            const string DATE_COLUMN = "DATE";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));
            MAIN.Columns.Add(DATE_COLUMN, typeof(DateTime));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                mainRow[DATE_COLUMN] = Doc.FCardData.MODDATE;
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // Quarter takes the two _KV exports, and any other period type takes the two _YR
                // exports.
                if (PerType == EPeriodType.Quarter)
                {
                    ExportDBF(Dir, DS, "S0100110_1_KV.ext");
                    ExportDBF(Dir, DS, "S0100110_2_KV.ext");
                }
                else
                {
                    ExportDBF(Dir, DS, "S0100110_1_YR.ext");
                    ExportDBF(Dir, DS, "S0100110_2_YR.ext");
                }

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

        /// <summary>
        /// Exports the E0521201 form with EDRPOU, PERDATE and ZVIT_KV on MAIN through one export,
        /// whatever the period type.
        /// </summary>
        private void SaveE0521201(string Dir, string Edrpou, ZDocumentImplData Doc)
        {
            const string EDRPOU_COLUMN = "EDRPOU";
            const string PERDATE_COLUMN = "PERDATE";
            const string ZVIT_KV_COLUMN = "ZVIT_KV";

            VisualDocDSConverter conv = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true);
            DataSet DS = conv.GetDS();

            DataTable MAIN = DS.Tables["MAIN"];
            MAIN.Columns.Add(EDRPOU_COLUMN, typeof(string));
            MAIN.Columns.Add(PERDATE_COLUMN, typeof(int));
            MAIN.Columns.Add(ZVIT_KV_COLUMN, typeof(int));

            foreach (DataRow mainRow in MAIN.Rows)
            {
                mainRow[EDRPOU_COLUMN] = Edrpou;
                mainRow[PERDATE_COLUMN] = PerDate.Year;
                // A quarterly PerDate in December gives ZVIT_KV 12 / 3 = 4. For other period types
                // the column is exported as DBNull.
                if (PerType == EPeriodType.Quarter)
                    mainRow[ZVIT_KV_COLUMN] = PerDate.Month / 3;
            }

            try
            {
                // There is one export whatever the period type, so ZVIT_KV is filled or empty
                // depending only on PerType.
                ExportDBF(Dir, DS, "E0521201.ext");

                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum ?? 0));
            }
            finally
            {
                DS.Dispose();
                DS = null;
                Doc.Dispose();
                Doc = null;
            }

        }

    }
}
