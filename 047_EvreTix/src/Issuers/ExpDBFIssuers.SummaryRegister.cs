/*
 * Exports filled report documents to DBF files in a directory and records one summary entry per
 * successful export. Each Save method converts the document's instance to a DataSet through
 * VisualDocDSConverter. It adds identifying columns to one or two named tables: always EDRPOU, and
 * for some forms the period year, quarter, modification date or reference-book codes. It fills
 * those columns on every row and hands the whole set to ExportDBF under a form-specific file name.
 * It then appends a DocInfo (char code, name, control sum) to the shared DocInfos list and
 * disposes both the set and the document. WriteDocInfosToYRL turns such a list into a new
 * read-only form-1305 document and opens it for viewing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;
using MELVILIA.Config;

namespace EvreTix.Issuers
{
    public partial class ExpDBFIssuers
    {
        /// <summary>
        /// Writes this document's TAB1 rows, each tagged with the organisation code, to the export
        /// named E0301302 and registers the form in DocInfos. The method takes over Doc: once the
        /// try block is reached, Doc is disposed in finally whether or not the export succeeds, so
        /// the caller must not use it after the call.
        /// </summary>
        private void SaveE0301302(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            // The converter reads the live document instance. The two boolean flags are passed
            // unchanged, and every Save method in this class uses the same values. The returned
            // data set belongs to this method and is disposed below.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            // DataSet.Tables returns null for a name it does not hold, so a document without a
            // TAB1 table fails with a NullReferenceException on the next line, before the try
            // block.
            DataTable TAB1 = ds.Tables["TAB1"];
            // DataColumnCollection.Add throws DuplicateNameException if the converted table
            // already has an EDRPOU column. The new column starts as DBNull in every existing row.
            TAB1.Columns.Add("EDRPOU", typeof(string));

            // Every row receives the same code. A table with zero rows is still exported, just
            // with no EDRPOU values.
            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;                             
            }

            try
            {
                // ExportDBF receives the whole data set plus a file name. If it throws, the
                // DocInfos.Add below is skipped, so the summary lists only forms whose export
                // completed, and finally still disposes both objects.
                ExportDBF(Dir, ds, "E0301302.ext");
                // A missing control sum is recorded as 0, so the summary row shows 0 instead of
                // staying empty.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // The data set is released before the document it was built from.
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Same steps as SaveE0301302: tag TAB1 with EDRPOU, export, register, dispose. Only the
        /// export file name differs.
        /// </summary>
        private void SaveE0301202(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                // The file name selects what ExportDBF writes. The DocInfo entry comes from the
                // document's template, not from this name.
                ExportDBF(Dir, ds, "E0301202.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// TAB1-based saver for the E0301102 export, following the same
        /// convert–tag–export–register–dispose order.
        /// </summary>
        private void SaveE0301102(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0301102.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        private void SaveE0301002(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0301002.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// TAB1-based saver for the E0300902 export with the same ownership rule: Doc is disposed
        /// here once the try block is entered.
        /// </summary>
        private void SaveE0300902(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300902.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300802 export.
        /// </summary>
        private void SaveE0300802(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300802.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Saver for E0300702. Unlike its neighbours, it tags the MAIN table instead of TAB1.
        /// </summary>
        private void SaveE0300702(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            // For this form the organisation code goes into MAIN. Any other tables in the
            // converted set are exported without an EDRPOU column.
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300702.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300602 export.
        /// </summary>
        private void SaveE0300602(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300602.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300502 export.
        /// </summary>
        private void SaveE0300502(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300502.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300402 export.
        /// </summary>
        private void SaveE0300402(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300402.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for E0300302. Besides tagging EDRPOU, it rewrites each TYP_DAT cell
        /// from a text name to the number held in the HBEMDT reference book.
        /// </summary>
        private void SaveE0300302(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;

                // Empty TYP_DAT cells are skipped, so they stay DBNull in the export.
                if (Row["TYP_DAT"] != DBNull.Value)
                {
                    // The lookup matches on NAME using the trimmed cell text. For example, a cell
                    // " abc " is searched as "abc".
                    Dictionary<string, object> T = ObjHelper.GetRefBook.GetRecordDirect("HBEMDT", "NAME", Row["TYP_DAT"].ToString().Trim());
                    // When the found record has no NUM key, the original text stays in the cell
                    // and is exported unchanged, so a name missing from HBEMDT is not an error
                    // here.
                    if (T.ContainsKey("NUM"))
                    {
                        // The cell keeps its column type from the converter. The NUM value is
                        // stored through DataRow's normal conversion to that type.
                        Row["TYP_DAT"] = T["NUM"];
                    }
                }

            }

            try
            {
                ExportDBF(Dir, ds, "E0300302.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300202 export.
        /// </summary>
        private void SaveE0300202(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
            }

            try
            {
                ExportDBF(Dir, ds, "E0300202.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }

        /// <summary>
        /// TAB1-based saver for the E0300102 export.
        /// </summary>
        private void SaveE0300102(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData Doc)
        {
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));
            
            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;                
            }
            
            try
            {
                ExportDBF(Dir, ds, "E0300102.ext");
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                Doc.Dispose(); Doc = null;
            }
        }
        /// <summary>
        /// Saver for E0100107. It tags MAIN with the organisation code, the period year, the
        /// document card's modification date and, for quarterly periods, the quarter number. The
        /// same set is then written under two export names.
        /// </summary>
        private void SaveE0100107(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100107)
        {
            DataSet ds = new VisualDocDSConverter(E0100107.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            // PERDATE holds only the year part of the shared PerDate field, not the full date.
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("ZVIT_KV", typeof(int));

            // DATE is filled from the document card, so it reflects when the document was last
            // modified, not the report period.
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0100107.FCardData.MODDATE;
                
                // ZVIT_KV stays DBNull unless the shared PerType is Quarter.
                if (PerType == EPeriodType.Quarter)
                {
                    // Integer division of the period month by 3. For example, month 6 gives 2,
                    // month 9 gives 3 and month 12 gives 4.
                    Row["ZVIT_KV"] = PerDate.Month / 3;
                }                
            }

            try
            {
                // Both exports read the same enriched data set. What each file takes from it is
                // decided inside ExportDBF by the file name. If the first export throws, the
                // second is not attempted and no DocInfo is added.
                ExportDBF(Dir, ds, "E0100107_1_1.ext");
                ExportDBF(Dir, ds, "E0100107_1_2.ext");
                DocInfos.Add(new DocInfo(E0100107.FTmpl.FTmplData.CHARCODE, E0100107.FTmpl.FTmplData.NAME, E0100107.FCtrlSum.HasValue ? E0100107.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100107.Dispose(); E0100107 = null;
            }
        }

        /// <summary>
        /// Saver for E0100305. It tags MAIN with EDRPOU, the period year and the card modification
        /// date, then writes two exports from the same set.
        /// </summary>
        private void SaveE0100305(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100305)
        {
            DataSet ds = new VisualDocDSConverter(E0100305.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0100305.FCardData.MODDATE;
            }

            try
            {
                ExportDBF(Dir, ds, "E0100305_1.ext");
                ExportDBF(Dir, ds, "E0100305_2.ext");
                DocInfos.Add(new DocInfo(E0100305.FTmpl.FTmplData.CHARCODE, E0100305.FTmpl.FTmplData.NAME, E0100305.FCtrlSum.HasValue ? E0100305.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100305.Dispose(); E0100305 = null;
            }
        }

        /// <summary>
        /// Saver for E0104002. It tags MAIN like SaveE0100305 but writes three exports, each from
        /// the same data set. The one DocInfo entry is added only after all three succeed.
        /// </summary>
        private void SaveE0104002(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0104002)
        {
            DataSet ds = new VisualDocDSConverter(E0104002.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0104002.FCardData.MODDATE;
            }

            try
            {
                ExportDBF(Dir, ds, "E0104002_1.ext");
                ExportDBF(Dir, ds, "E0104002_2.ext");
                ExportDBF(Dir, ds, "E0104002_3.ext");
                DocInfos.Add(new DocInfo(E0104002.FTmpl.FTmplData.CHARCODE, E0104002.FTmpl.FTmplData.NAME, E0104002.FCtrlSum.HasValue ? E0104002.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0104002.Dispose(); E0104002 = null;
            }
        }
        /// <summary>
        /// First of three savers for the E0100205 template. This one writes only the E0100205_1
        /// export.
        /// </summary>
        private void SaveE0100205(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100205)
        {
            DataSet ds = new VisualDocDSConverter(E0100205.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0100205.FCardData.MODDATE;
            }

            try
            {                
                ExportDBF(Dir, ds, "E0100205_1.ext");
                DocInfos.Add(new DocInfo(E0100205.FTmpl.FTmplData.CHARCODE, E0100205.FTmpl.FTmplData.NAME, E0100205.FCtrlSum.HasValue ? E0100205.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100205.Dispose(); E0100205 = null;
            }
        }

        /// <summary>
        /// Second E0100205 saver, identical in tagging to SaveE0100205 but writing the E0100205_2
        /// export. Each saver registers its own DocInfo, so calling more than one for the same form
        /// yields several summary rows.
        /// </summary>
        private void SaveE0100205ZatVat(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100205)
        {
            DataSet ds = new VisualDocDSConverter(E0100205.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0100205.FCardData.MODDATE;
            }

            try
            {                
                ExportDBF(Dir, ds, "E0100205_2.ext");
                DocInfos.Add(new DocInfo(E0100205.FTmpl.FTmplData.CHARCODE, E0100205.FTmpl.FTmplData.NAME, E0100205.FCtrlSum.HasValue ? E0100205.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100205.Dispose(); E0100205 = null;
            }
        }

        /// <summary>
        /// Third E0100205 saver. It adds ZVIT_KV as in SaveE0100107 and writes the E0100205_3
        /// export.
        /// </summary>
        private void SaveE0100205Quart(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100205)
        {
            DataSet ds = new VisualDocDSConverter(E0100205.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            MAIN.Columns.Add("ZVIT_KV", typeof(int));
            MAIN.Columns.Add("DATE", typeof(DateTime));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                Row["DATE"] = E0100205.FCardData.MODDATE;

                // ZVIT_KV stays DBNull unless PerType is Quarter. For example, PerDate in month 3
                // gives 1.
                if (PerType == EPeriodType.Quarter)
                {
                    Row["ZVIT_KV"] = PerDate.Month / 3;
                }
            }

            try
            {                
                ExportDBF(Dir, ds, "E0100205_3.ext");
                DocInfos.Add(new DocInfo(E0100205.FTmpl.FTmplData.CHARCODE, E0100205.FTmpl.FTmplData.NAME, E0100205.FCtrlSum.HasValue ? E0100205.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100205.Dispose(); E0100205 = null;
            }
        }

        /// <summary>
        /// Builds the summary document from a list of DocInfo entries: it creates a new form-1305
        /// document for the current period, firm and user, fills its TAB1 with one row per entry,
        /// and opens it in the viewer. The parameter hides the class field of the same name, so
        /// only the list passed in is used.
        /// </summary>
        private void WriteDocInfosToYRL(List<DocInfo> DocInfos)
        {
            // An empty list creates no document and opens nothing.
            if (DocInfos.Count > 0)
            {
                ZvitInterface.DocCrtParam Param = new ZvitInterface.DocCrtParam();
                // The summary always uses form code 1305. Its period comes from the same PerDate
                // and PerType fields the Save methods use.
                Param.FormCode = 1305;
                Param.PerDate = PerDate;
                Param.PerType = PerType;
                Param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                Param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                Param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                // CreateDocument returns the new document's id, which is then used to open it.
                long FIDDOC = this.iReps.CreateDocument(Param);

                ZvitInterface.ZDocumentImplData Doc = this.iReps.OpenDocument(FIDDOC, false);
                // The opened document is marked read-only before its rows are filled in code.
                Doc.ReadOnly = true;
                // GetTable is reached through AbstractDocumentRow, so a document instance of any
                // other type makes this cast throw InvalidCastException.
                MELVILIA.Document.Data.IDocumentTable TAB1 = ((MELVILIA.Document.Data.AbstractDocumentRow)Doc.GetDocumentInstance()).GetTable("TAB1");
                // Clearing first ensures TAB1 holds only the entries from this list, whatever the
                // new document started with.
                TAB1.Clear();
                foreach (DocInfo Row in DocInfos)
                {
                    // Inserting at the current row count appends at the end, keeping list order.
                    // After Clear the first entry goes in at 0 and the second at 1; the index
                    // InsertRow returns is then used to fetch the row.
                    int RNum = TAB1.InsertRow(TAB1.GetRowCount());
                    MELVILIA.Document.Data.IDocumentRow RowT1 = TAB1.GetRow(RNum);
                    RowT1.SetValue("TAB1_FRMCD", Row.CharCode);
                    RowT1.SetValue("TAB1_FRMNM", Row.Name);
                    // Rep_KS carries the control sum captured at export, 0 when the source
                    // document had none.
                    RowT1.SetValue("TAB1_SUM", Row.Rep_KS);
                }

                //--- показать док
                EvreTix.Doc.DocManager.OpenDocView(Doc, ZvitInterface.SubSystems.GLZvit);
            }
        }

        /// <summary>
        /// Saver for E0100404. It tags TAB1 with EDRPOU and the period year and writes one export.
        /// </summary>
        private void SaveE0100404(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100404)
        {
            DataSet ds = new VisualDocDSConverter(E0100404.GetDocumentInstance(), false, true).GetDS();
            DataTable TAB1 = ds.Tables["TAB1"];
            TAB1.Columns.Add("EDRPOU", typeof(string));
            // PERDATE is an int column holding PerDate.Year.
            TAB1.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
            }

            try
            {
                ExportDBF(Dir, ds, "E0100404.ext");
                DocInfos.Add(new DocInfo(E0100404.FTmpl.FTmplData.CHARCODE, E0100404.FTmpl.FTmplData.NAME, E0100404.FCtrlSum.HasValue ? E0100404.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100404.Dispose(); E0100404 = null;
            }
        }

        /// <summary>
        /// Saver for E0100304. It tags MAIN with EDRPOU and the period year and writes one export.
        /// </summary>
        private void SaveE0100304(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100304)
        {
            DataSet ds = new VisualDocDSConverter(E0100304.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
            }

            try
            {
                ExportDBF(Dir, ds, "E0100304.ext");
                DocInfos.Add(new DocInfo(E0100304.FTmpl.FTmplData.CHARCODE, E0100304.FTmpl.FTmplData.NAME, E0100304.FCtrlSum.HasValue ? E0100304.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100304.Dispose(); E0100304 = null;
            }
        }

        /// <summary>
        /// Saver for E0100204 with the same MAIN tagging as SaveE0100304.
        /// </summary>
        private void SaveE0100204(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100204)
        {
            DataSet ds = new VisualDocDSConverter(E0100204.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
            }

            try
            {
                ExportDBF(Dir, ds, "E0100204.ext");
                DocInfos.Add(new DocInfo(E0100204.FTmpl.FTmplData.CHARCODE, E0100204.FTmpl.FTmplData.NAME, E0100204.FCtrlSum.HasValue ? E0100204.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100204.Dispose(); E0100204 = null;
            }
        }
        /// <summary>
        /// Saver for E0100104. Beyond EDRPOU and year, it records the export type in E_OZN and
        /// translates the firm's legal-form and region names into reference-book numbers, stored in
        /// E_OPF and E_OBL.
        /// </summary>
        private void SaveE0100104(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0100104)            
        {
            DataSet ds = new VisualDocDSConverter(E0100104.GetDocumentInstance(), false, true).GetDS();
            // The reference book is fetched once per call from the environment and reused for both
            // lookups on every row.
            IRefBook Cache = MELVILIAEnvironment.GetObject<IRefBook>();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            // The E_OZN column is typed int because it receives the numeric value of the
            // emitExpType enum field.
            MAIN.Columns.Add("E_OZN", typeof(int));
            MAIN.Columns.Add("E_OBL", typeof(string));
            MAIN.Columns.Add("E_OPF", typeof(string));            

            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
                // Casting the enum stores its underlying number, so reordering or renumbering its
                // members changes what is exported.
                Row["E_OZN"] = (int)emitExpType;

                // An empty legal-form name leaves E_OPF as DBNull.
                if(Row["FIRM_OPFNM"] != DBNull.Value)
                {
                    // HBORGLEGAL is searched by NAME with the trimmed firm value. A name that is
                    // not in the book leaves E_OPF DBNull, because NUM is copied only when the
                    // record has it.
                    Dictionary<string, object> OPF = Cache.GetRecordDirect("HBORGLEGAL", "NAME", Row["FIRM_OPFNM"].ToString().Trim());

                    if (OPF.ContainsKey("NUM"))
                    {
                        Row["E_OPF"] = OPF["NUM"];
                    }
                }

                // The region lookup follows the same rule against HBREGION. An empty or unknown
                // FIRM_OBL leaves E_OBL DBNull.
                if (Row["FIRM_OBL"] != DBNull.Value)
                {
                    Dictionary<string, object> OBL = Cache.GetRecordDirect("HBREGION", "NAME", Row["FIRM_OBL"].ToString().Trim());

                    if (OBL.ContainsKey("NUM"))
                    {
                        Row["E_OBL"] = OBL["NUM"];
                    }
                }
            }

            try
            {
                ExportDBF(Dir, ds, "E0100104.ext");
                DocInfos.Add(new DocInfo(E0100104.FTmpl.FTmplData.CHARCODE, E0100104.FTmpl.FTmplData.NAME, E0100104.FCtrlSum.HasValue ? E0100104.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0100104.Dispose(); E0100104 = null;
            }
        }
        /// <summary>
        /// Saver for S0110005. It tags MAIN with EDRPOU and the period year and writes one export.
        /// </summary>
        private void SaveS0110005(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData S0110005)
        {
            DataSet ds = new VisualDocDSConverter(S0110005.GetDocumentInstance(), false, true).GetDS();
            DataTable MAIN = ds.Tables["MAIN"];
            MAIN.Columns.Add("EDRPOU", typeof(string));
            MAIN.Columns.Add("PERDATE", typeof(int));
            
            foreach (DataRow Row in MAIN.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;                
            }

            try
            {
                ExportDBF(Dir, ds, "S0110005.ext");
                DocInfos.Add(new DocInfo(S0110005.FTmpl.FTmplData.CHARCODE, S0110005.FTmpl.FTmplData.NAME, S0110005.FCtrlSum.HasValue ? S0110005.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                S0110005.Dispose(); S0110005 = null;
            }
        }
        /// <summary>
        /// Saver for E0201604. It tags both the MAIN and TAB1 tables with EDRPOU and the period
        /// year, then writes six exports from that one data set.
        /// </summary>
        private void SaveE0201604(string Dir, string Edrpou, ZvitInterface.ZDocumentImplData E0201604)
        {
            DataSet ds = new VisualDocDSConverter(E0201604.GetDocumentInstance(), false, true).GetDS();

            // The local named TAB1 holds the MAIN table.
            DataTable TAB1 = ds.Tables["MAIN"];
            TAB1.Columns.Add("EDRPOU", typeof(string));
            TAB1.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow Row in TAB1.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
            }
            // The local named TAB2 holds the table called TAB1. Both tables need the new columns,
            // and a missing table throws here, before any export is written.
            DataTable TAB2 = ds.Tables["TAB1"];
            TAB2.Columns.Add("EDRPOU", typeof(string));
            TAB2.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow Row in TAB2.Rows)
            {
                Row["EDRPOU"] = Edrpou;
                Row["PERDATE"] = PerDate.Year;
            }

            try
            {
                // All six exports read the same data set in order. A failure at any step stops the
                // remaining ones and skips the DocInfo entry, although files already written stay
                // in Dir.
                ExportDBF(Dir, ds, "E0201604_1.ext");
                ExportDBF(Dir, ds, "E0201604_2.ext");
                ExportDBF(Dir, ds, "E0201604_3.ext");
                ExportDBF(Dir, ds, "E0201604_4.ext");
                ExportDBF(Dir, ds, "E0201604_5.ext");
                ExportDBF(Dir, ds, "E0201604_6.ext");
                DocInfos.Add(new DocInfo(E0201604.FTmpl.FTmplData.CHARCODE, E0201604.FTmpl.FTmplData.NAME, E0201604.FCtrlSum.HasValue ? E0201604.FCtrlSum.Value : 0));
            }
            finally
            {
                ds.Dispose(); ds = null;
                E0201604.Dispose(); E0201604 = null;
            }
        }
    }
}
