/*
 * Keeps the in-memory table of personal accounts (LICSCHET) in step with the editing screen, and
 * prepares column display hints for the grids. The add, copy, update, set and delete helpers each
 * change the given LICSCHET table and then call AcceptChanges, so each edit is committed in memory
 * at once rather than left pending. ToolLSView and LoadCalcPaperExt write column
 * ExtendedProperties ("readonly", "invisible", "col_width", "allign" and so on) that the grid code
 * reads when it builds its columns. FilterLS applies the active saved filter to bindSrcLS, and the
 * calc-paper members load payroll calculation sheets for a period.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using PayData;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using EvreTix;
using ZvitInterface;
using static Infragistics.Win.UltraWinTree.UltraTree;

namespace PayGUI.PayEnv
{
    public partial class Units
    {                   
        /// <summary>
        /// Adds a copy of row to tab under a new CODE and the given ISCHANGE flag. Columns are
        /// matched by name, so row must have every column of tab except ISCHANGE, or the indexer
        /// throws. If row is null, tab is left as it is.
        /// </summary>
        public void AddLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row, long code, short ischange)
        {
            if (row == null)
                return;

            PayData.LicSchet.LICSCHETRow newrow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
            // ISCHANGE is skipped here because the caller's value is written below; CODE is copied
            // too and then overwritten.
            foreach (DataColumn dc in tab.Columns)
                if (dc.ColumnName != tab.ISCHANGEColumn.ColumnName)
                    newrow[dc.ColumnName] = row[dc.ColumnName];
            newrow[tab.CODEColumn.ColumnName] = code;
            newrow[tab.ISCHANGEColumn.ColumnName] = ischange;
            // A fresh row has DBNull here unless the column has a default, so in practice DT_EDIT
            // is stamped with the current local time.
            if (newrow[tab.DT_EDITColumn.ColumnName] == DBNull.Value)
                newrow[tab.DT_EDITColumn.ColumnName] = DateTime.Now;

            newrow.Table.Rows.Add(newrow);
            // AcceptChanges commits every pending change in the whole table, not only this row, so
            // RowState cannot be used afterwards to find what was edited.
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Same copy as the table overload, but the new row is created through the BindingSource so
        /// that any list bound to it sees the addition; the target table is taken from row.Table,
        /// so the copy goes into the source row's own table.
        /// </summary>
        public void AddLicShet(BindingSource bind, PayData.LicSchet.LICSCHETRow row, long code, short ischange)
        {
            if (row == null || bind == null)
                return;

            PayData.LicSchet.LICSCHETDataTable tab = row.Table as PayData.LicSchet.LICSCHETDataTable;
            // AddNew on a BindingSource over a DataView returns a DataRowView; the cast chain
            // fails if the source is bound to anything else.
            PayData.LicSchet.LICSCHETRow newrow = (bind.AddNew() as DataRowView).Row as PayData.LicSchet.LICSCHETRow;
            foreach (DataColumn dc in tab.Columns)
                if (dc.ColumnName != tab.ISCHANGEColumn.ColumnName)
                    newrow[dc.ColumnName] = row[dc.ColumnName];
            newrow[tab.CODEColumn.ColumnName] = code;
            newrow[tab.ISCHANGEColumn.ColumnName] = ischange;
            if (newrow[tab.DT_EDITColumn.ColumnName] == DBNull.Value)
                newrow[tab.DT_EDITColumn.ColumnName] = DateTime.Now;

            newrow.Table.Rows.Add(newrow);
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Same as the first overload, but it also sets the personnel number TN, replacing the
        /// value copied from row.
        /// </summary>
        public void AddLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row, long code, short ischange, int tn)
        {
            if (row == null)
                return;

            PayData.LicSchet.LICSCHETRow newrow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
            foreach (DataColumn dc in tab.Columns)
                if (dc.ColumnName != tab.ISCHANGEColumn.ColumnName)
                    newrow[dc.ColumnName] = row[dc.ColumnName];
            newrow[tab.CODEColumn.ColumnName] = code;
            newrow[tab.TNColumn.ColumnName] = tn;
            newrow[tab.ISCHANGEColumn.ColumnName] = ischange;
            if (newrow[tab.DT_EDITColumn.ColumnName] == DBNull.Value)
                newrow[tab.DT_EDITColumn.ColumnName] = DateTime.Now;

            newrow.Table.Rows.Add(newrow);
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Builds a new account row from scratch rather than from a template: CODE, TN, the current
        /// firm and ISCHANGE are set, and every other column keeps its default.
        /// </summary>
        public void AddLicShet(PayData.LicSchet.LICSCHETDataTable tab, long code, short ischange, int tn, DateTime period)
        {
            PayData.LicSchet.LICSCHETRow newrow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
            newrow[tab.CODEColumn.ColumnName] = code;
            newrow[tab.TNColumn.ColumnName] = tn;
            newrow[tab.IDORGColumn.ColumnName] = Globals.CurrentFirm;
            newrow[tab.ISCHANGEColumn.ColumnName] = ischange;
            if (newrow[tab.DT_EDITColumn.ColumnName] == DBNull.Value)
                newrow[tab.DT_EDITColumn.ColumnName] = DateTime.Now;
            // DATEADD falls back to the current calculation period from the global parameters, so
            // a new account counts as opened in the period being calculated.
            if (newrow[tab.DATEADDColumn.ColumnName] == DBNull.Value)
                newrow[tab.DATEADDColumn.ColumnName] = PayGUI.PayTools.Params.Params.Param.CalcPeriod;
            // DateTime.MinValue means no period was given; the four-argument overload passes it,
            // so STSTRAX is set to 1 only when a real period is supplied.
            if (period != DateTime.MinValue)
                newrow[tab.STSTRAXColumn.ColumnName] = 1;

            newrow.Table.Rows.Add(newrow);
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Adds a blank account without a period, so STSTRAX keeps its column default.
        /// </summary>
        public void AddLicShet(PayData.LicSchet.LICSCHETDataTable tab, long code, short ischange, int tn)
        {
            AddLicShet(tab, code, ischange, tn, DateTime.MinValue);
        }

        /// <summary>
        /// Copies row into tab column by column, keeping the source CODE and leaving ISCHANGE at
        /// its column default.
        /// </summary>
        public void CopyLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row)
        {
            if (row == null)
                return;

            PayData.LicSchet.LICSCHETRow newrow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
            foreach (DataColumn dc in tab.Columns)
                if (dc.ColumnName != tab.ISCHANGEColumn.ColumnName)
                    newrow[dc.ColumnName] = row[dc.ColumnName];
            newrow.Table.Rows.Add(newrow);
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Like the two-argument copy, but it also sets ISCHANGE to the given value; the source
        /// CODE is kept.
        /// </summary>
        public void CopyLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row, short ischange)
        {
            if (row == null)
                return;

            PayData.LicSchet.LICSCHETRow newrow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
            foreach (DataColumn dc in tab.Columns)
                if (dc.ColumnName != tab.ISCHANGEColumn.ColumnName)
                    newrow[dc.ColumnName] = row[dc.ColumnName];
            newrow[tab.ISCHANGEColumn.ColumnName] = ischange;
            newrow.Table.Rows.Add(newrow);
            newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Overwrites the first row in tab whose CODE equals row.CODE with row's values, except
        /// ISCHANGE. If no row matches, nothing is added, unlike SetLicShet.
        /// </summary>
        public void UpdLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row)
        {
            if (row == null) return;
            // The LINQ query scans every row on each call, so the cost grows with the table size.
            PayData.LicSchet.LICSCHETRow Newrow = (from PayData.LicSchet.LICSCHETRow row1 in tab.Rows
                                                   where row1.CODE == row.CODE
                                                   select row1).FirstOrDefault();
            if (Newrow == null) return;
            foreach (DataColumn col in (from DataColumn col in tab.Columns
                                        where col.ColumnName != tab.ISCHANGEColumn.ColumnName
                                        select col))
                Newrow[col.ColumnName] = row[col.ColumnName];
            Newrow.Table.AcceptChanges();
        }

        /// <summary>
        /// Deletes only the first row whose CODE equals code; when no row matches, the table is
        /// only committed.
        /// </summary>
        public void DelLicShet(PayData.LicSchet.LICSCHETDataTable tab, long code)
        {
            foreach (PayData.LicSchet.LICSCHETRow row in from PayData.LicSchet.LICSCHETRow row in tab.Rows
                                                         where row.CODE == code
                                                         select row)
            {
                // The break ends the loop right after Delete, so the lazily evaluated query over
                // tab.Rows is not read again after the row's state has changed.
                row.Delete();
                break;
            }
            // After Delete, AcceptChanges removes the row from the table for good, so it cannot be
            // restored with RejectChanges.
            tab.AcceptChanges();
        }

        /// <summary>
        /// Insert or update keyed by CODE: when no row has row.CODE, a copy is added; otherwise the
        /// existing row is overwritten. In both cases ISCHANGE is not copied and the table is
        /// committed.
        /// </summary>
        public void SetLicShet(PayData.LicSchet.LICSCHETDataTable tab, PayData.LicSchet.LICSCHETRow row)
        {
            if (row == null)
                return;

            PayData.LicSchet.LICSCHETRow oRow = (from PayData.LicSchet.LICSCHETRow row1 in tab.Rows
                                                 where row1.CODE == row.CODE
                                                 select row1).FirstOrDefault();
            if (oRow == null)
            {
                oRow = tab.NewRow() as PayData.LicSchet.LICSCHETRow;
                foreach (DataColumn col in from DataColumn col in tab.Columns
                                           where col.ColumnName != tab.ISCHANGEColumn.ColumnName
                                           select col)
                    oRow[col.ColumnName] = row[col.ColumnName];
                oRow.Table.Rows.Add(oRow);
                oRow.Table.AcceptChanges();
                return;
            }
            foreach (DataColumn col in from DataColumn col in tab.Columns
                                       where col.ColumnName != tab.ISCHANGEColumn.ColumnName
                                       select col)
                oRow[col.ColumnName] = row[col.ColumnName];
            oRow.Table.AcceptChanges();
        }

        /// <summary>
        /// Returns true when another account, one with a different CODE, has the same TN and is
        /// active in the current calculation period. The account being edited passes its own CODE,
        /// so it never counts as a duplicate of itself.
        /// </summary>
        public bool IsTnDuplicate(int tn, long code)
        {
            PayData.LicSchet.LICSCHETDataTable tab = this.ZrpLicSchet;
            // A person without a personnel number (the head Нова організація enters) is none's duplicate.
            var rows = (from PayData.LicSchet.LICSCHETRow row in tab.Rows
                        where row[tab.TNColumn.ColumnName] != DBNull.Value && row.TN == tn
                        where row.CODE != code
                        select row);

            DateTime dateadd, dateend;
            foreach (var row in rows)
            {
                // A null DATEADD is read as DateTime.MinValue and a null DATEEND as
                // DateTime.MaxValue, so a missing bound leaves that side open: an account with
                // only DATEADD set is active in every period on or after it.
                dateadd = row[tab.DATEADDColumn.ColumnName] == DBNull.Value
                                        ? DateTime.MinValue : row.DATEADD;
                dateend = row[tab.DATEENDColumn.ColumnName] == DBNull.Value
                                        ? DateTime.MaxValue : row.DATEEND;
                // Both bounds are inclusive, so an account that starts or ends exactly in
                // CalcPeriod still counts as a duplicate.
                if (PayGUI.PayTools.Params.Params.Param.CalcPeriod >= dateadd && PayGUI.PayTools.Params.Params.Param.CalcPeriod <= dateend)
                    return true;
            }

            return false;
        }
         
        /// <summary>
        /// Replaces the display hints on every column of tab with those from the active
        /// account-list scheme. If there is no active scheme, the existing hints are kept as they
        /// are.
        /// </summary>
        public void ToolLSView(PayData.LicSchet.LICSCHETDataTable tab)
        {
            if (tab == null)
                return;
            ScViewItem scv = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.SchetScheme);
            FieldItem fldi;

            if (scv != null)
                foreach (DataColumn col in tab.Columns)
                {
                    // Clearing first removes hints left by an earlier scheme; without it, the
                    // ExtendedProperties.Add calls below would throw on duplicate keys.
                    col.ExtendedProperties.Clear();
                    // The CHECK column has no scheme entry; it only gets a fixed narrow width and
                    // stays editable.
                    if (col.ColumnName == "CHECK")
                        col.ExtendedProperties.Add("col_width", 15);
                    else
                    {
                        fldi = scv.GetColumn(col.ColumnName);
                        // Columns that the scheme does not list are hidden and read-only.
                        if (fldi == null)
                        {                     
                            col.ExtendedProperties.Add("readonly", 1);  
                            col.ExtendedProperties.Add("invisible", 1); 
                        }                         
                        else
                        {
                    
                            // Every listed column is read-only too, so apart from CHECK the grid
                            // cannot edit anything; the scheme only controls visibility and
                            // layout.
                            col.ExtendedProperties.Add("readonly", 1);  
                            if (!fldi.Col_show)                                 
                                col.ExtendedProperties.Add("invisible", 1); 
                            if (fldi.Col_width != 0)
                                col.ExtendedProperties.Add("col_width", fldi.Col_width);    
                            if (fldi.Col_type == 2)
                                col.ExtendedProperties.Add("formatdouble2", 1);
                            if (!String.IsNullOrEmpty(fldi.ShortName))
                                col.Caption = fldi.ShortName.Replace(' ', '\n');
                            // Col_group is used as a column position only when it lies between 1
                            // and the column count minus one; other values leave the order
                            // unchanged.
                            if (fldi.Col_group > 0 && fldi.Col_group < tab.Columns.Count)
                                col.ExtendedProperties.Add("ordinal", (int)fldi.Col_group);
                            // Enum.IsDefined stops unknown alignment codes from being cast into an
                            // undefined HAlign value.
                            if (fldi.Col_allign != 0 && Enum.IsDefined(typeof(Infragistics.Win.HAlign), (int)fldi.Col_allign))
                                col.ExtendedProperties.Add("allign", (Infragistics.Win.HAlign)fldi.Col_allign);
                            if (fldi.Col_src == "NAME")
                                col.ExtendedProperties.Add("summary", 1);
                        }
                    }
                }
        }

        /// <summary>
        /// Applies the active saved filter for the account scheme to bindSrcLS. With no active
        /// filter, the filter is cleared so that every row shows.
        /// </summary>
        public void FilterLS()
        { 
            string filtering = string.Empty;

            FilterItem fltItem = Env.Instance().EnvIni.GetActiveFilter(SchemeGroups.SchetScheme);

            if (fltItem == null)
            {
                this.bindSrcLS.Filter = filtering;
                return;
            }
            filtering = this.bindSrcLS.Filter;
            try
            {
                // AsString builds a filter expression against the bound table; if building or
                // applying it throws, the previous filter string is restored, so a bad saved
                // filter never leaves the list half-filtered.
                this.bindSrcLS.Filter = fltItem.AsString(bindSrcLS.DataSource as DataTable, new List<int>() { 0 });
            }
            catch
            {
                this.bindSrcLS.Filter = filtering;
            }
        }

        /// <summary>
        /// Looks up each person code with FindLicSchet and returns the rows found, in the input
        /// order; codes with no row are skipped, so the list can be shorter than persons.
        /// </summary>
        public List<PayData.LicSchet.LICSCHETRow> GetLSRows(List<long> persons)
        {
            PayData.LicSchet.LICSCHETRow row;
            List<PayData.LicSchet.LICSCHETRow> rows = new List<PayData.LicSchet.LICSCHETRow>();
            foreach (long i in persons)
            {
                row = this.FindLicSchet(i);
                if (row != null)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        #region сервис со печать в форму по расчету
        /// <summary>
        /// Loads the calculation sheet for the period into zrpCalcPaper and rebinds bindSrcCP, so
        /// grids bound to that source show the new data.
        /// </summary>
        public void LoadCalcPaper(DateTime dt_rp)
        {
            zrpCalcPaper = GetCalcPaper(dt_rp);
            bindSrcCP.DataSource = zrpCalcPaper;
        }

        public DataTable GetCalcPaper(int depart, long idpers, DateTime dt_rp)
        {
            return GetCalculation(depart, idpers, dt_rp, SchemeGroups.CalcPaperScheme);
        }

        /// <summary>
        /// Passes zero for both department and person; what zero selects is decided by
        /// GetCalculation.
        /// </summary>
        public DataTable GetCalcPaper(DateTime dt_rp)
        {
            return GetCalculation(0, 0, dt_rp, SchemeGroups.CalcPaperScheme);
        }

        /// <summary>
        /// Fetches the detailed calculation records of one person for a period and type from the
        /// IPayUni service for the current firm, then marks up the columns for display.
        /// </summary>
        public PayData.Calculate.CALCPAPEREXTDataTable LoadCalcPaperExt(long idpers, DateTime dt_rp, VO_TYPE type)
        {

            // This empty table is replaced at once by the service result; only the returned table
            // is marked up and returned.
            PayData.Calculate.CALCPAPEREXTDataTable tab = new PayData.Calculate.CALCPAPEREXTDataTable();

            tab = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni)
                                                            .GetCalcPaperExt(Globals.CurrentFirm, idpers, dt_rp, type);
          

            // Hints go onto the returned table with Add, which throws if a key already exists, so
            // each table returned by the service must be marked up only once.
            tab.STORNORECColumn.ExtendedProperties.Add("invisible", 1);

            tab.CODEColumn.ExtendedProperties.Add("invisible", 1);

            tab.IDPERSColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_RPColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_UPColumn.ExtendedProperties.Add("invisible", 1);

            tab.CDVOColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_BEGColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_ENDColumn.ExtendedProperties.Add("invisible", 1);

            tab.PLANDAYSColumn.ExtendedProperties.Add("invisible", 1);

            tab.PLANHOURSColumn.ExtendedProperties.Add("invisible", 1);

            tab.RPERCENTColumn.ExtendedProperties.Add("invisible", 1);

            tab.RSUMCALCColumn.ExtendedProperties.Add("invisible", 1);

            tab.RSUM1Column.ExtendedProperties.Add("invisible", 1);

            tab.RSUM2Column.ExtendedProperties.Add("invisible", 1);

            tab.PRIVILAGEColumn.ExtendedProperties.Add("invisible", 1);

            tab.RSUMPRIVILAGEColumn.ExtendedProperties.Add("invisible", 1);

            tab.NEXTMONTHColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_BEGNEXTColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_ENDNEXTColumn.ExtendedProperties.Add("invisible", 1);

            tab.HANDColumn.ExtendedProperties.Add("invisible", 1);

            tab.ASSOCIATEDColumn.ExtendedProperties.Add("invisible", 1);

            tab.CLASSVOColumn.ExtendedProperties.Add("invisible", 1);

            tab.EXPLANColumn.ExtendedProperties.Add("invisible", 1);

            tab.TMPDAYSColumn.ExtendedProperties.Add("invisible", 1);

            tab.TMPHOURSColumn.ExtendedProperties.Add("invisible", 1);

            tab.STATUSIMPORTColumn.ExtendedProperties.Add("invisible", 1);

            tab.NUMMEDCERTIFColumn.ExtendedProperties.Add("invisible", 1);

            tab.CODEGROUPColumn.ExtendedProperties.Add("invisible", 1);

            tab.CODEPOSTVOColumn.ExtendedProperties.Add("invisible", 1);

            tab.BOARDColumn.ExtendedProperties.Add("invisible", 1);

            tab.GROUPPAYColumn.ExtendedProperties.Add("invisible", 1);

            tab.DT_PAYColumn.ExtendedProperties.Add("invisible", 1);

            tab.INTTColumn.ExtendedProperties.Add("invisible", 1);

            tab.PLANREVENUEColumn.ExtendedProperties.Add("invisible", 1);
            // For the CLASS_COEF_VO type, the DAYS and HOURS columns are hidden as well, leaving
            // code, name and sum as the visible columns.
            if (type == VO_TYPE.CLASS_COEF_VO)
            {
                tab.DAYSColumn.ExtendedProperties.Add("invisible", 1);
                tab.HOURSColumn.ExtendedProperties.Add("invisible", 1);
            }
            // Every column, visible or hidden, is marked read-only, so this view cannot edit the
            // calculation records.
            tab.STORNORECColumn.ExtendedProperties.Add("readonly", 1);

            tab.CODEColumn.ExtendedProperties.Add("readonly", 1);

            tab.IDPERSColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_RPColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_UPColumn.ExtendedProperties.Add("readonly", 1);

            tab.CDVOColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_BEGColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_ENDColumn.ExtendedProperties.Add("readonly", 1);

            tab.PLANDAYSColumn.ExtendedProperties.Add("readonly", 1);

            tab.PLANHOURSColumn.ExtendedProperties.Add("readonly", 1);

            tab.RPERCENTColumn.ExtendedProperties.Add("readonly", 1);

            tab.RSUMCALCColumn.ExtendedProperties.Add("readonly", 1);

            tab.RSUM1Column.ExtendedProperties.Add("readonly", 1);

            tab.RSUM2Column.ExtendedProperties.Add("readonly", 1);

            tab.PRIVILAGEColumn.ExtendedProperties.Add("readonly", 1);

            tab.RSUMPRIVILAGEColumn.ExtendedProperties.Add("readonly", 1);

            tab.NEXTMONTHColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_BEGNEXTColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_ENDNEXTColumn.ExtendedProperties.Add("readonly", 1);

            tab.HANDColumn.ExtendedProperties.Add("readonly", 1);

            tab.ASSOCIATEDColumn.ExtendedProperties.Add("readonly", 1);

            tab.CLASSVOColumn.ExtendedProperties.Add("readonly", 1);

            tab.EXPLANColumn.ExtendedProperties.Add("readonly", 1);

            tab.TMPDAYSColumn.ExtendedProperties.Add("readonly", 1);

            tab.TMPHOURSColumn.ExtendedProperties.Add("readonly", 1);

            tab.STATUSIMPORTColumn.ExtendedProperties.Add("readonly", 1);

            tab.NUMMEDCERTIFColumn.ExtendedProperties.Add("readonly", 1);

            tab.CODEGROUPColumn.ExtendedProperties.Add("readonly", 1);

            tab.CODEPOSTVOColumn.ExtendedProperties.Add("readonly", 1);

            tab.BOARDColumn.ExtendedProperties.Add("readonly", 1);

            tab.GROUPPAYColumn.ExtendedProperties.Add("readonly", 1);

            tab.DT_PAYColumn.ExtendedProperties.Add("readonly", 1);

            tab.INTTColumn.ExtendedProperties.Add("readonly", 1);

            tab.PLANREVENUEColumn.ExtendedProperties.Add("readonly", 1);

            tab.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);

            tab.NAMEColumn.ExtendedProperties.Add("readonly", 1);

            tab.DAYSColumn.ExtendedProperties.Add("readonly", 1);

            tab.HOURSColumn.ExtendedProperties.Add("readonly", 1);

            tab.RSUMColumn.ExtendedProperties.Add("readonly", 1);

            // Some of these columns are hidden above; the number format still applies if the grid
            // or a scheme shows them.
            tab.RPERCENTColumn.ExtendedProperties.Add("formatdouble2", 1);

            tab.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);

            tab.RSUMCALCColumn.ExtendedProperties.Add("formatdouble2", 1);

            tab.RSUM1Column.ExtendedProperties.Add("formatdouble2", 1);

            tab.RSUM2Column.ExtendedProperties.Add("formatdouble2", 1);

            // Text columns are aligned left and numeric ones right, which lines up the figures in
            // DAYS, HOURS and RSUM.
            tab.CHARCODEColumn.ExtendedProperties.Add("allign", HAlign.Left);

            tab.NAMEColumn.ExtendedProperties.Add("allign", HAlign.Left);

            tab.DAYSColumn.ExtendedProperties.Add("allign", HAlign.Right);

            tab.HOURSColumn.ExtendedProperties.Add("allign", HAlign.Right);

            tab.RSUMColumn.ExtendedProperties.Add("allign", HAlign.Right);

            return tab;
        }

        #endregion
    }
}
