/*
 * Sets up the footer totals and the column layout of the first band of a document grid, according
 * to the document's type (FDocNaklRst.RstType) and period date (PerDate). UpdateGridFooter first
 * calls GetExAccInVal, which loads the sum4_* fields from the first row of FJ1201501_MAIN. It then
 * attaches custom summaries built from those fields to the matching TAB2_* columns.
 * SetGridCaptions hides or shows columns and groups, numbers the headers, and toggles the
 * ultraLabel7/ultraTextEditor7 pair and the "DocNaklRst_ExAccIn" toolbar button. Both methods
 * treat RstType as ordered, with cut points at Nakl04, Nakl14 and Nakl24, so they rely on the
 * numeric order of NaklGalsaRixType members.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst2 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Rebuilds the custom footer summaries of band 0 and can be called repeatedly on the same
        /// grid. Each summary is keyed by its column name, so a later call finds the existing entry
        /// and only swaps its calculator instead of adding a duplicate. Which keys stay depends on
        /// the type tier. A type below Nakl04 has none. From Nakl04 the keys TAB2_A6..TAB2_A11 are
        /// kept, from Nakl14 TAB2_A13 is added, and from Nakl24 TAB2_A71, A81, A73, A83 and A14 are
        /// added.
        /// </summary>
        public void UpdateGridFooter(UltraGrid grid)
        {
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            // Older document types get no summaries at all; the twelve removals below cover every
            // key this method can add, so a grid reused after a newer type is shown loses those
            // totals.
            if (FDocNaklRst.RstType < NaklGalsaRixType.Nakl04)
            {
                RemoveSummariesItem("TAB2_A6", ref band);
                RemoveSummariesItem("TAB2_A7", ref band);
                RemoveSummariesItem("TAB2_A8", ref band);
                RemoveSummariesItem("TAB2_A9", ref band);
                RemoveSummariesItem("TAB2_A10", ref band);
                RemoveSummariesItem("TAB2_A11", ref band);
                RemoveSummariesItem("TAB2_A13", ref band);
                RemoveSummariesItem("TAB2_A71", ref band);
                RemoveSummariesItem("TAB2_A81", ref band);
                RemoveSummariesItem("TAB2_A73", ref band);
                RemoveSummariesItem("TAB2_A83", ref band);
                RemoveSummariesItem("TAB2_A14", ref band);
                // Returning here skips GetExAccInVal, so the sum4_* fields are not refreshed for
                // older types.
                return;
            }
            // Must run before any CustomSummary is created, because every calculator below is
            // built from a sum4_* field that this call fills in.
            GetExAccInVal();
            // IndexOf returns -1 when no summary with this key exists yet; the new summary is then
            // added on the TAB2_A6 column and shown under that same column.
            if (band.Summaries.IndexOf("TAB2_A6") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a6), band.Columns["TAB2_A6"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A6"]);
                // Setting Key is what lets the IndexOf check and the indexer find this entry on
                // the next call.
                summarySettings.Key = "TAB2_A6";
                // Two fixed decimals, so a total of 1234.5 is displayed as 1234.50.
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                // The summary already exists, so only its calculator is replaced, with one built
                // from the sum4_a6 value just loaded; keeping the old calculator would keep the
                // old document's figure.
                band.Summaries["TAB2_A6"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a6);
            }
            if (band.Summaries.IndexOf("TAB2_A7") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a7), band.Columns["TAB2_A7"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A7"]);
                summarySettings.Key = "TAB2_A7";
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                band.Summaries["TAB2_A7"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a7);
            }
            if (band.Summaries.IndexOf("TAB2_A8") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a8), band.Columns["TAB2_A8"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A8"]);
                summarySettings.Key = "TAB2_A8";
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                band.Summaries["TAB2_A8"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a8);
            }
            if (band.Summaries.IndexOf("TAB2_A9") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a9), band.Columns["TAB2_A9"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A9"]);
                summarySettings.Key = "TAB2_A9";
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                band.Summaries["TAB2_A9"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a9);
            }
            if (band.Summaries.IndexOf("TAB2_A10") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a10), band.Columns["TAB2_A10"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A10"]);
                summarySettings.Key = "TAB2_A10";
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                band.Summaries["TAB2_A10"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a10);
            }
            if (band.Summaries.IndexOf("TAB2_A11") == -1)
            {
                SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a11), band.Columns["TAB2_A11"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A11"]);
                summarySettings.Key = "TAB2_A11";
                summarySettings.DisplayFormat = "{0:0.00}";
            }
            else
            {
                band.Summaries["TAB2_A11"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a11);
            }
            // The TAB2_A13 total exists only from Nakl14 on; for a type between Nakl04 and Nakl14
            // it is removed, in case a previous call added it.
            if (FDocNaklRst.RstType >= NaklGalsaRixType.Nakl14)
            {
                if (band.Summaries.IndexOf("TAB2_A13") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a13), band.Columns["TAB2_A13"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A13"]);
                    summarySettings.Key = "TAB2_A13";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A13"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a13);
                }
            }
            else
            {
                RemoveSummariesItem("TAB2_A13", ref band);
            }
            // The last five totals belong to Nakl24 and above only. For example, a type at Nakl14
            // but below Nakl24 keeps A6..A11 and A13 and loses these five.
            if (FDocNaklRst.RstType >= NaklGalsaRixType.Nakl24)
            {
                if (band.Summaries.IndexOf("TAB2_A71") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a71), band.Columns["TAB2_A71"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A71"]);
                    summarySettings.Key = "TAB2_A71";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A71"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a71);
                }
                if (band.Summaries.IndexOf("TAB2_A81") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a81), band.Columns["TAB2_A81"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A81"]);
                    summarySettings.Key = "TAB2_A81";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A81"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a81);
                }
                if (band.Summaries.IndexOf("TAB2_A73") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a73), band.Columns["TAB2_A73"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A73"]);
                    summarySettings.Key = "TAB2_A73";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A73"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a73);
                }
                if (band.Summaries.IndexOf("TAB2_A83") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a83), band.Columns["TAB2_A83"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A83"]);
                    summarySettings.Key = "TAB2_A83";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A83"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a83);
                }
                if (band.Summaries.IndexOf("TAB2_A14") == -1)
                {
                    SummarySettings summarySettings = band.Summaries.Add(SummaryType.Custom, (ICustomSummaryCalculator)new CustomSummary(sum4_a14), band.Columns["TAB2_A14"], SummaryPosition.UseSummaryPositionColumn, band.Columns["TAB2_A14"]);
                    summarySettings.Key = "TAB2_A14";
                    summarySettings.DisplayFormat = "{0:0.00}";
                }
                else
                {
                    band.Summaries["TAB2_A14"].CustomSummaryCalculator = (ICustomSummaryCalculator)new CustomSummary(sum4_a14);
                }
            }
            else
            {
                // Removal by key for types below Nakl24 mirrors the five additions above.
                RemoveSummariesItem("TAB2_A71", ref band);
                RemoveSummariesItem("TAB2_A81", ref band);
                RemoveSummariesItem("TAB2_A73", ref band);
                RemoveSummariesItem("TAB2_A83", ref band);
                RemoveSummariesItem("TAB2_A14", ref band);
            }
        }

        /// <summary>
        /// Configures visibility, captions, editability and sorting of band 0 for the current
        /// document, and every call rewrites the state it touches so a grid can be switched between
        /// documents. Types below Nakl04 take a short branch and return early. Newer types have
        /// further settings chosen by type tier, by IsRVODDoc and by where PerDate falls against
        /// NaklFunction.Date01042014 and Date01122014.
        /// </summary>
        internal void SetGridCaptions(UltraGrid grid)
        {
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            // CODE and CARDCODE are hidden unconditionally, so this method assumes both columns
            // exist.
            band.Columns["CODE"].Hidden = true;
            band.Columns["CARDCODE"].Hidden = true;
            // PARAMETER1, RW and TAB2_CX may be absent from the band, so each is looked up with
            // IndexOf before it is hidden.
            if (band.Columns.IndexOf("PARAMETER1") != -1)
            {
                band.Columns["PARAMETER1"].Hidden = true;
            }
            if (band.Columns.IndexOf("RW") != -1)
            {
                band.Columns["RW"].Hidden = true;
            }
            if (band.Columns.IndexOf("TAB2_CX") != -1)
            {
                band.Columns["TAB2_CX"].Hidden = true;
            }
            // The two ABL columns are shown only when the document was not opened in code mode and
            // CONSFROMABLINKS is set.
            if (!FDocNaklRst.OpenByCodeMode && FDocNaklRst.CONSFROMABLINKS)
            {
                band.Columns["TAB2_ABLDEPT"].Hidden = false;
                band.Columns["TAB2_ABLEDRPOU"].Hidden = false;
            }
            else
            {
                band.Columns["TAB2_ABLDEPT"].Hidden = true;
                band.Columns["TAB2_ABLEDRPOU"].Hidden = true;
            }
            // Whether shown or hidden, the ABL cells are disabled for every document type.
            band.Columns["TAB2_ABLDEPT"].CellActivation = Activation.Disabled;
            band.Columns["TAB2_ABLEDRPOU"].CellActivation = Activation.Disabled;
            // Branch for types below Nakl04. It leaves TAB2_A13, A13_GRP, TAB2_TP, TAB2_LIT,
            // TAB2_A31 and HNP as a previous call set them, and it hides A71/A81/A14 without
            // touching their parent groups.
            if (FDocNaklRst.RstType < NaklGalsaRixType.Nakl04)
            {
                // The same sort comparers are set again in the newer-type path, because this
                // branch returns before reaching it.
                band.Columns["TAB2_A1"].SortComparer = (IComparer)new TAB2_A1Comparer();
                band.Columns["TAB2_A3"].SortComparer = (IComparer)new TAB2_A3Comparer();
                // In this layout the header numbers equal the column suffix, TAB2_A4 as "4"
                // through TAB2_A11 as "11"; newer types shift them.
                band.Columns["TAB2_A4"].Header.Caption = "4";
                band.Columns["TAB2_A5"].Header.Caption = "5";
                band.Columns["TAB2_A6"].Header.Caption = "6";
                band.Columns["TAB2_A7"].Header.Caption = "7";
                band.Columns["TAB2_A8"].Header.Caption = "8";
                band.Columns["TAB2_A9"].Header.Caption = "9";
                band.Columns["TAB2_A10"].Header.Caption = "10";
                band.Columns["TAB2_A11"].Header.Caption = "11";
                // Older types show the raw TAB2_WMDTYPE column, while newer types show
                // TAB2_WMDTYPE_STR instead; its parent group is hidden too so no empty group
                // header remains.
                band.Columns["TAB2_WMDTYPE"].Header.Caption = "Тип докум.";
                band.Columns["TAB2_WMDTYPE"].Hidden = false;
                band.Columns["TAB2_WMDTYPE_STR"].Hidden = true;
                band.Columns["TAB2_WMDTYPE_STR"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                band.Columns["TAB2_A71"].Hidden = true;
                band.Columns["TAB2_A81"].Hidden = true;
                band.Columns["TAB2_A14"].Hidden = true;
                // The label/editor pair and the toolbar button are hidden for older types and made
                // visible again at the end of the newer-type path.
                ultraLabel7.Visible = false;
                ultraTextEditor7.Visible = false;
                ButtonTool buttonToolByName = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_ExAccIn");
                // GetButtonToolByName can return null when the main window has no such tool, so
                // the visibility change is skipped then.
                if (buttonToolByName != null)
                {
                    ((ToolBase)buttonToolByName).SharedProps.Visible = false;
                }
                return;
            }
            // A71, A81 and A14 are shown or hidden together with their parent groups; A73 and A83
            // are not touched by this method even though UpdateGridFooter gives them totals.
            if (FDocNaklRst.RstType >= NaklGalsaRixType.Nakl24)
            {
                band.Columns["TAB2_A71"].Hidden = false;
                band.Columns["TAB2_A71"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                band.Columns["TAB2_A81"].Hidden = false;
                band.Columns["TAB2_A81"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                band.Columns["TAB2_A14"].Hidden = false;
                band.Columns["TAB2_A14"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
            }
            else
            {
                band.Columns["TAB2_A71"].Hidden = true;
                band.Columns["TAB2_A71"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                band.Columns["TAB2_A81"].Hidden = true;
                band.Columns["TAB2_A81"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                band.Columns["TAB2_A14"].Hidden = true;
                band.Columns["TAB2_A14"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
            }
            // The A13 column and A13_GRP need a type of at least Nakl14 and a document for which
            // IsRVODDoc is false.
            if (FDocNaklRst.RstType >= NaklGalsaRixType.Nakl14 && !FDocNaklRst.IsRVODDoc)
            {
                band.Groups["A13_GRP"].Hidden = false;
                band.Columns["TAB2_A13"].Hidden = false;
                // The A13 header number depends on the period. For PerDate on or after
                // Date01122014 it reads "16", earlier it reads "13".
                if (FDocNaklRst.PerDate >= NaklFunction.Date01122014)
                {
                    ((HeaderBase)band.Columns["TAB2_A13"].Header).Caption = "16";
                }
                else
                {
                    ((HeaderBase)band.Columns["TAB2_A13"].Header).Caption = "13";
                }
            }
            else
            {
                band.Groups["A13_GRP"].Hidden = true;
                band.Columns["TAB2_A13"].Hidden = true;
            }
            // TAB2_TP and TAB2_LIT follow the Nakl14 tier alone, independent of IsRVODDoc.
            if (FDocNaklRst.RstType >= NaklGalsaRixType.Nakl14)
            {
                band.Columns["TAB2_TP"].Hidden = false;
                band.Columns["TAB2_LIT"].Hidden = false;
            }
            else
            {
                band.Columns["TAB2_TP"].Hidden = true;
                band.Columns["TAB2_LIT"].Hidden = true;
            }
            // From here on the headers are one higher than the column suffix, TAB2_A4 as "5"
            // through TAB2_A8 as "9", because TAB2_WMDTYPE_STR takes "4".
            band.Columns["TAB2_A1"].SortComparer = (IComparer)new TAB2_A1Comparer();
            band.Columns["TAB2_A3"].SortComparer = (IComparer)new TAB2_A3Comparer();
            ((HeaderBase)band.Columns["TAB2_A4"].Header).Caption = "5";
            ((HeaderBase)band.Columns["TAB2_A5"].Header).Caption = "6";
            ((HeaderBase)band.Columns["TAB2_A6"].Header).Caption = "7";
            ((HeaderBase)band.Columns["TAB2_A7"].Header).Caption = "8";
            ((HeaderBase)band.Columns["TAB2_A8"].Header).Caption = "9";
            // Later headers depend on the period. On or after Date01122014, A9 becomes "12" and
            // A10 "13", and A11 becomes "15" unless IsRVODDoc is true. Before that date A9, A10
            // and A11 are "10", "11" and "12".
            if (FDocNaklRst.PerDate >= NaklFunction.Date01122014)
            {
                ((HeaderBase)band.Columns["TAB2_A9"].Header).Caption = "12";
                ((HeaderBase)band.Columns["TAB2_A10"].Header).Caption = "13";
                // For an RVOD document in the later period, A11 and its group NewGroup10 are
                // hidden instead of being numbered. Neither is unhidden anywhere in this method,
                // so a grid later reused for another document keeps them hidden.
                if (FDocNaklRst.IsRVODDoc)
                {
                    band.Columns["TAB2_A11"].Hidden = true;
                    band.Groups["NewGroup10"].Hidden = true;
                }
                else
                {
                    ((HeaderBase)band.Columns["TAB2_A11"].Header).Caption = "15";
                }
            }
            else
            {
                ((HeaderBase)band.Columns["TAB2_A9"].Header).Caption = "10";
                ((HeaderBase)band.Columns["TAB2_A10"].Header).Caption = "11";
                ((HeaderBase)band.Columns["TAB2_A11"].Header).Caption = "12";
            }
            // Newer types show the text form TAB2_WMDTYPE_STR as column "4" and hide the raw
            // TAB2_WMDTYPE, the opposite of the older branch.
            band.Columns["TAB2_WMDTYPE"].Hidden = true;
            ((HeaderBase)band.Columns["TAB2_WMDTYPE_STR"].Header).Caption = "4";
            band.Columns["TAB2_WMDTYPE_STR"].Hidden = false;
            band.Columns["TAB2_WMDTYPE_STR"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
            // HNP is shown only when the current portion's type is nptHNP; when CurPortion is null
            // its visibility is left unchanged.
            if (FDocNaklRst.CurPortion != null)
            {
                band.Columns["HNP"].Hidden = FDocNaklRst.CurPortion.Type != RNNPortionType.nptHNP;
            }
            // TAB2_A31 and group NewGroup11 are visible only for PerDate in the half-open range
            // from Date01042014 up to, but not including, Date01122014.
            UltraGridGroup ultraGridGroup = band.Groups["NewGroup11"];
            if (FDocNaklRst.PerDate >= NaklFunction.Date01042014 && FDocNaklRst.PerDate < NaklFunction.Date01122014)
            {
                band.Columns["TAB2_A31"].Hidden = false;
                ultraGridGroup.Hidden = false;
            }
            else
            {
                band.Columns["TAB2_A31"].Hidden = true;
                ultraGridGroup.Hidden = true;
            }
            // These are re-shown here because a previous call for an older-type document may have
            // hidden them.
            ultraLabel7.Visible = true;
            ultraTextEditor7.Visible = true;
            ButtonTool buttonToolByName2 = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_ExAccIn");
            if (buttonToolByName2 != null)
            {
                ((ToolBase)buttonToolByName2).SharedProps.Visible = true;
            }
        }

        /// <summary>
        /// Copies the document-level figures A4_6 through A4_14 from the first row of
        /// FJ1201501_MAIN into the sum4_* fields that UpdateGridFooter hands to its summary
        /// calculators. Only row 0 is read, and further rows are ignored.
        /// </summary>
        private void GetExAccInVal()
        {
            // With no rows, nothing is assigned, so the sum4_* fields keep whatever values an
            // earlier call left in them.
            if (FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                // Each DB-null column turns into 0.0 rather than an exception from reading the
                // typed property, so an empty figure shows as a zero total.
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_6Null())
                {
                    sum4_a6 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_6;
                }
                else
                {
                    sum4_a6 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_7Null())
                {
                    sum4_a7 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_7;
                }
                else
                {
                    sum4_a7 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_8Null())
                {
                    sum4_a8 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_8;
                }
                else
                {
                    sum4_a8 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_9Null())
                {
                    sum4_a9 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_9;
                }
                else
                {
                    sum4_a9 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_10Null())
                {
                    sum4_a10 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_10;
                }
                else
                {
                    sum4_a10 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_11Null())
                {
                    sum4_a11 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_11;
                }
                else
                {
                    sum4_a11 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_13Null())
                {
                    sum4_a13 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_13;
                }
                else
                {
                    sum4_a13 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_71Null())
                {
                    sum4_a71 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_71;
                }
                else
                {
                    sum4_a71 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_81Null())
                {
                    sum4_a81 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_81;
                }
                else
                {
                    sum4_a81 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_73Null())
                {
                    sum4_a73 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_73;
                }
                else
                {
                    sum4_a73 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_83Null())
                {
                    sum4_a83 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_83;
                }
                else
                {
                    sum4_a83 = 0.0;
                }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA4_14Null())
                {
                    sum4_a14 = FDocNaklRst.DS.FJ1201501_MAIN[0].A4_14;
                }
                else
                {
                    sum4_a14 = 0.0;
                }
            }
        }
    }
}
