/*
 * Builds report tables for a document-flow period from pre-aggregated count rows, naming each
 * document type through the HBSDOC directory. GetRepDetails walks the count rows and adds each
 * row's CNT into per-type tallies, kept apart for the incoming route (1) and the outgoing route
 * (2), then returns a wide detail table. GetCntAll reads only those stored tallies, so it returns
 * rows only after GetRepDetails has run. Tallies persist between calls, and each GetRepDetails
 * call adds to the totals already held. AllIn and AllOut carry the grand totals that GetCntAll
 * sums in its all-documents mode.
 */
using System;
using System.Data;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Helpers
{
    public class ReportHelper
    {
        /// <summary>
        /// Number of integer columns added after the name column c1; the loop names them c2 through
        /// c14.
        /// </summary>
        private const int DETAILS_TABLE_COLS = 13;

        /// <summary>
        /// Raw count rows; each gives ROUTE, SDOCTYPE, STATE, CNT and the ERR and ISINPROC flags.
        /// </summary>
        private DFDocsDS.REPCOUNTSDataTable _RepTable;
        /// <summary>
        /// Document type directory; its CODE matches SDOCTYPE and its NAME is the displayed type
        /// name.
        /// </summary>
        private RTFTmplDS.HBSDOCDataTable _SDoc;
        /// <summary>
        /// Sum of outgoing counts, rebuilt only by GetCntAll for RTFDocRoute.Out with isAllDocs
        /// true.
        /// </summary>
        public int AllOut { get; set; }
        /// <summary>
        /// Sum of incoming counts, rebuilt only by GetCntAll for RTFDocRoute.In with isAllDocs
        /// true.
        /// </summary>
        public int AllIn { get; set; }

        /// <summary>
        /// Incoming tallies keyed by document type code; an entry is created on the first route-1
        /// row of that type.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, DocStateCounts> _DocStatesIn = new System.Collections.Generic.Dictionary<int, DocStateCounts>();
        private System.Collections.Generic.Dictionary<int, DocStateCounts> _DocStatesOut = new System.Collections.Generic.Dictionary<int, DocStateCounts>();

        /// <summary>
        /// Uses count rows supplied by the caller instead of querying for them.
        /// </summary>
        public ReportHelper(DFDocsDS.REPCOUNTSDataTable data)
        {
            _RepTable = data;
            LoadHBSDOC();
        }

        /// <summary>
        /// Queries counts for Globals.CurrentFirm; .Date drops the time part, so both bounds are
        /// whole days.
        /// </summary>
        public ReportHelper(DateTime dateStart, DateTime dateEnd)
        {
            _RepTable = MELVILIAEnvironment.GetObject<IDFDocs>().GetPeriodReportData(Globals.CurrentFirm, dateStart.Date, dateEnd.Date);
            LoadHBSDOC();
        }

        private void LoadHBSDOC()
        {
            _SDoc = MELVILIAEnvironment.GetObject<IRTFTmpl>().GetHBSDOCSpr();
        }

        /// <summary>
        /// Returns one row per directory type that has tallies for the route. With isAllDocs the
        /// table has c1 name and c2 total. Otherwise incoming puts in-process in c2 and
        /// partner-answered in c3, while outgoing puts non-completed in c2 and not-in-process in
        /// c3.
        /// </summary>
        public DataTable GetCntAll(RTFDocRoute route, bool isAllDocs)
        {
            DataTable dt = new DataTable();

            // The loop adds c2 and, when not in all-documents mode, c3.
            int cols = (isAllDocs) ? 2 : 3;

            dt.Columns.Add("c1", typeof(string));
            for (int i = 1; i < cols; i++)
            {
                // с1 - назва документу, с2 count all
                dt.Columns.Add(string.Format("c{0}", i + 1), typeof(int));
            }

            DocStateCounts dsc;
            if (route == RTFDocRoute.In)
            {
                // The total is reset only in all-documents mode, so the other mode leaves the
                // previous AllIn untouched.
                AllIn = (isAllDocs) ? 0 : AllIn;

                // Rows follow directory order; a type with no tallies yields no row.
                foreach (RTFTmplDS.HBSDOCRow doc in _SDoc)
                {
                    DataRow dr = null;
                    if (_DocStatesIn.TryGetValue(doc.CODE, out dsc))
                    {
                        if (dr == null) { dr = dt.NewRow(); }

                        string docTypeName = GetDocTypeName(doc.CODE);
                        dr["c1"] = docTypeName;

                        if (isAllDocs)
                        {
                            // For example InProc 2, PartnAcc 4, PartnRet 1 give c2 = 7, and AllIn
                            // grows by 7.
                            int count = dsc.InProc + dsc.PartnAcc + dsc.PartnRet;
                            dr["c2"] = count;

                            AllIn += count;
                        }
                        else
                        {
                            dr["c2"] = dsc.InProc;
                            dr["c3"] = dsc.PartnAcc + dsc.PartnRet;
                        }
                    }

                    if (dr != null)
                        dt.Rows.Add(dr);
                }
            }
            else
            {
                // As for AllIn, only all-documents mode resets and rebuilds this total.
                AllOut = (isAllDocs) ? 0 : AllOut;

                foreach (RTFTmplDS.HBSDOCRow doc in _SDoc)
                {
                    DataRow dr = null;
                    if (_DocStatesOut.TryGetValue(doc.CODE, out dsc))
                    {
                        if (dr == null)
                            dr = dt.NewRow();

                        string docTypeName = GetDocTypeName(doc.CODE);
                        dr["c1"] = docTypeName;

                        // Eight outgoing states summed; Err is left out because errored rows are
                        // already counted under their state.
                        int count = dsc.ProcCompleted + dsc.PartnSent + dsc.DpaSent +
                            dsc.PartnNotSent + dsc.DpaNotSent + dsc.PartnRet + dsc.DpaRet + dsc.PartnAcc;

                        if (isAllDocs)
                        {
                            dr["c2"] = count;
                            AllOut += count;
                        }
                        else
                        {
                            // For example count 10 with ProcCompleted 6 gives c2 = 4.
                            dr["c2"] = count - dsc.ProcCompleted;
                            dr["c3"] = dsc.NotInProcGen;
                        }
                    }

                    if (dr != null)
                        dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        /// <summary>
        /// First adds every count row into the route dictionaries, then lays out one row per named
        /// directory type. Any state outside a route's accepted list throws and aborts the whole
        /// report.
        /// </summary>
        public DataTable GetRepDetails()
        {
            DocStateCounts dsc;
            foreach (DFDocsDS.REPCOUNTSRow row in _RepTable)
            {
                // A row without a state cannot be placed in any tally, so it is logged and
                // skipped.
                if (row.IsSTATENull())
                {
                    Logger.LogWarning("ReportHelper.GetRepDetails", string.Format("Inconsistent data state for a set of documents while report building\r\n\t SDOCTYPE=( {0} )",
                        row["SDOCTYPE"].ToString()));

                    continue;
                }

                // ROUTE values other than 1 and 2 match no case and the row is ignored.
                switch (row.ROUTE)
                {
                    case 1:
                        {
                            if (!_DocStatesIn.TryGetValue((int)row.SDOCTYPE, out dsc))
                            {
                                dsc = new DocStateCounts();
                                _DocStatesIn.Add((int)row.SDOCTYPE, dsc);
                            }

                            switch ((DFState)row.STATE)
                            {
                                case DFState.InProcess:
                                    {
                                        dsc.InProc += row.CNT;
                                        break;
                                    }
                                case DFState.AcceptedByPartner:
                                    {
                                        dsc.PartnAcc += row.CNT;
                                        break;
                                    }
                                case DFState.ReturnedByPartner:
                                    {
                                        dsc.PartnRet += row.CNT;
                                        break;
                                    }
                                default:
                                    {
                                        throw new Exception("Invalid state");
                                    }
                            }

                            // Errors are counted on top of the state count, so an errored row
                            // appears in both its state column and Err.
                            if (row.ERR > 0)
                            {
                                dsc.Err += row.CNT;
                            }
                                
                            break;
                        }

                    /*route out*/
                    case 2:
                        {
                            // The entry is created before the state check, so a type with only
                            // in-process outgoing rows still gets a row of zeros.
                            if (!_DocStatesOut.TryGetValue((int)row.SDOCTYPE, out dsc))
                            {
                                dsc = new DocStateCounts();
                                _DocStatesOut.Add((int)row.SDOCTYPE, dsc);
                            }
                            
                            switch ((DFState)row.STATE)
                            {
                                case DFState.InProcess:
                                    {
                                        // continue moves to the next count row, so an outgoing
                                        // in-process row adds nothing, not even to Err or the
                                        // ISINPROC split.
                                        continue;
                                    }
                                case DFState.ProcessCompleted:
                                    {
                                        dsc.ProcCompleted += row.CNT;
                                        break;
                                    }
                                case DFState.NotAnsweredByPartner:
                                    {
                                        dsc.PartnSent += row.CNT;
                                        break;
                                    }
                                case DFState.NotAnsweredByDpa:
                                    {
                                        dsc.DpaSent += row.CNT;
                                        break;
                                    }
                                case DFState.NotSentToPartner:
                                    {
                                        dsc.PartnNotSent += row.CNT;
                                        break;
                                    }
                                case DFState.NotSentToDpa:
                                    {
                                        dsc.DpaNotSent += row.CNT;
                                        break;
                                    }
                                case DFState.ReturnedByPartner:
                                    {
                                        dsc.PartnRet += row.CNT;
                                        break;
                                    }
                                case DFState.ReturnedByDpa:
                                    {
                                        dsc.DpaRet += row.CNT;
                                        break;
                                    }
                                case DFState.AcceptedByPartner:
                                    {
                                        dsc.PartnAcc += row.CNT;
                                        break;
                                    }
                                default:
                                    {
                                        throw new Exception("Invalid state");
                                    }
                            }
                            if (row.ERR > 0)
                            {
                                dsc.Err += row.CNT;
                            }

                            // Every counted outgoing row goes to exactly one of these two tallies
                            // according to its ISINPROC flag.
                            if (row.ISINPROC > 0)
                            {
                                dsc.InProcGen += row.CNT;
                            }
                            else
                            {
                                dsc.NotInProcGen += row.CNT;
                            }

                            break;
                        }
                }
            }

            // c1 is the type name, c2 to c5 hold incoming counts and c6 to c13 hold outgoing
            // counts.
            DataTable dt = new DataTable();
            dt.Columns.Add("c1", typeof(string));
            for (int i = 0; i < DETAILS_TABLE_COLS; i++)
            {
                dt.Columns.Add(string.Format("c{0}", i + 2), typeof(int));
            }

            foreach (RTFTmplDS.HBSDOCRow doc in _SDoc)
            {
                // Unnamed directory entries are left out here, although GetCntAll still lists them
                // with the "..." name.
                if (doc.IsNAMENull()) continue;

                DataRow dr = null;

                if (_DocStatesIn.TryGetValue(doc.CODE, out dsc))
                {
                    if (dr == null) dr = dt.NewRow();

                    string docTypeName = GetDocTypeName(doc.CODE);
                    dr["c1"] = docTypeName;
                    dr["c2"] = dsc.PartnAcc;
                    dr["c3"] = dsc.PartnRet;
                    dr["c4"] = dsc.InProc;
                    dr["c5"] = dsc.Err;
                }

                if (_DocStatesOut.TryGetValue(doc.CODE, out dsc))
                {
                    // A type with only outgoing tallies gets its name here, and its incoming
                    // columns stay DBNull.
                    if (dr == null)
                    {
                        dr = dt.NewRow();

                        string docTypeName = GetDocTypeName(doc.CODE);
                        dr["c1"] = docTypeName;
                    }

                    dr["c6"] = dsc.ProcCompleted;
                    dr["c7"] = dsc.PartnSent;
                    dr["c8"] = dsc.DpaSent;
                    dr["c9"] = dsc.PartnRet;
                    dr["c10"] = dsc.DpaRet;
                    dr["c11"] = dsc.PartnNotSent;
                    dr["c12"] = dsc.DpaNotSent;
                    dr["c13"] = dsc.Err;
                }


                if (dr != null) dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Filters the directory by CODE and returns the first match's NAME, or "..." when no entry
        /// has that code.
        /// </summary>
        private string GetDocTypeName(int sDocType)
        {
            DataRow[] rows = _SDoc.Select(string.Format("CODE={0}", sDocType));
            if (rows.Length == 0)
                return "...";
            
            return rows[0]["NAME"].ToString();
        }
    }
}
