/*
 * Loads a firm's report list from the IPayReports service into two typed tables, one for group
 * rows and one for report rows, and writes edits back through the same service. GetReports fills
 * tabGroup and tabZvit, marks columns for display through ExtendedProperties, and links the two
 * tables in a DataSet by group CHARCODE and report PART. GetReport, GetNewCharcode, SaveReports
 * and UploadOnDisk then work on those filled tables. Each edited row carries an ISCHANGE code that
 * the save methods read: 1 adds or updates, 2 only updates an existing report, and 3 deletes.
 * Every service call fetches IPayReports again from the current environment's provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using FastReport;

using MELVILIA.Config;
using MELVILIA.Document;

using PayData;
using static PayData.Reports;
using PayInterface;

using ZvitClientInterface.Client;
using EvreTix;
using ZvitInterface;

using PayGUI.PayEnv;
using PayGUI.Properties;

namespace PayGUI.PayTools.ReportSet
{
    /// <summary>
    /// The only state is the two tables, which GetReports fills; the pass-through methods such as
    /// GetRepCD, GetTmpl and SetReport do not use them.
    /// </summary>
    public class ReportEdit
    {
        #region Objects

        /// <summary>
        /// Group rows come from source rows whose PART is empty, missing or "0".
        /// </summary>
        public REPGROUPDataTable tabGroup;
        /// <summary>
        /// Report rows are copied column by column from the source, and each one points at its
        /// group through PART.
        /// </summary>
        public ZRPZVITDataTable tabZvit;

        /// <summary>
        /// GetReports excludes a row when this code equals either the row's CHARCODE or its PART,
        /// unless include_sys is set.
        /// </summary>
        private string PART_SYSTEM = "J012";

        #endregion

        #region Constants

        /// <summary>
        /// TABGROUP and TABITEM name the two tables and are used again to find them inside the
        /// returned DataSet, so they must stay distinct.
        /// </summary>
        public string TABGROUP = "TABGROUP";
        public string TABITEM = "TABITEM";
        /// <summary>
        /// CHARCODE and NAME are the base values passed to the naming utility when a new report's
        /// code or name is generated.
        /// </summary>
        public string CHARCODE = "$REP";
        public string NAME = "Звіт";

        #endregion

        #region Constructors

        public ReportEdit()
        {
            this.tabGroup = new REPGROUPDataTable() { TableName = TABGROUP };
            this.tabZvit = new ZRPZVITDataTable() { TableName = TABITEM };
        }

        #endregion

        #region Get Data

        /// <summary>
        /// include_all takes rows whatever PARAM1 holds, include_sys keeps PART_SYSTEM rows,
        /// include_groupempty keeps groups with no loaded report, and toolsvisible leaves PARAM1
        /// and ZVITZRP_STR shown and editable. The tables and their markers are filled in place, so
        /// one call per instance is expected: a DataTable can belong to only one DataSet, and
        /// ExtendedProperties.Add throws for a key already present.
        /// </summary>
        public DataSet GetReports(RepSubSystem subsystem, bool include_all, bool include_sys, bool include_groupempty, bool toolsvisible)
        {
            // Every row for the current firm arrives here, group rows and report rows together.
            ZRPZVITDataTable tabSource = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetReports(Globals.CurrentFirm);

            List<string> groups = new List<string>();

            foreach (ZRPZVITRow row in tabSource.Rows)
            {
                if (include_all || row.PARAM1)
                {
                    // A missing PART reads as empty, which makes the row a group; any row whose
                    // CHARCODE or PART equals PART_SYSTEM is dropped here unless include_sys is
                    // set.
                    string part = row[tabSource.PARTColumn.ColumnName] == DBNull.Value ? string.Empty : row.PART;
                    //Look for service reports
                    if (include_sys || (row.CHARCODE != PART_SYSTEM && part != PART_SYSTEM))
                    {
                        // This is set on the source row before copying, so report rows carry the
                        // display text.
                        row.ZVITZRP_STR = GetNameSubSystem((RepSubSystem)row.ZVITZRP);

                        // Group rows are kept whatever the subsystem argument is; only report rows
                        // are filtered by it.
                        if (string.IsNullOrEmpty(part) || part == "0")
                        {
                            // A null EXPANDED counts as collapsed.
                            bool expand = row[tabSource.EXPANDEDColumn.ColumnName] != DBNull.Value && row.EXPANDED != 0 ? true : false;
                            //copy to groups in 
                            REPGROUPRow dest = tabGroup.NewRow() as REPGROUPRow;
                            dest.CODE = row.CODE;
                            dest.CHARCODE = row.CHARCODE;
                            dest.NAME = row.NAME;
                            dest.NOTDELETED = row.ZRPNOTDELETED != 0 ? true : false;
                            dest.ZVITZRP = row.ZVITZRP;
                            dest.VISIBLE = row.PARAM1;
                            dest.EXPANDED = expand;
                            dest.Table.Rows.Add(dest);
                            // Accepting each added row makes it Unchanged, so a later Delete only
                            // marks it, and the row stays in Rows until the next AcceptChanges.
                            dest.Table.AcceptChanges();
                        }
                        else if ((short)subsystem == row.ZVITZRP || subsystem == RepSubSystem.ALL)
                        {
                            //copy to zvit in 
                            ZRPZVITRow dest = tabZvit.NewRow() as ZRPZVITRow;
                            // Every source column is copied by name, which works because both
                            // tables are ZRPZVITDataTable.
                            foreach (DataColumn column in tabSource.Columns)
                            {
                                dest[column.ColumnName] = row[column.ColumnName];
                            }
                            dest.Table.Rows.Add(dest);
                            dest.Table.AcceptChanges();

                            // This records which groups have at least one kept report; for
                            // example, a report with PART "A" keeps the group whose CHARCODE is
                            // "A".
                            if (!groups.Contains(part))
                            {
                                groups.Add(part);
                            }
                        }
                    }
                }
            }
            //Remove empty groups
            if (!include_groupempty)
            {
                // Example: with groups A and B but reports only under A, groups holds just "A", so
                // B is marked deleted. Delete on these Unchanged rows only marks them, so the
                // enumeration continues, and the AcceptChanges below removes them.
                foreach (REPGROUPRow row in tabGroup.Rows)
                {
                    if (!groups.Contains(row.CHARCODE))
                    {
                        row.Delete();
                    }
                }
                tabGroup.AcceptChanges();
            }

            //Invisible columns
            tabGroup.CODEColumn.ExtendedProperties.Add("invisible", 1);
            // The marker keys are "invisible" and "readonly", each with the value 1. NAME stays
            // visible on groups, and ISCHANGE is hidden but left writable in both tables.
            tabGroup.CHARCODEColumn.ExtendedProperties.Add("invisible", 1);
            tabGroup.VISIBLEColumn.ExtendedProperties.Add("invisible", 1);
            tabGroup.NOTDELETEDColumn.ExtendedProperties.Add("invisible", 1);
            tabGroup.EXPANDEDColumn.ExtendedProperties.Add("invisible", 1);
            tabGroup.ZVITZRPColumn.ExtendedProperties.Add("invisible", 1);
            tabGroup.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);

            tabZvit.CODEColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.PARAM2Column.ExtendedProperties.Add("invisible", 1);
            tabZvit.REPTYPEColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.ZVITZRPColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.ZRPNOTDELETEDColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.NEEDCALCULATIONSColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.NEEDFONDSColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.NEEDPOSTINGSColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.TMPLColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.PARTColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.EXPANDEDColumn.ExtendedProperties.Add("invisible", 1);
            tabZvit.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);

            // PARAM1 and ZVITZRP_STR are hidden and locked only when toolsvisible is false.
            if (!toolsvisible)
            {
                tabZvit.PARAM1Column.ExtendedProperties.Add("invisible", 1);
                tabZvit.ZVITZRP_STRColumn.ExtendedProperties.Add("invisible", 1);
            }

            //Readonly columns
            tabGroup.CODEColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.VISIBLEColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.NOTDELETEDColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.EXPANDEDColumn.ExtendedProperties.Add("readonly", 1);
            tabGroup.ZVITZRPColumn.ExtendedProperties.Add("readonly", 1);

            tabZvit.CODEColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.PARAM2Column.ExtendedProperties.Add("readonly", 1);
            tabZvit.REPTYPEColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.ZVITZRPColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.ZRPNOTDELETEDColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.NEEDCALCULATIONSColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.NEEDFONDSColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.NEEDPOSTINGSColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.TMPLColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.PARTColumn.ExtendedProperties.Add("readonly", 1);
            tabZvit.EXPANDEDColumn.ExtendedProperties.Add("readonly", 1);

            if (!toolsvisible)
            {
                tabZvit.PARAM1Column.ExtendedProperties.Add("readonly", 1);
                tabZvit.ZVITZRP_STRColumn.ExtendedProperties.Add("readonly", 1);
            }

            //Create data
            DataSet dsData = new DataSet() { Tables = { tabGroup, tabZvit } };

            //Relation
            DataColumn group = dsData.Tables[TABGROUP].Columns[tabGroup.CHARCODEColumn.ColumnName];
            // Relation relMAIN makes each group the parent of the reports whose PART equals its
            // CHARCODE.
            DataColumn item = dsData.Tables[TABITEM].Columns[tabZvit.PARTColumn.ColumnName];
            // Adding the relation also creates a unique constraint on group CHARCODE and a foreign
            // key on report PART. Add therefore throws if two groups share a CHARCODE or if a
            // loaded report's PART matches no loaded group.
            dsData.Relations.Add("relMAIN", group, item);

            return dsData;
        }

        public DataSet GetReports(RepSubSystem subsystem, bool include_sys, bool include_groupempty)
        {
            // This shortcut passes include_all and toolsvisible as false, so only rows with PARAM1
            // set are loaded and those two columns are hidden.
            return this.GetReports(subsystem, false, include_sys, include_groupempty, false);
        }

        public ZRPZVITRow GetReport(int code)
        {
            // Searches only the rows already loaded by GetReports and returns null when none has
            // this CODE.
            return tabZvit.Rows.Cast<ZRPZVITRow>().FirstOrDefault(row => row.CODE == code);
        }

        public long GetRepCD(long firm, string charcode)
        {
            // Callers in this class treat 0 as meaning there is no report with this CHARCODE.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetReportCD(firm, charcode);
        }

        #endregion

        #region Save Data

        public void SetExpand()
        {
            IPayReports ireport = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            // Only group rows flagged ISCHANGE 2 are sent, with EXPANDED as 1 or 0; the flags
            // themselves are left unchanged.
            foreach (REPGROUPRow row in tabGroup.Rows.Cast<REPGROUPRow>().Where(row => row.ISCHANGE == 2))
            {
                ireport.UpdReport(row.CODE, row.EXPANDED == true ? (short)1 : (short)0);
            }
        }

        /// <summary>
        /// Sends the state straight to the service without touching tabGroup.
        /// </summary>
        public void SetExpand(int code, short expanded)
        {
            IPayReports ireport = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            ireport.UpdReport(code, expanded);
        }

        public void SaveReports()
        {
            long rcode;
            short expand;
            string part;
            IPayReports ireport = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            // Rows with ISCHANGE 0 are skipped, and values other than 1, 2 or 3 match no case and
            // send nothing.
            foreach (ZRPZVITRow row in tabZvit.Rows.Cast<ZRPZVITRow>().Where(row => row.ISCHANGE != 0))
            {
                switch (row.ISCHANGE)
                {
                    case 1:
                        // A missing PART is sent as an empty string, and a missing EXPANDED as 0.
                        part = row[tabZvit.PARTColumn.ColumnName] == DBNull.Value ? string.Empty : row.PART;
                        expand = row[tabZvit.EXPANDEDColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXPANDED;
                        // ISCHANGE 1 is an upsert keyed by CHARCODE in the current firm: a lookup
                        // result of 0 adds the report, and any other result updates that code.
                        rcode = ireport.GetReportCD(Globals.CurrentFirm, row.CHARCODE);
                        if (rcode == 0)
                        {
                            rcode = ireport.AddReport(Globals.CurrentFirm, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                                row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                                (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                                part, expand);
                            if (rcode != 0)
                            {
                                // The new key is written back into the row so that later deletes
                                // use it. The template goes in a separate call only after a
                                // successful add, is skipped when TMPL is DBNull, and is not sent
                                // by the update branch.
                                row.CODE = (int)rcode;
                                if (row[tabZvit.TMPLColumn.ColumnName] != DBNull.Value) ireport.UpdReport((int)rcode, row.TMPL);
                            }
                        }
                        else
                        {
                            ireport.UpdReport((int)rcode, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                                row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                                (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                                part, expand);
                        }
                        break;
                    case 2:
                        part = row[tabZvit.PARTColumn.ColumnName] == DBNull.Value ? string.Empty : row.PART;
                        expand = row[tabZvit.EXPANDEDColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXPANDED;
                        rcode = ireport.GetReportCD(Globals.CurrentFirm, row.CHARCODE);
                        // ISCHANGE 2 only updates, so when the CHARCODE is not found, nothing is
                        // sent.
                        if (rcode != 0)
                        {
                            ireport.UpdReport((int)rcode, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                                row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                                (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                                part, expand);
                        }
                        break;
                    case 3:
                        // Deletes by the row's CODE rather than by a CHARCODE lookup.
                        ireport.DelReport(row.CODE);
                        // Delete marks a loaded row as Deleted without taking it out of Rows, so
                        // the enumeration continues; the AcceptChanges below removes it.
                        row.Delete();
                        break;
                }
            }
            // Accepts the row states of the whole table, but leaves the ISCHANGE values as they
            // were.
            tabZvit.AcceptChanges();
        }

        /// <summary>
        /// Follows the same rules as SaveReports for one row, but resets ISCHANGE to 0 after saving
        /// and accepts changes on the row's whole table, not just this row.
        /// </summary>
        public void SaveReport(ZRPZVITRow row)
        {
            long rcode;
            short expand;
            string part, tmpl;
            IPayReports ireport = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            switch (row.ISCHANGE)
            {
                case 1:
                    part = row[tabZvit.PARTColumn.ColumnName] == DBNull.Value ? string.Empty : row.PART;
                    expand = row[tabZvit.EXPANDEDColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXPANDED;
                    tmpl = row[tabZvit.TMPLColumn.ColumnName] == DBNull.Value ? string.Empty : row.TMPL;
                    rcode = ireport.GetReportCD(Globals.CurrentFirm, row.CHARCODE);
                    if (rcode == 0)
                    {
                        rcode = ireport.AddReport(Globals.CurrentFirm, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                            row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                            (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                            part, expand);
                        if (rcode != 0)
                        {
                            row.CODE = (int)rcode;
                            // Here an empty TMPL counts as no template, as well as DBNull.
                            if (!string.IsNullOrEmpty(tmpl)) ireport.UpdReport((int)rcode, row.TMPL);
                        }
                    }
                    else
                    {
                        ireport.UpdReport((int)rcode, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                            row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                            (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                            part, expand);
                    }
                    row.ISCHANGE = 0;
                    row.Table.AcceptChanges();
                    break;
                case 2:
                    part = row[tabZvit.PARTColumn.ColumnName] == DBNull.Value ? string.Empty : row.PART;
                    expand = row[tabZvit.EXPANDEDColumn.ColumnName] == DBNull.Value ? (short)0 : row.EXPANDED;
                    rcode = ireport.GetReportCD(Globals.CurrentFirm, row.CHARCODE);
                    if (rcode != 0)
                    {
                        ireport.UpdReport((int)rcode, row.CHARCODE, row.NAME, (short)(row.PARAM1 == true ? 1 : 0),
                            row.PARAM2, row.ZVITZRP, row.ZRPNOTDELETED, (short)(row.NEEDCALCULATIONS == true ? 1 : 0),
                            (short)(row.NEEDFONDS == true ? 1 : 0), (short)(row.NEEDPOSTINGS == true ? 1 : 0),
                            part, expand);
                    }
                    row.ISCHANGE = 0;
                    row.Table.AcceptChanges();
                    break;
                case 3:
                    ireport.DelReport(row.CODE);
                    row.Delete();
                    // AcceptChanges after Delete detaches the row from its table.
                    row.Table.AcceptChanges();
                    break;
            }
        }

        /// <summary>
        /// Upserts by CHARCODE from plain values rather than from a table row. The lookup passes -1
        /// as the firm, while an add uses the current firm. The template is written in both
        /// branches, and after an add only when the add returned a nonzero code.
        /// </summary>
        public void SetReport(string charcode, string name, bool param1, short param2, short zvitzrp, short notdeleted, bool needcalc, bool needfund, bool needpost, short expand, string part, string tmpl)
        {
            long rcode;
            IPayReports ireport = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            rcode = GetRepCD(-1, charcode);
            if (rcode == 0)
            {
                rcode = ireport.AddReport(Globals.CurrentFirm, charcode, name, (short)(param1 == true ? 1 : 0),
                            param2, zvitzrp, notdeleted, (short)(needcalc == true ? 1 : 0), (short)(needfund == true ? 1 : 0), (short)(needpost == true ? 1 : 0),
                            part, expand);
                if (rcode != 0) ireport.UpdReport((int)rcode, tmpl);
            }
            else
            {
                ireport.UpdReport((int)rcode, charcode, name, (short)(param1 == true ? 1 : 0),
                    param2, zvitzrp, notdeleted, (short)(needcalc == true ? 1 : 0), (short)(needfund == true ? 1 : 0), (short)(needpost == true ? 1 : 0),
                    part, expand);
                ireport.UpdReport((int)rcode, tmpl);
            }
        }

        public string GetTmpl(long code)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetTmpl(code);

        }

        /// <summary>
        /// code is cast to int for the service, so it must fit in an int.
        /// </summary>
        public void SetTmpl(long code, string tmpl)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).UpdReport((int)code, tmpl);
        }

        #endregion

        #region Work with Charcode

        public string GetNewCharcode()
        {
            // Passes tabZvit, its CHARCODE column and the base value to the shared utility, so the
            // result depends on what GetReports has loaded.
            return Env.Instance().Utils.GetAddName(tabZvit, tabZvit.CHARCODEColumn.ColumnName, CHARCODE, string.Empty);
        }

        #endregion

        #region Work with Name

        public string GetNewName()
        {
            return Env.Instance().Utils.GetAddName(tabZvit, tabZvit.NAMEColumn.ColumnName, NAME);
        }

        public string GetNewNameCp(string name)
        {
            // The copy name is derived from name against the NAME column of tabZvit.
            return Env.Instance().Utils.GetCopyName(tabZvit, tabZvit.NAMEColumn.ColumnName, name);
        }

        #endregion

        #region Get SubSystem

        /// <summary>
        /// Values other than these three give an empty string, and that is what GetReports stores
        /// in ZVITZRP_STR for them.
        /// </summary>
        public string GetNameSubSystem(RepSubSystem subsystem)
        {
            string ret = string.Empty;
            switch (subsystem)
            {
                case RepSubSystem.BUHZVIT:
                    ret = Resources.NameRepBuh;
                    break;
                case RepSubSystem.DOC:
                    ret = Resources.NameRepDoc;
                    break;
                case RepSubSystem.LIC:
                    ret = Resources.NameRepLic;
                    break;
            };
            return ret;
        }

        /// <summary>
        /// Maps display text back to a number by comparing it with the same resources. Text that
        /// matches none of them, including that empty string, gives -1.
        /// </summary>
        public short GetCDSubSystem(string subsystem)
        {
            if (subsystem == Resources.NameRepBuh)
                return 0;
            else if (subsystem == Resources.NameRepDoc)
                return 2;
            else if (subsystem == Resources.NameRepLic)
                return 3;
            else
                return -1;
        }

        #endregion

        #region Utils

        /// <summary>
        /// Writes each loaded report's template to a CHARCODE.frx file in a folder the user picks,
        /// starting from the executable's directory. Cancelling the dialog, or an empty selection,
        /// ends the method with nothing written.
        /// </summary>
        public void UploadOnDisk()
        {
            long rcode;
            string xfile, tmpl;
            string path = string.Empty;
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.SelectedPath = Path.GetDirectoryName(Application.ExecutablePath);
            if (folder.ShowDialog() == DialogResult.OK) path = folder.SelectedPath;
            if (string.IsNullOrEmpty(path)) return;
            foreach (ZRPZVITRow row in tabZvit.Rows.Cast<ZRPZVITRow>().Where(row => row[tabZvit.CHARCODEColumn.ColumnName] != DBNull.Value))
            {
                // A failure for one row, such as a CHARCODE that is not valid in a file name, is
                // swallowed, and the loop moves to the next row without any message.
                try
                {
                    // Rows with PARAM1 set read the stored template from the service, and a lookup
                    // that returns 0 gives no template; other rows use the TMPL held in the table.
                    if (row.PARAM1)
                    {
                        rcode = GetRepCD(-1, row.CHARCODE);
                        tmpl = rcode == 0 ? string.Empty : GetTmpl(rcode);
                    }
                    else
                    {
                        tmpl = row[tabZvit.TMPLColumn.ColumnName] == DBNull.Value ? string.Empty : row.TMPL;
                    }
                    // Reports without a template produce no file.
                    if (string.IsNullOrEmpty(tmpl)) continue;
                    xfile = path + "\\" + row.CHARCODE + ".frx";
                    // Both branches write UTF-8 without a byte-order mark: GetBytes does not emit
                    // the preamble, and File.WriteAllText leaves it out by default. An existing
                    // file is overwritten.
                    if (!File.Exists(xfile))
                    {
                        using (FileStream fs = File.Create(xfile))
                        {
                            byte[] info = new UTF8Encoding(true).GetBytes(tmpl);
                            fs.Write(info, 0, info.Length);
                        }
                    }
                    else
                    {
                        File.WriteAllText(xfile, tmpl);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    };
}
