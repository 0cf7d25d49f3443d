/*
 * Each Save method turns a report document into a DataSet with VisualDocDSConverter and adds extra
 * columns to its MAIN table, and for one form also TAB1. It fills them from the arguments and from
 * the class-level PerDate, PerType and emitExpType. It then writes DBF output to Dir through
 * ExportDBF, once per layout file name. A DocInfo goes into DocInfos only if every export
 * succeeds. The DataSet and the document are disposed in a finally block either way, so callers
 * must not use the document afterwards. GetDoc opens the documents these methods take, by card
 * code or by a charcode looked up in dtEmit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using MELVILIA.Config;
using ZvitInterface;

namespace EvreTix.Issuers
{
    public partial class ExpDBFIssuers
    {
        /// <summary>
        /// Values in dictVals override the defaults for ROZM_IO, ROZM_IS, ROZM_FON and E_OZN. Each
        /// ROZM_ column defaults to 2. E_OZN defaults to a number chosen from emitExpType. The MAIN
        /// table must already contain FIRM_OPFNM and FIRM_OBL columns, because every row reads
        /// them.
        /// </summary>
        private void SaveE0200203(string Dir, string Edrpou, ZDocumentImplData E0200203,Dictionary<string,int> dictVals)
        {
            DataSet dsRes = new VisualDocDSConverter(E0200203.GetDocumentInstance(), false, true).GetDS();

            // Fetched once and reused for the reference lookups on every row.
            IRefBook RefBook = MELVILIAEnvironment.GetObject<IRefBook>();


            DataTable tblMain = dsRes.Tables["MAIN"];

            // DataColumnCollection.Add throws DuplicateNameException if the converter already
            // produced a column with one of these names.
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));
            tblMain.Columns.Add("E_OBL", typeof(string));
            tblMain.Columns.Add("E_OPF", typeof(string));
            tblMain.Columns.Add("E_OZN", typeof(int));
            tblMain.Columns.Add("ROZM_IO", typeof(int));
            tblMain.Columns.Add("ROZM_IS", typeof(int));
            tblMain.Columns.Add("ROZM_FON", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                // Only the year of PerDate is stored, so for example any date in 2023 writes 2023.
                r["PERDATE"] = PerDate.Year;

                if (dictVals.ContainsKey("ROZM_IO"))
                {
                    r["ROZM_IO"] = dictVals["ROZM_IO"];
                }
                else
                {
                    r["ROZM_IO"] = 2;
                }

                if (dictVals.ContainsKey("ROZM_IS"))
                {
                    r["ROZM_IS"] = dictVals["ROZM_IS"];
                }
                else
                {
                    r["ROZM_IS"] = 2;
                }

                if (dictVals.ContainsKey("ROZM_FON"))
                {
                    r["ROZM_FON"] = dictVals["ROZM_FON"];
                }
                else
                {
                    r["ROZM_FON"] = 2;
                }

                if (r["FIRM_OPFNM"] != DBNull.Value)
                {
                    // The trimmed legal-form name is matched against the NAME field of HBORGLEGAL.
                    // If the record has no NUM, E_OPF stays DBNull.
                    var rec = RefBook.GetRecordDirect("HBORGLEGAL", "NAME", r["FIRM_OPFNM"].ToString().Trim());
                    if (rec.ContainsKey("NUM"))
                    {
                        r["E_OPF"] = rec["NUM"];
                    }
                }

                if (r["FIRM_OBL"] != DBNull.Value)
                {
                    // The region name is resolved the same way through HBREGION into E_OBL.
                    var rec = RefBook.GetRecordDirect("HBREGION", "NAME", r["FIRM_OBL"].ToString().Trim());
                    if (rec.ContainsKey("NUM"))
                    {
                        r["E_OBL"] = rec["NUM"];
                    }
                }

                if (dictVals.ContainsKey("E_OZN"))
                {
                    r["E_OZN"] = dictVals["E_OZN"];
                }
                else
                {
                    // Only KMU (0), myFinMin (1) and Gernod (2) set a value. Any other emitExpType
                    // leaves E_OZN as DBNull.
                    switch (emitExpType)
                    {
                        case EmitExpType.KMU:
                            r["E_OZN"] = 0;
                            break;
                        case EmitExpType.myFinMin:
                            r["E_OZN"] = 1;
                            break;
                        case EmitExpType.Gernod:
                            r["E_OZN"] = 2;
                            break;
                    }
                }
            }
            // The try covers only the export, so DocInfos gets an entry only when ExportDBF
            // returns without throwing. A missing control sum is recorded as 0.
            try
            {
                ExportDBF(Dir, dsRes, "E0200203.ext");
                DocInfos.Add(new DocInfo(E0200203.FTmpl.FTmplData.CHARCODE, E0200203.FTmpl.FTmplData.NAME, E0200203.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                // Nulling the parameter clears only this method's copy of the reference. The
                // caller's variable still points to the now-disposed document.
                E0200203.Dispose(); E0200203 = null;
            }
        }

        /// <summary>
        /// Adds only EDRPOU and PERDATE to MAIN.
        /// </summary>
        private void SaveE0105003(string Dir, string Edrpou, ZDocumentImplData E0105003)
        {

            DataSet dsRes = new VisualDocDSConverter(E0105003.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }
            try
            {
                // The same DataSet is run through eight layouts in order. If one throws, the later
                // files are not written and no DocInfo is added, though files from earlier layouts
                // stay in Dir.
                ExportDBF(Dir, dsRes, "E0105003_1.ext");
                ExportDBF(Dir, dsRes, "E0105003_2.ext");
                ExportDBF(Dir, dsRes, "E0105003_3.ext");
                ExportDBF(Dir, dsRes, "E0105003_4.ext");
                ExportDBF(Dir, dsRes, "E0105003_5.ext");
                ExportDBF(Dir, dsRes, "E0105003_6.ext");
                ExportDBF(Dir, dsRes, "E0105003_7.ext");
                ExportDBF(Dir, dsRes, "E0105003_8.ext");

                DocInfos.Add(new DocInfo(E0105003.FTmpl.FTmplData.CHARCODE, E0105003.FTmpl.FTmplData.NAME, E0105003.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0105003.Dispose(); E0105003 = null;
            }
        }

        /// <summary>
        /// Same pattern as SaveE0105003 but with a single layout, E0200103.ext.
        /// </summary>
        private void SaveE0200103(string Dir, string Edrpou, ZDocumentImplData E0200103)
        {
            DataSet dsRes = new VisualDocDSConverter(E0200103.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }

            try
            {
                ExportDBF(Dir, dsRes, "E0200103.ext");
                DocInfos.Add(new DocInfo(E0200103.FTmpl.FTmplData.CHARCODE, E0200103.FTmpl.FTmplData.NAME, E0200103.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0200103.Dispose(); E0200103 = null;
            }
        }

        /// <summary>
        /// Adds the short name as E_NAME and, for period0112 reports, a quarter number in ZVIT_KV.
        /// </summary>
        private void SaveS0100506(string Dir, string Edrpou, string ShortName, ZDocumentImplData S0100506)
        {
            DataSet dsRes = new VisualDocDSConverter(S0100506.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));
            tblMain.Columns.Add("ZVIT_KV", typeof(int));
            tblMain.Columns.Add("E_NAME", typeof(string));
            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
                r["E_NAME"] = ShortName;
                if (PerType == EPeriodType.period0112)
                {
                    // Integer division maps a quarter-end month to its quarter: March gives 1,
                    // June 2 and December 4. Other months round down, so May gives 1 and January
                    // gives 0. For any other PerType, ZVIT_KV stays DBNull.
                    r["ZVIT_KV"] = PerDate.Month / 3;
                }
            }
            try
            {
                ExportDBF(Dir, dsRes, "S0100506.ext");
                DocInfos.Add(new DocInfo(S0100506.FTmpl.FTmplData.CHARCODE, S0100506.FTmpl.FTmplData.NAME, S0100506.FCtrlSum ?? 0));

            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                S0100506.Dispose(); S0100506 = null;
            }
        }

        /// <summary>
        /// Fills the same columns as SaveS0100506, with the only difference being the layout file
        /// S0100406.ext.
        /// </summary>
        private void SaveS0100406(string Dir, string Edrpou, string ShortName, ZDocumentImplData S0100406)
        {

            DataSet dsRes = new VisualDocDSConverter(S0100406.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));
            tblMain.Columns.Add("ZVIT_KV", typeof(int));
            tblMain.Columns.Add("E_NAME", typeof(string));
            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
                r["E_NAME"] = ShortName;
                // Quarter derived as Month / 3, for example September gives 3.
                if (PerType == EPeriodType.period0112)
                {
                    r["ZVIT_KV"] = PerDate.Month / 3;
                }
            }
            try
            {
                ExportDBF(Dir, dsRes, "S0100406.ext");
                DocInfos.Add(new DocInfo(S0100406.FTmpl.FTmplData.CHARCODE, S0100406.FTmpl.FTmplData.NAME, S0100406.FCtrlSum ?? 0));

            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                S0100406.Dispose(); S0100406 = null;
            }
        }

        /// <summary>
        /// Adds EDRPOU and PERDATE, then exports with the single layout E0201203.ext.
        /// </summary>
        private void SaveE0201203(string Dir, string Edrpou, ZDocumentImplData E0201203)
        {
            DataSet dsRes = new VisualDocDSConverter(E0201203.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];
            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
            }
            try
            {
                ExportDBF(Dir, dsRes, "E0201203.ext");
                DocInfos.Add(new DocInfo(E0201203.FTmpl.FTmplData.CHARCODE, E0201203.FTmpl.FTmplData.NAME, E0201203.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0201203.Dispose(); E0201203 = null;
            }
        }

        /// <summary>
        /// Exports the converted data unchanged, adding no columns.
        /// </summary>
        private void SaveE0100301(string Dir, string Edrpou, ZDocumentImplData E0100301)
        {
            DataSet dsRes = new VisualDocDSConverter(E0100301.GetDocumentInstance(), false, true).GetDS();

            try
            {
                ExportDBF(Dir, dsRes, "E0100301.ext");
                DocInfos.Add(new DocInfo(E0100301.FTmpl.FTmplData.CHARCODE, E0100301.FTmpl.FTmplData.NAME, E0100301.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0100301.Dispose(); E0100301 = null;
            }
        }

        /// <summary>
        /// Only E_OZN is added. Its value comes from a different set of emitExpType members than in
        /// SaveE0200203.
        /// </summary>
        private void SaveE0500101(string Dir, string Edrpou, ZDocumentImplData E0500101)
        {

            DataSet dsRes = new VisualDocDSConverter(E0500101.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];

            tblMain.Columns.Add("E_OZN", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                // KMUReport gives 0, GernodReport 1, Rada 2 and KamPodatkovoi 3. Any other type
                // leaves E_OZN as DBNull in every row.
                switch (emitExpType)
                {
                    case EmitExpType.KMUReport:
                        r["E_OZN"] = 0;
                        break;
                    case EmitExpType.GernodReport:
                        r["E_OZN"] = 1;
                        break;
                    case EmitExpType.Rada:
                        r["E_OZN"] = 2;
                        break;
                    case EmitExpType.KamPodatkovoi:
                        r["E_OZN"] = 3;
                        break;
                }
            }

            try
            {
                // Both layouts run against the same DataSet. A failure in the first skips the
                // second and the DocInfo.
                ExportDBF(Dir, dsRes, "E0500101_1.ext");
                ExportDBF(Dir, dsRes, "E0500101_2.ext");
                DocInfos.Add(new DocInfo(E0500101.FTmpl.FTmplData.CHARCODE, E0500101.FTmpl.FTmplData.NAME, E0500101.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0500101.Dispose(); E0500101 = null;
            }
        }

        /// <summary>
        /// Both MAIN and TAB1 receive the same three columns with identical values. The converted
        /// data must contain a TAB1 table, or tblTab1 is null and the column adds fail.
        /// </summary>
        private void SaveE0500201(string Dir, string Edrpou, ZDocumentImplData E0500201)
        {
            DataSet dsRes = new VisualDocDSConverter(E0500201.GetDocumentInstance(), false, true).GetDS();

            DataTable tblMain = dsRes.Tables["MAIN"];

            tblMain.Columns.Add("EDRPOU", typeof(string));
            tblMain.Columns.Add("PERDATE", typeof(int));
            tblMain.Columns.Add("ZVIT_KV", typeof(int));

            foreach (DataRow r in tblMain.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.period0112)
                {
                    r["ZVIT_KV"] = PerDate.Month / 3;
                }
            }

            // TAB1 rows carry their own copies of the organization code, year and quarter rather
            // than referring to MAIN.
            DataTable tblTab1 = dsRes.Tables["TAB1"];

            tblTab1.Columns.Add("EDRPOU", typeof(string));
            tblTab1.Columns.Add("PERDATE", typeof(int));
            tblTab1.Columns.Add("ZVIT_KV", typeof(int));

            foreach (DataRow r in tblTab1.Rows)
            {
                r["EDRPOU"] = Edrpou;
                r["PERDATE"] = PerDate.Year;
                if (PerType == EPeriodType.period0112)
                {
                    r["ZVIT_KV"] = PerDate.Month / 3;
                }
            }

            try
            {
                // Three layouts are applied in sequence to the same DataSet.
                ExportDBF(Dir, dsRes, "E0500201_1.ext");
                ExportDBF(Dir, dsRes, "E0500201_2.ext");
                ExportDBF(Dir, dsRes, "E0500201_3.ext");

                DocInfos.Add(new DocInfo(E0500201.FTmpl.FTmplData.CHARCODE, E0500201.FTmpl.FTmplData.NAME, E0500201.FCtrlSum ?? 0));
            }
            finally
            {
                dsRes.Dispose(); dsRes = null;
                E0500201.Dispose(); E0500201 = null;
            }
        }



        /// <summary>
        /// Writes dsRes into Dir using the layout named by fileNameExt, which is read as bytes from
        /// the global configuration. A new DBFExport is created for every call, so no setup carries
        /// over between layouts.
        /// </summary>
        private void ExportDBF(string Dir, DataSet dsRes, string fileNameExt)
        {
            DBFExport dbfE = new DBFExport();
            // The configuration bytes are wrapped in a MemoryStream because LoadSetup reads a
            // Stream.
            Stream file = new MemoryStream(MELVILIAEnvironment.GetObject<IGlobalConfig>().GetOvlFile(fileNameExt));

            try
            {
                dbfE.LoadSetup(file);
                // The DataSet is renamed to "DS" before every run, overwriting whatever name the
                // converter gave it.
                dsRes.DataSetName = "DS";
                dbfE.Execute(new DataSet[] { dsRes }, Dir);
            }
            finally
            {
                // The nested finally closes the layout stream even if dbfE.Close throws.
                try { dbfE.Close(); }
                finally { if (file != null) file.Close(); }
            }
        }

        /// <summary>
        /// Opens a document only for a positive card code. Zero or negative returns null without
        /// touching iReps, so each Save method's caller must handle null.
        /// </summary>
        private ZDocumentImplData GetDoc(Int64 cardcode)
        {
            if (cardcode > 0)
                return iReps.OpenDocument(cardcode, true);
            return null;
        }

        /// <summary>
        /// Scans dtEmit for the first row whose CHARCODE text matches exactly (ordinal,
        /// case-sensitive).
        /// </summary>
        private ZDocumentImplData GetDoc(string charcode)
        {
            foreach (DataRow r in dtEmit.Rows)
            {
                // On the first match the search ends. A non-positive CODE returns null even if
                // later rows share the same charcode.
                if (r["CHARCODE"].ToString() == charcode)
                {
                    // Convert.ToInt64 throws InvalidCastException if CODE is DBNull.
                    Int64 cardCode = Convert.ToInt64(r["CODE"]);
                    if (cardCode > 0)
                        return iReps.OpenDocument(cardCode, true);
                    else
                        break;
                }
            }
            // Reached when no row matches or the matching row's code is not positive.
            return null;
        }
    }
}
