/*
 * Defines typed views over the form's document data and a custom grid summary that uses that data.
 * MainRow and Tab1Row expose each column as a property whose getter and setter pass the column
 * name as a string to GetValue and SetValue of EsvDocTableRow, so renaming a column means changing
 * both literals in its property. Tab1Table binds a document table to the Tab1Row type. Tab6Calc is
 * an UltraGrid custom summary: the grid calls BeginCustomSummary, then AggregateCustomSummary once
 * per row, then EndCustomSummary, and the running total is kept in one field between those calls.
 */
using MELVILIA.Report;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using EvreTix;
namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {
        #region data tables
        /// <summary>
        /// Wraps one document row passed to the constructor; unlike several Tab1Row properties,
        /// none of these getters supplies a default, so each can return null.
        /// </summary>
        private class MainRow : EsvDocTableRow
        {
            [EsvDocTableColumn] public Nullable<Int64> NMONTHKV { get { return GetValue<Nullable<Int64>>("NMONTHKV"); } set { SetValue(value, "NMONTHKV"); } }
            [EsvDocTableColumn] public Nullable<Int64> PNUM1 { get { return GetValue<Nullable<Int64>>("PNUM1"); } set { SetValue(value, "PNUM1"); } }
            [EsvDocTableColumn] public Nullable<Int32> H01 { get { return GetValue<Nullable<Int32>>("H01"); } set { SetValue(value, "H01"); } }
            [EsvDocTableColumn] public Nullable<Int32> H02 { get { return GetValue<Nullable<Int32>>("H02"); } set { SetValue(value, "H02"); } }
            [EsvDocTableColumn] public Nullable<decimal> DECRCOEF { get { return GetValue<Nullable<decimal>>("DECRCOEF"); } set { SetValue(value, "DECRCOEF"); } }
            [EsvDocTableColumn] public Nullable<decimal> PAGE_SUM_MAX { get { return GetValue<Nullable<decimal>>("PAGE_SUM_MAX"); } set { SetValue(value, "PAGE_SUM_MAX"); } }
            [EsvDocTableColumn] public Nullable<decimal> PAGE_SUM_TOTAL { get { return GetValue<Nullable<decimal>>("PAGE_SUM_TOTAL"); } set { SetValue(value, "PAGE_SUM_TOTAL"); } }
            [EsvDocTableColumn] public Nullable<decimal> PAGE_SUM_INS { get { return GetValue<Nullable<decimal>>("PAGE_SUM_INS"); } set { SetValue(value, "PAGE_SUM_INS"); } }
            [EsvDocTableColumn] public Nullable<decimal> PAGE_SUM_DIFF { get { return GetValue<Nullable<decimal>>("PAGE_SUM_DIFF"); } set { SetValue(value, "PAGE_SUM_DIFF"); } }
            [EsvDocTableColumn] public Nullable<decimal> PAGE_SUM_NARAH { get { return GetValue<Nullable<decimal>>("PAGE_SUM_NARAH"); } set { SetValue(value, "PAGE_SUM_NARAH"); } }
            public MainRow(MELVILIA.Document.Data.IDocumentRow row) : base(row) { }
        }
        /// <summary>
        /// EXP, OTK, UKR_GROMAD, NRM, NRC and OTD turn a null value into 0 in their getters, so
        /// reading them never gives null even though they are declared nullable; every other
        /// property here can return null.
        /// </summary>
        private class Tab1Row : EsvDocTableRow
        {
            /// <summary>
            /// A 0 read here does not show that 0 is stored: reading the property and assigning the
            /// result back writes 0 into a cell that was empty.
            /// </summary>
            [EsvDocTableColumn] public Nullable<Int64> EXP { get { return GetValue<Nullable<Int64>>("EXP") ?? 0; } set { SetValue(value, "EXP"); } }
            [EsvDocTableColumn] public string FTN { get { return GetValue<string>("FTN"); } set { SetValue(value, "FTN"); } }
            [EsvDocTableColumn] public string LN { get { return GetValue<string>("LN"); } set { SetValue(value, "LN"); } }
            [EsvDocTableColumn] public string NM { get { return GetValue<string>("NM"); } set { SetValue(value, "NM"); } }
            [EsvDocTableColumn] public string NUMIDENT { get { return GetValue<string>("NUMIDENT"); } set { SetValue(value, "NUMIDENT"); } }
            [EsvDocTableColumn] public Nullable<Int64> OTK { get { return GetValue<Nullable<Int64>>("OTK") ?? 0; } set { SetValue(value, "OTK"); } }
            [EsvDocTableColumn] public Nullable<Int64> PAY_MNTH { get { return GetValue<Nullable<Int64>>("PAY_MNTH"); } set { SetValue(value, "PAY_MNTH"); } }
            [EsvDocTableColumn] public Nullable<Int64> PAY_TP { get { return GetValue<Nullable<Int64>>("PAY_TP"); } set { SetValue(value, "PAY_TP"); } }
            [EsvDocTableColumn] public Nullable<Int64> PAY_YEAR { get { return GetValue<Nullable<Int64>>("PAY_YEAR"); } set { SetValue(value, "PAY_YEAR"); } }
            [EsvDocTableColumn] public Nullable<Int64> ROWNUM { get { return GetValue<Nullable<Int64>>("ROWNUM"); } set { SetValue(value, "ROWNUM"); } }
            [EsvDocTableColumn] public string ST { get { return GetValue<string>("ST"); } set { SetValue(value, "ST"); } }
            [EsvDocTableColumn] public Nullable<decimal> SUM_INS { get { return GetValue<Nullable<decimal>>("SUM_INS"); } set { SetValue(value, "SUM_INS"); } }
            [EsvDocTableColumn] public Nullable<decimal> SUM_MAX { get { return GetValue<Nullable<decimal>>("SUM_MAX"); } set { SetValue(value, "SUM_MAX"); } }
            [EsvDocTableColumn] public Nullable<decimal> SUM_TOTAL { get { return GetValue<Nullable<decimal>>("SUM_TOTAL"); } set { SetValue(value, "SUM_TOTAL"); } }
            [EsvDocTableColumn] public Nullable<Int64> UKR_GROMAD { get { return GetValue<Nullable<Int64>>("UKR_GROMAD") ?? 0; } set { SetValue(value, "UKR_GROMAD"); } }
            [EsvDocTableColumn] public Nullable<Int64> ZO { get { return GetValue<Nullable<Int64>>("ZO"); } set { SetValue(value, "ZO"); } }
            [EsvDocTableColumn] public Nullable<Int64> KD_NP { get { return GetValue<Nullable<Int64>>("KD_NP"); } set { SetValue(value, "KD_NP"); } }
            [EsvDocTableColumn] public Nullable<Int64> KD_NZP { get { return GetValue<Nullable<Int64>>("KD_NZP"); } set { SetValue(value, "KD_NZP"); } }
            [EsvDocTableColumn] public Nullable<Int64> KD_PTV { get { return GetValue<Nullable<Int64>>("KD_PTV"); } set { SetValue(value, "KD_PTV"); } }
            [EsvDocTableColumn] public Nullable<Int64> NRM { get { return GetValue<Nullable<Int64>>("NRM") ?? 0; } set { SetValue(value, "NRM"); } }
            [EsvDocTableColumn] public Nullable<Int64> KD_VP { get { return GetValue<Nullable<Int64>>("KD_VP"); } set { SetValue(value, "KD_VP"); } }
            [EsvDocTableColumn] public Nullable<decimal> SUM_NARAH { get { return GetValue<Nullable<decimal>>("SUM_NARAH"); } set { SetValue(value, "SUM_NARAH"); } }
            [EsvDocTableColumn] public Nullable<Int64> NRC { get { return GetValue<Nullable<Int64>>("NRC") ?? 0; } set { SetValue(value, "NRC"); } }
            [EsvDocTableColumn] public Nullable<decimal> SUM_DIFF { get { return GetValue<Nullable<decimal>>("SUM_DIFF"); } set { SetValue(value, "SUM_DIFF"); } }
            [EsvDocTableColumn] public Nullable<Int64> CODE { get { return GetValue<Nullable<Int64>>("CODE"); } set { SetValue(value, "CODE"); } }
            [EsvDocTableColumn] public string STNAME { get { return GetValue<string>("STNAME"); } set { SetValue(value, "STNAME"); } }
            [EsvDocTableColumn] public Nullable<Int64> OZN { get { return GetValue<Nullable<Int64>>("OZN"); } set { SetValue(value, "OZN"); } }
            [EsvDocTableColumn] public Nullable<Int64> OTD { get { return GetValue<Nullable<Int64>>("OTD") ?? 0; } set { SetValue(value, "OTD"); } }
            /// <summary>
            /// Takes no arguments, unlike MainRow, whose constructor needs the document row it
            /// wraps.
            /// </summary>
            public Tab1Row() { }
        }
        /// <summary>
        /// Its only member is a constructor that hands the document table to EsvDocTable, typed to
        /// Tab1Row.
        /// </summary>
        private class Tab1Table : EsvDocTable<Tab1Row>
        {
            public Tab1Table(MELVILIA.Document.Data.IDocumentTable tab) : base(tab) { }
        }
        #endregion
        /// <summary>
        /// Totals a grid column with a sign chosen per row from the OZN and PAY_TP cells of that
        /// row.
        /// </summary>
        private class Tab6Calc : ICustomSummaryCalculator
        {
            /// <summary>
            /// Running total for the current summary pass; BeginCustomSummary sets it back to 0 so
            /// an earlier pass does not carry over.
            /// </summary>
            decimal sum = 0;
            #region ICustomSummaryCalculator Members
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                var val = row.GetCellValue(summarySettings.SourceColumn.Key);
                // A row whose source cell is null or DBNull adds nothing to the total.
                if (val != DBNull.Value && val != null)
                {
                    // Convert.ToDecimal throws if the cell holds text that is not a number, which
                    // ends the summary pass.
                    decimal v = Convert.ToDecimal(val);
                    int tp = 0;
                    // If PAY_TP is missing or not an integer, TryParse leaves tp at 0, and the
                    // value falls into the default branch and is added.
                    int.TryParse(row.GetCellValue("PAY_TP")?.ToString(), out tp);
                    int p = 0;
                    // An OZN of exactly 1 flips the sign first; any other OZN, or one that cannot
                    // be parsed, leaves the value as it is.
                    if (int.TryParse(row.GetCellValue("OZN")?.ToString(), out p) && p == 1)
                        v = -v;
                    // The two sign rules combine: for a cell of 100 with OZN 1 and PAY_TP 3, v
                    // becomes -100 and sum -= -100 raises the total by 100; with OZN 1 and PAY_TP
                    // 1 the total drops by 100.
                    switch (tp)
                    {
                        // PAY_TP 3, 5, 7, 9 and 12 subtract the value; every other PAY_TP adds it.
                        case 3:
                        case 5:
                        case 7:
                        case 9:
                        case 12:
                            sum -= v;
                            break;
                        default:
                            sum += v;
                            break;
                    }
                }
            }
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                sum = 0;
            }
            /// <summary>
            /// Returns the decimal total boxed as object; if no row had a value, it is 0.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return sum;
            }
            #endregion
        }
    }
}
