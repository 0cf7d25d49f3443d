/*
 * Base grid control for excise-license registers that loads documents in two passes and groups
 * them by status for the navigation panel. LoadDocThread turns the filters held by Nav into query
 * conditions, runs ExciseLicense.GetRstDS once for per-status counts, rebuilds Nav.Items from
 * those counts and keeps the user's current group where it still exists. It then adds that group's
 * status filters and runs the query again to get the rows themselves. FillStatuses writes a
 * display name into each row's status-name column. Derived classes must override Nav, StatusNav
 * and StatusNamesExt, whose base getters throw, and StatusNamesExt must name every group that
 * StatusNav yields, plus InTrash and Unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Data;
using ZvitShared.Resource;
using ZvitInterface.RstCommon;
using static ZvitInterface.ObjHelper;
using MELVILIA.Config;
using ZvitDocFlowInterface;

namespace ZvitDocFlowGUI.Rst.V2
{
    public class UCExciseLicenseRstBase : UCRstBase
    {
        /// <summary>
        /// LoadDocThread reads this value: for OnlineLicensesValueSales, a licence number also adds
        /// an EXT_NUM match.
        /// </summary>
        protected SubSystems SubSystem { get; set; }

        public UCExciseLicenseRstBase()
            : base()
        {

        }

        public UCExciseLicenseRstBase(SubSystems subSystem)
            : base()
        {

        }

        /// <summary>
        /// Holds the filter values used to build conditions, and also the Items and CurNav that
        /// LoadDocThread rebuilds, so any load through this class fails unless a derived class
        /// overrides it.
        /// </summary>
        protected virtual RstNav Nav
        {
            get
            {
                throw new NotImplementedException("RstNav is undefined");
            }
        }

        /// <summary>
        /// Maps a send state, with a document status only for drafts, to a navigation group. Pairs
        /// not found here count as Unknown in the summaries and keep their existing name in
        /// FillStatuses.
        /// </summary>
        protected virtual Dictionary<StatusNavItem, ELSStatus> StatusNav
        {
            get
            {
                throw new NotImplementedException("StatusNav is undefined");
            }
        }

        protected virtual Dictionary<ELSStatus, string> StatusNamesExt
        {
            get
            {
                throw new NotImplementedException("StatusNamesExt is undefined");
            }
        }


        #region Заполнение документа


        /// <summary>
        /// Rewrites every non-empty DOCNAME in each table of the bound DataSet that has the column,
        /// and skips tables without it.
        /// </summary>
        protected override void ExpandFormName()
        {
            foreach (DataTable dt in (BSDocs.DataSource as DataSet).Tables)
            {
                if (!dt.Columns.Contains("DOCNAME"))
                    continue;
                foreach (DataRow dr in dt.Rows)
                    if (!string.IsNullOrEmpty(dr["DOCNAME"].ToString()))
                        dr["DOCNAME"] = TextUtil.DoExpandFormName(dr["DOCNAME"].ToString());
            }
        }

        protected override void LoadDocThread(object p)
        {
            LoadThParams lp = p as LoadThParams;
            // Any exception, whether from either query or from a missing name lookup, ends the
            // whole load and is only shown in a message box, so later lp fields stay unassigned.
            try
            {
                ExciseLicenseRstParams rp = new ExciseLicenseRstParams(GetGalsaRixType());
                // Every query is limited to the current firm, and each condition also applies to
                // subqueries.
                rp.Conditions = new ConditionsCollection { new Condition { Name = "IDORG", DataType = typeof(long), Type = ConditionType.Equal, Value = Globals.CurrentFirm, ApplyForSubqueies = true } };
                // A reporting-period filter replaces the date range: PERDATE must match and
                // PERTYPE must be 0.
                if (Nav.Period)
                    rp.Conditions.AddRange(new List<Condition> { 
                        new Condition { Name = "PERDATE", DataType = typeof(DateTime), Type = ConditionType.Equal, Value = Nav.PerDate, ApplyForSubqueies = true },
                        new Condition { Name = "PERTYPE", DataType = typeof(short), Type = ConditionType.Equal, Value = 0, ApplyForSubqueies = true } }
                    );
                else
                {
                    // Value2 is the day after DtEnd at midnight, so times during the DtEnd day lie
                    // below it. A range given on one side only becomes a one-sided bound on the
                    // date part.
                    if (Nav.DtStart.HasValue && Nav.DtEnd.HasValue)
                        rp.Conditions.Add(new Condition { DataType = typeof(DateTime), Type = ConditionType.Between, Name = "LASTOPERDATE", Value = Nav.DtStart.Value.Date, Value2 = Nav.DtEnd.Value.Date.AddDays(1), ApplyForSubqueies = true });
                    else if (Nav.DtStart.HasValue)
                        rp.Conditions.Add(new Condition { DataType = typeof(DateTime), Type = ConditionType.GreaterThanOrEqualTo, Name = "LASTOPERDATE", Value = Nav.DtStart.Value.Date, ApplyForSubqueies = true });
                    else if (Nav.DtEnd.HasValue)
                        rp.Conditions.Add(new Condition { DataType = typeof(DateTime), Type = ConditionType.LessThanOrEqualTo, Name = "LASTOPERDATE", Value = Nav.DtEnd.Value.Date, ApplyForSubqueies = true });
                }
                if (!string.IsNullOrEmpty(Nav.Kved))
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "KVED", Value = Nav.Kved, ApplyForSubqueies = true });
                if (!string.IsNullOrEmpty(Nav.LicNum))
                {
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "LICNUM", Value = Nav.LicNum, ApplyForSubqueies = true });
                    // The same licence number is matched against both LICNUM and EXT_NUM in this
                    // subsystem.
                    if (SubSystem == SubSystems.OnlineLicensesValueSales)
                        rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "EXT_NUM", Value = Nav.LicNum, ApplyForSubqueies = true });
                }
                if (!string.IsNullOrEmpty(Nav.MZNum))
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "STLOCNUM", Value = Nav.MZNum, ApplyForSubqueies = true });
                // Empty or null user and action lists add no condition rather than an empty set.
                if (Nav.Userid != null && Nav.Userid.Count > 0)
                    rp.Conditions.Add(new Condition { DataType = typeof(System.Int32), Type = ConditionType.InSet, Name = "IUSER", Value = Nav.Userid, ApplyForSubqueies = true });
                if (Nav.Actions != null && Nav.Actions.Count > 0)
                    rp.Conditions.Add(new Condition { DataType = typeof(System.Int32), Type = ConditionType.InSet, Name = "ACTIONTYPE", Value = Nav.Actions, ApplyForSubqueies = true }); ;
                if (!string.IsNullOrEmpty(Nav.RegNum))
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "REGNUM", Value = Nav.RegNum, ApplyForSubqueies = true });
                if (!string.IsNullOrEmpty(Nav.LineNum))
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "LINENUM", Value = Nav.LineNum, ApplyForSubqueies = true });
                if (!string.IsNullOrEmpty(Nav.Katottg))
                    rp.Conditions.Add(new Condition { DataType = typeof(string), Type = ConditionType.Equal, Name = "KATOTTG", Value = Nav.Katottg, ApplyForSubqueies = true });
                // The first pass returns only per-status counts in the SUMMARIES table.
                rp.Summaries = true;
                lp.Counters = ExciseLicense.GetRstDS(rp);
                Nav.Items.Clear();
                // The "all" item always sits at index 0 with empty lists, so choosing it adds no
                // send-state or status filter.
                Nav.Items.Add(new RstNavItem { Caption = RTFDocRes.StateAll, GroupStatus = ELSStatus.All, SendStates = new List<DocSendStt>(), Statuses = new List<DocStatus>() });
                DataTable dtCounters = lp.Counters.Tables["SUMMARIES"];
                int cntAll = 0;
                int cntTrash = 0;
                Dictionary<ELSStatus, RstNavItem> nav = new Dictionary<ELSStatus, RstNavItem>();
                // One key object is reused for every row. It is only used for lookups and never
                // stored, so changing it affects only the next lookup.
                StatusNavItem si = new StatusNavItem(DocSendStt.Draft, null);
                foreach (DataRow dr in dtCounters.Rows)
                {
                    // Summary rows without a status are left out of every count.
                    if (dr.IsNull(STATUS))
                        continue;
                    DocSendStt sendStt = (DocSendStt)Convert.ToInt16(dr["SENDSTT"]);
                    DocStatus status = (DocStatus)Convert.ToInt16(dr[STATUS]);
                    bool inTrash = Convert.ToInt16(dr["INTRASH"]) == 1;
                    ELSStatus ngrp;
                    if (inTrash)
                        ngrp = ELSStatus.InTrash;
                    else
                    {
                        si.SendStt = sendStt;
                        // For sent documents the status is nulled, so every status of one
                        // non-draft send state falls into the same group.
                        si.Status = sendStt != DocSendStt.Draft ? (DocStatus?)null : status;
                        if (!StatusNav.TryGetValue(si, out ngrp))
                            ngrp = ELSStatus.Unknown;
                    }
                    RstNavItem nitem;
                    if (!nav.TryGetValue(ngrp, out nitem))
                    {
                        // StatusNamesExt must contain this group, or the indexer throws and the
                        // outer catch stops the load.
                        nitem = new RstNavItem()
                        {
                            GroupStatus = ngrp,
                            Caption = StatusNamesExt[ngrp],
                            InTrash = inTrash
                        };
                        nav.Add(ngrp, nitem);
                    }
                    // One summary row adds one entry, so a group built from several rows can list
                    // the same send state more than once.
                    nitem.SendStates.Add(sendStt);
                    nitem.Statuses.Add(status);
                    int cnt = Convert.ToInt32(dr["REC_COUNT"]);
                    nitem.Count += cnt;
                    // Trash counts go only to the trash group and never into the "all" total.
                    if (!inTrash)
                        cntAll += cnt;
                    else
                        cntTrash += cnt;
                }
                // The trash group is taken out and appended after the others, so it always ends
                // the list.
                RstNavItem inTrashNav = null;
                if (nav.ContainsKey(ELSStatus.InTrash))
                {
                    inTrashNav = nav[ELSStatus.InTrash];
                    nav.Remove(ELSStatus.InTrash);
                }
                Nav.Items.AddRange(nav.Values);
                if (inTrashNav != null)
                    Nav.Items.Add(inTrashNav);
                // Nav.Items now holds new objects, so the selection is re-pointed to the new item
                // with the same GroupStatus, or cleared if that group vanished.
                if (Nav.CurNav != null)
                {
                    bool nf = true;
                    foreach (RstNavItem rnv in Nav.Items)
                        if (rnv.GroupStatus == Nav.CurNav.GroupStatus)
                        {
                            nf = false;
                            Nav.CurNav = rnv;
                            break;
                        }
                    if (nf)
                        Nav.CurNav = null;
                }
                // With no surviving selection, the "all" item at index 0 is chosen.
                if (Nav.CurNav == null) Nav.CurNav = Nav.Items[0];
                // For example, summary rows of 3 and 5 non-trash documents and 2 in trash give
                // "all" a count of 8.
                Nav.Items[0].Count = cntAll;
                // The trash group filters only by INTRASH, and the "all" group's empty lists add
                // nothing here.
                if (!Nav.CurNav.InTrash)
                {
                    if (Nav.CurNav.SendStates.Count > 0)
                        rp.Conditions.Add(new Condition { Name = "SENDSTT", DataType = typeof(short), Type = ConditionType.InSet, Value = Nav.CurNav.SendStates, ApplyForSubqueies = true });
                    if (Nav.CurNav.Statuses.Count > 0)
                        rp.Conditions.Add(new Condition { Name = STATUS, DataType = typeof(short), Type = ConditionType.InSet, Value = Nav.CurNav.Statuses, ApplyForSubqueies = true });
                }
                // This is always added, so "all" shows only documents with INTRASH 0.
                rp.Conditions.Add(new Condition { Name = "INTRASH", DataType = typeof(short), Type = ConditionType.InSet, Value = Nav.CurNav.InTrash ? 1 : 0, ApplyForSubqueies = true });
                // The second pass, with the current group's filters, returns the document rows.
                rp.Summaries = false;
                lp.GalsaRixCommon = ExciseLicense.GetRstDS(rp);
                // Both result tables get status names, and each is skipped inside if it lacks the
                // column.
                FillStatuses(lp.GalsaRixCommon.Tables["query"]);
                FillStatuses(lp.GalsaRixCommon.Tables["extraction"]);
            }
            catch (Exception e)
            {
                MsgBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Rows whose pair has no group keep their current SENDSTTNAME value.
        /// </summary>
        private void FillStatuses(DataTable dt)
        {
            if (!dt.Columns.Contains(SENDSTTNAME))
                return;
            StatusNavItem si = new StatusNavItem(DocSendStt.Draft, null);
            try
            {
                // BeginLoadData suspends notifications, index upkeep and constraints during the
                // bulk edit, and the finally block restores them even if a row throws.
                dt.BeginLoadData();
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows without a CODE get no name.
                    if (dr.IsNull("CODE"))
                        continue;
                    DocSendStt sendStt = (DocSendStt)Convert.ToInt16(dr["SENDSTT"]);
                    DocStatus status = (DocStatus)Convert.ToInt16(dr[STATUS]);
                    si.SendStt = sendStt;
                    si.Status = sendStt != DocSendStt.Draft ? (DocStatus?)null : status;
                    ELSStatus ngrp;
                    if (StatusNav.TryGetValue(si, out ngrp))
                        dr[SENDSTTNAME] = StatusNamesExt[ngrp];
                }
            }
            finally
            {
                dt.EndLoadData();
            }
            // Marks all rows Unchanged, so the written names do not show as pending edits. This
            // also commits any other changes pending in the table.
            dt.AcceptChanges();
        }


        #endregion

        /// <summary>
        /// Column name of the numeric send-state code read from result rows.
        /// </summary>
        protected const string SENDSTT = "SENDSTT";

        /// <summary>The documents' rows of the given grid rows (the selection where none is given).</summary>
        protected List<T> GetDocInfoListRst<T>(object[] selectedRows) where T : DataRow
        {
            // Passes false as the second argument of the two-argument overload, which does the
            // work.
            return GetDocInfoListRst<T>(selectedRows, false);
        }
   }
}
