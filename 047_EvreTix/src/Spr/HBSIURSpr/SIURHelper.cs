/*
 * Builds one excise fuel remains report for each warehouse from the current firm's tank and pump
 * state data. CreateAndFillExciseFuelSummaryForm loads tank and pump states for all warehouses
 * once. For each warehouse it then creates a document, fills the header and tables TAB1 to TAB5
 * from the rows whose PNMNTS matches that warehouse, saves the document and closes it.
 * FillSummaryTable writes summary objects into a table by mapping cell names to property names
 * through reflection. TAB5 is first filled from the tank summaries and then merged with the pump
 * totals in TAB4, so the tank block must run before the pump block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZvitClientInterface;
using ZvitData;
using EvreTix.RTFDoc;
using ZvitInterface;
using MELVILIA.Document.Data;
using MELVILIA.Document;

namespace EvreTix.Spr.HBSIURSpr
{
    public class SIURHelper
    {
        /// <summary>
        /// Створення та заповнення документів "Звіт про залишки акцизного пального на складах та в нафтопродуктопроводах"
        /// </summary>
        /// <param name="perDate">Період документа</param>
        /// <param name="warehouses">Список складів</param>
        /// <param name="date">Дата формування документа</param>
        public static List<long> CreateAndFillExciseFuelSummaryForm(DateTime perDate, List<string> warehouses, DateTime date, EPeriodType perType)
        {
            // Moves the period to the first day of its month, so 17 March becomes 1 March whatever
            // day the caller passes.
            perDate = new DateTime(perDate.Year, perDate.Month, 1);
            // Both queries run once for the whole warehouse list, and each warehouse's rows are
            // filtered out of these tables inside the loop.
            var tankstates = ObjHelper.GetSIUR.GetHBTANKSTATEDataTableByDate(Client.Globals.CurrentFirm, warehouses, date, perType);
            var pumpstates = ObjHelper.GetSIUR.GetHBPUMPSTATEDataTableByDate(Client.Globals.CurrentFirm, warehouses, date, perType);

            List<long> result = new List<long>();

            foreach (var item in warehouses)
            {
                var repObj = ObjHelper.GetReps;

                // The form code is looked up for each warehouse. The group code gets a J prefix
                // for a legal-entity firm and an F prefix otherwise, and the lookup date is the
                // first day of today's month, not perDate.
                long formcode = repObj.GetFormCodeByGrpCode((Client.Globals.IsCurrFirmJur ? "J" : "F") + "02104", false, false, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

                var dcp = new DocCrtParam
                {
                    FormCode = formcode,
                    CrtUserId = Client.Globals.UserID,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    IDOrg = Client.Globals.CurrentFirm,
                    PerDate = perDate,
                    PerType = EPeriodType.Month,
                };

                // The document is created before the try, so the finally block closes only an id
                // that exists. If creation throws, the loop stops and no id is returned.
                long did = repObj.CreateDocument(dcp);

                try
                {
                    var zdoc = ObjHelper.GetReps.OpenDocument(did, false);
                    var document = zdoc.GetDocumentInstance();

                    // Single quotes in the warehouse name are doubled so that the name stays one
                    // literal inside the filter expression. Rows are sorted by DTCLIENT ascending,
                    // so the first element holds the earliest date and the last element the
                    // latest.
                    SIURDS.HBTANKSTATERow[] rows = tankstates.Select("PNMNTS = '" + item?.Replace("'", "''") + "'", "DTCLIENT ASC") as SIURDS.HBTANKSTATERow[];
                    SIURDS.HBPUMPSTATERow[] hBPUMPSTATERows = pumpstates.Select("PNMNTS = '" + item?.Replace("'", "''") + "'", "DTCLIENT ASC") as SIURDS.HBPUMPSTATERow[];


                    // Takes the last recorded date from the tank states, or from the pump states
                    // when a warehouse has no tank rows. With neither it falls back to the
                    // document date.
                    var last = rows.Length != 0 ? rows[rows.Length - 1].DTCLIENT.Date : hBPUMPSTATERows.Length != 0 ? hBPUMPSTATERows[hBPUMPSTATERows.Length - 1].DTCLIENT.Date : date.Date;
                    // A daily report uses the last state date as both start and end. Otherwise the
                    // start is the formation date and the end is the last day of its month, so
                    // date 10.02.2024 gives an end of 29.02.2024.
                    document.SetValue("N1", perType == EPeriodType.Day ? last.ToString("dd.MM.yyy") : date.ToString("dd.MM.yyy"));
                    // Together with N4, the time bounds cover the whole start and end days.
                    document.SetValue("N2", "00:00:00");
                    document.SetValue("N3", perType == EPeriodType.Day ? last.ToString("dd.MM.yyy") : (new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).ToString("dd.MM.yyy")));
                    document.SetValue("N4", "23:59:59");

                    document.SetValue("REL1", item);

                    // The tank tables and the TAB2/TAB5 totals are filled only when there is at
                    // least one tank state, so no state leaves TAB1, TAB2 and TAB5
                    // untouched.
                    if (rows.Length != 0)
                    {
                        // The earliest tank date selects the opening columns below, and last
                        // selects the closing ones.
                        var first = rows[0].DTCLIENT.Date;

                        var tabFuelRemains = document.GetTable("TAB1");
                        tabFuelRemains.Clear();

                        // The key is product code, tank id and probe serial, so every state of the
                        // same tank and probe collapses into one TAB1 row.
                        var index = new Dictionary<(string, string, string), int>();

                        for (int i = 0; i < rows.Length; i++)
                        {
                            IDocumentRow rcp = null;
                            var key = (rows[i].PRODUIDNTS, rows[i].TANKUID, rows[i].PRBSERIAL);
                            if (!index.ContainsKey(key))
                            {
                                // NewRow returns the index of the added row, and the row's
                                // descriptive cells are written only when the row is first made.
                                index.Add(key, tabFuelRemains.NewRow());
                            }
                            else
                            {
                                rcp = tabFuelRemains.GetRow(index[key]);
                            }

                            IDocumentRow tankstate;
                            if (rcp == null)
                            {
                                tankstate = tabFuelRemains.GetRow(index[key]);
                                tankstate.SetValue("TAB1_A2", rows[i].PRODUIDNTS);
                                tankstate.SetValue("TAB1_A3", SIURSummary.GetUKTZEDName(rows[i].PRODUIDNTS, rows[i].PRODNMNTS));
                                tankstate.SetValue("TAB1_A4", rows[i].PDUIDCH);
                                tankstate.SetValue("TAB1_A5", rows[i].TANKUID);
                                tankstate.SetValue("TAB1_A6", rows[i].PRBSERIAL);
                            }
                            else
                            {
                                tankstate = rcp;
                            }
                            // Readings on the first date go to the opening columns, A7 from
                            // FUELVBP or A9 from FUELVBM when the reading is broken. Readings on
                            // the last date go to A8 or A10. Dates in between write nothing. If
                            // first equals last, the else branch never runs and only the opening
                            // columns are set. On the same date, a later row overwrites an earlier
                            // one.
                            if (rows[i].DTCLIENT.Date == first && !rows[i].ISBROKEN)
                                tankstate.SetValue("TAB1_A7", rows[i].FUELVBP);
                            else if (rows[i].DTCLIENT.Date == last && !rows[i].ISBROKEN)
                                tankstate.SetValue("TAB1_A8", rows[i].FUELVBP);

                            if (rows[i].DTCLIENT.Date == first && rows[i].ISBROKEN)
                                tankstate.SetValue("TAB1_A9", rows[i].FUELVBM);
                            else if (rows[i].DTCLIENT.Date == last && rows[i].ISBROKEN)
                                tankstate.SetValue("TAB1_A10", rows[i].FUELVBM);
                        }

                        // The totals come from a separate query for this warehouse, not from the
                        // rows above.
                        var tankStateSummaries = ObjHelper.GetSIUR.GetHBTANKSTATESummary(Client.Globals.CurrentFirm, item, date, perType);

                        var tablTankStateFields = new Dictionary<string, string>
                        {
                            { "TAB2_A2","FuelCode"},
                            { "TAB2_A3","UKTZEDName"},
                            { "TAB2_A4","SumInPrevPeriod"},
                            { "TAB2_A5","SumInCurrentPeriod"},
                        };

                        // The same summaries fill TAB2 and TAB5 with different column sets, and
                        // TAB5 puts the current period in A4 and the previous period in A5.
                        FillSummaryTable(document.GetTable("TAB2"), tablTankStateFields, tankStateSummaries);

                        var tab5Fields = new Dictionary<string, string>
                        {
                            { "TAB5_A2","FuelCode"},
                            { "TAB5_A4","SumInCurrentPeriod"},
                            { "TAB5_A3","UKTZEDName"},
                            { "TAB5_A5","SumInPrevPeriod"},
                        };

                        FillSummaryTable(document.GetTable("TAB5"), tab5Fields, tankStateSummaries);
                    }

                    if (hBPUMPSTATERows.Length != 0)
                    {
                        // Pump rows are keyed by product code and pump serial, so repeated states
                        // of one pump share a TAB3 row.
                        var index = new Dictionary<(string, string), int>();
                        var tabPumpStates = document.GetTable("TAB3");
                        tabPumpStates.Clear();
                        for (int i = 0; i < hBPUMPSTATERows.Length; i++)
                        {
                            IDocumentRow pcp = null;
                            var key = (hBPUMPSTATERows[i].PDUIDNTS, hBPUMPSTATERows[i].PUMPSERIAL);
                            if (!index.ContainsKey(key))
                            {
                                index.Add(key, tabPumpStates.NewRow());
                            }
                            else
                            {
                                pcp = tabPumpStates.GetRow(index[key]);
                            }

                            IDocumentRow pumpstate;
                            if (pcp == null)
                            {
                                pumpstate = tabPumpStates.GetRow(index[key]);
                                pumpstate.SetValue("TAB3_A2", hBPUMPSTATERows[i].PDUIDNTS);
                                // A monthly report passes an empty name to the lookup, and a blank
                                // name is later filled from TAB4.
                                pumpstate.SetValue("TAB3_A3", SIURSummary.GetUKTZEDName(hBPUMPSTATERows[i].PDUIDNTS, perType == EPeriodType.Month ? "" : hBPUMPSTATERows[i].PRNMNTS));
                                pumpstate.SetValue("TAB3_A4", hBPUMPSTATERows[i].PUMPSERIAL);
                            }
                            else
                            {
                                pumpstate = pcp;
                            }
                            // For reports that are not monthly, the row is still created for every
                            // state, but only states on the last date write quantities. For
                            // monthly reports every state writes, so the latest date wins.
                            if (perType != EPeriodType.Month && hBPUMPSTATERows[i].DTCLIENT.Date != last)
                            {
                                continue;
                            }
                            // An unbroken reading writes FUELVBP to A5, and a broken one writes
                            // FUELVBM to A6.
                            if (!hBPUMPSTATERows[i].ISBROKEN)
                                pumpstate.SetValue("TAB3_A5", hBPUMPSTATERows[i].FUELVBP);
                            else if (hBPUMPSTATERows[i].ISBROKEN)
                                pumpstate.SetValue("TAB3_A6", hBPUMPSTATERows[i].FUELVBM);
                        }

                        // A daily report totals only this warehouse. Any other period totals the
                        // whole warehouse list, so each document carries the same TAB4 totals.
                        var itms = new List<string>();
                        if (perType == EPeriodType.Day)
                        {
                            itms.Add(string.Copy(item));
                        }
                        else
                        {
                            foreach (var s in warehouses)
                            {
                                itms.Add(string.Copy(s));
                            }
                        }
                        var pumpStateSummaries = ObjHelper.GetSIUR.GetHBPUMPSTATESummary(Client.Globals.CurrentFirm, date, perType, itms);

                        var tablPumpStateFields = new Dictionary<string, string>
                        {
                            { "TAB4_A2","FuelCode"},
                            { "TAB4_A3","UKTZEDName"},
                            { "TAB4_A4","SumInCurrentPeriod"},
                        };

                        FillSummaryTable(document.GetTable("TAB4"), tablPumpStateFields, pumpStateSummaries);

                        #region Заполнение 5-й таблицы

                        var tab5 = document.GetTable("TAB5");

                        var tab4 = document.GetTable("TAB4");
                        var tab3 = document.GetTable("TAB3");
                        // Both row counts are taken once, so rows appended to TAB5 inside the loop
                        // are not scanned again for later TAB4 rows.
                        var ta3RCO = tab3.GetRowCount();
                        var ta5RCO = tab5.GetRowCount();
                        MELVILIA.Document.Data.IDocumentRow r5 = null, r4 = null;

                        for (int i4 = 0; i4 < tab4.GetRowCount(); i4++)
                        {
                            r4 = tab4.GetRow(i4);
                            var n4 = r4.GetValue("TAB4_A2")?.ToString();
                            var isNew = true;
                            if (perType == EPeriodType.Month)
                            {
                                // In monthly reports, each non-empty TAB3 row with this fuel code
                                // and a blank name takes the TAB4 name.
                                for (int i3 = 0; i3 < ta3RCO && !r4.RowEmpty(); i3++)
                                {
                                    var r3 = tab3.GetRow(i3);
                                    if (r3.RowEmpty())
                                    {
                                        continue;
                                    }
                                    var c3 = r3.GetValue("TAB3_A2")?.ToString();
                                    var c3n = r3.GetValue("TAB3_A3")?.ToString();
                                    var c4n = r4.GetValue("TAB4_A3")?.ToString();
                                    if (c3 == n4 && string.IsNullOrWhiteSpace(c3n) && !string.IsNullOrWhiteSpace(c4n))
                                    {
                                        r3.SetValue("TAB3_A3", c4n);
                                    }
                                }
                            }
                            // The scan does not stop at a hit. Every TAB5 row with the same fuel
                            // code gets the pump total in A6, and every empty TAB5 row is filled
                            // with this TAB4 row's code, name and total.
                            for (int i5 = 0; i5 < ta5RCO && !r4.RowEmpty(); i5++)
                            {
                                r5 = tab5.GetRow(i5);
                                if (r5.GetValue("TAB5_A2")?.ToString() == n4)
                                {
                                    r5.SetValue("TAB5_A6", r4.GetValue("TAB4_A4"));
                                    isNew = false;
                                }
                                else if (r5.RowEmpty())
                                {
                                    r5.SetValue("TAB5_A2", r4.GetValue("TAB4_A2"));
                                    r5.SetValue("TAB5_A3", r4.GetValue("TAB4_A3"));
                                    r5.SetValue("TAB5_A6", r4.GetValue("TAB4_A4"));
                                    isNew = false;
                                }
                            }
                            // When no TAB5 row matched or was empty, a new row is appended, and
                            // its TAB5_A4 and TAB5_A5 stay unset.
                            if (isNew)
                            {
                                var idx = tab5.NewRow();
                                r5 = tab5.GetRow(idx);
                                r5.SetValue("TAB5_A2", r4.GetValue("TAB4_A2"));
                                r5.SetValue("TAB5_A3", r4.GetValue("TAB4_A3"));
                                r5.SetValue("TAB5_A6", r4.GetValue("TAB4_A4"));
                            }
                        }
                        #endregion
                    }

                    // Saving happens inside the try, and the finally block closes the document
                    // even when filling throws. In that case the exception leaves the method and
                    // no list is returned.
                    zdoc.SaveDocument(repObj);
                }
                finally
                {
                    repObj.CloseDocument(did);
                }
                result.Add(did);
                // Only the first ten created documents are opened in a view, and later ones are
                // saved without being shown.
                if (result.Count < 11)
                {
                    PDRstUtils.OpenDocView(did, true, true, Client.Globals.CurrentFirm, false, true, SubSystems.IC_REPS | SubSystems.IC_REPSGRID | SubSystems.IC_FIRMREPGRID | SubSystems.IC_FIRMREPGRP);
                }
            }

            return result;
        }

        /// <summary>
        /// Reuses row 0 and appends one row for each further summary, so three summaries give rows
        /// 0 to 2. Rows already beyond that count are left as they are, and an empty list writes
        /// nothing. Each map value must be a public property name of SIURSummary, because
        /// GetProperty returns null for an unknown name and the GetValue call then throws.
        /// </summary>
        private static void FillSummaryTable(IDocumentTable tab, Dictionary<string, string> fieldsMap, List<SIURSummary> summaries)
        {
            IDocumentRow r = null;
            for (int i = 0; i < summaries.Count; i++)
            {
                var item = summaries[i];

                if (i > 0)
                {
                    tab.AddNew();
                }

                // Row i is assumed to be the row that AddNew just appended, or row 0 for the first
                // summary.
                r = tab.GetRow(i);
                foreach (var map in fieldsMap)
                {
                    r.SetValue(map.Key, item.GetType().GetProperty(map.Value).GetValue(item));
                }
            }
        }
    }
}
