/*
 * Defines typed wrappers over document table rows and a custom grid summary calculator. MainRow
 * and Tab1Row turn each column into a nullable property that reads and writes through the base
 * class's GetValue and SetValue, keyed by the property's own name. Tab1Table ties the generic
 * EsvDocTable base to Tab1Row. Tab8Calc plugs into an UltraGrid summary: BeginCustomSummary clears
 * its single running total, AggregateCustomSummary adds or subtracts each row's value using the
 * PAY_TP and OZN cells, and EndCustomSummary hands the total back.
 */
using System;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod2EForm : DocEFormOperationEx
    {

        /// <summary>
        /// Wraps an existing IDocumentRow. Each property's column key comes from nameof, so
        /// renaming a property also changes which column it reads and writes.
        /// </summary>
        private class MainRow : EsvDocTableRow
        {
            [EsvDocTableColumn]
            public long? NMONTHKV
            {
                // The type argument of GetValue sets the property's type: long? here, and decimal?
                // for the SUM and PAGE_SUM columns.
                get => GetValue<long?>(nameof(NMONTHKV));
                set => SetValue(value, nameof(NMONTHKV));
            }

            [EsvDocTableColumn]
            public long? REP_NYEAR
            {
                get => GetValue<long?>(nameof(REP_NYEAR));
                set => SetValue(value, nameof(REP_NYEAR));
            }

            [EsvDocTableColumn]
            public long? KV
            {
                get => GetValue<long?>(nameof(KV));
                set => SetValue(value, nameof(KV));
            }

            [EsvDocTableColumn]
            public long? PNUM1
            {
                get => GetValue<long?>(nameof(PNUM1));
                set => SetValue(value, nameof(PNUM1));
            }

            [EsvDocTableColumn]
            public long? COL1_0
            {
                get => GetValue<long?>(nameof(COL1_0));
                set => SetValue(value, nameof(COL1_0));
            }

            /// <summary>
            /// The SUMn_m columns are decimal? while the COLn_0 columns and the period fields above
            /// are long?, so swapping a column between the two groups changes its accessor types.
            /// </summary>
            [EsvDocTableColumn]
            public decimal? SUM1_0
            {
                get => GetValue<decimal?>(nameof(SUM1_0));
                set => SetValue(value, nameof(SUM1_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM1_1
            {
                get => GetValue<decimal?>(nameof(SUM1_1));
                set => SetValue(value, nameof(SUM1_1));
            }

            [EsvDocTableColumn]
            public decimal? SUM1_2
            {
                get => GetValue<decimal?>(nameof(SUM1_2));
                set => SetValue(value, nameof(SUM1_2));
            }

            [EsvDocTableColumn]
            public long? COL2_0
            {
                get => GetValue<long?>(nameof(COL2_0));
                set => SetValue(value, nameof(COL2_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM2_0
            {
                get => GetValue<decimal?>(nameof(SUM2_0));
                set => SetValue(value, nameof(SUM2_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM2_1
            {
                get => GetValue<decimal?>(nameof(SUM2_1));
                set => SetValue(value, nameof(SUM2_1));
            }

            [EsvDocTableColumn]
            public decimal? SUM2_2
            {
                get => GetValue<decimal?>(nameof(SUM2_2));
                set => SetValue(value, nameof(SUM2_2));
            }

            [EsvDocTableColumn]
            public long? COL3_0
            {
                get => GetValue<long?>(nameof(COL3_0));
                set => SetValue(value, nameof(COL3_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM3_0
            {
                get => GetValue<decimal?>(nameof(SUM3_0));
                set => SetValue(value, nameof(SUM3_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM3_1
            {
                get => GetValue<decimal?>(nameof(SUM3_1));
                set => SetValue(value, nameof(SUM3_1));
            }

            [EsvDocTableColumn]
            public decimal? SUM3_2
            {
                get => GetValue<decimal?>(nameof(SUM3_2));
                set => SetValue(value, nameof(SUM3_2));
            }

            [EsvDocTableColumn]
            public long? COL4_0
            {
                get => GetValue<long?>(nameof(COL4_0));
                set => SetValue(value, nameof(COL4_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM4_0
            {
                get => GetValue<decimal?>(nameof(SUM4_0));
                set => SetValue(value, nameof(SUM4_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM4_1
            {
                get => GetValue<decimal?>(nameof(SUM4_1));
                set => SetValue(value, nameof(SUM4_1));
            }

            [EsvDocTableColumn]
            public decimal? SUM4_2
            {
                get => GetValue<decimal?>(nameof(SUM4_2));
                set => SetValue(value, nameof(SUM4_2));
            }

            /// <summary>
            /// The SUM5 group has no COL5_0 partner, and the COL6 group that follows has two long?
            /// columns and no sums, so the numbered groups do not all share one shape.
            /// </summary>
            [EsvDocTableColumn]
            public decimal? SUM5_0
            {
                get => GetValue<decimal?>(nameof(SUM5_0));
                set => SetValue(value, nameof(SUM5_0));
            }

            [EsvDocTableColumn]
            public decimal? SUM5_1
            {
                get => GetValue<decimal?>(nameof(SUM5_1));
                set => SetValue(value, nameof(SUM5_1));
            }

            [EsvDocTableColumn]
            public decimal? SUM5_2
            {
                get => GetValue<decimal?>(nameof(SUM5_2));
                set => SetValue(value, nameof(SUM5_2));
            }

            [EsvDocTableColumn]
            public long? COL6_0
            {
                get => GetValue<long?>(nameof(COL6_0));
                set => SetValue(value, nameof(COL6_0));
            }

            [EsvDocTableColumn]
            public long? COL6_1
            {
                get => GetValue<long?>(nameof(COL6_1));
                set => SetValue(value, nameof(COL6_1));
            }

            /// <summary>
            /// The PAGE_SUM_* columns follow the same decimal? accessor pattern as the numbered
            /// sums.
            /// </summary>
            [EsvDocTableColumn]
            public decimal? PAGE_SUM_MAX
            {
                get => GetValue<decimal?>(nameof(PAGE_SUM_MAX));
                set => SetValue(value, nameof(PAGE_SUM_MAX));
            }

            [EsvDocTableColumn]
            public decimal? PAGE_SUM_TOTAL
            {
                get => GetValue<decimal?>(nameof(PAGE_SUM_TOTAL));
                set => SetValue(value, nameof(PAGE_SUM_TOTAL));
            }

            [EsvDocTableColumn]
            public decimal? PAGE_SUM_INS
            {
                get => GetValue<decimal?>(nameof(PAGE_SUM_INS));
                set => SetValue(value, nameof(PAGE_SUM_INS));
            }

            [EsvDocTableColumn]
            public decimal? PAGE_SUM_DIFF
            {
                get => GetValue<decimal?>(nameof(PAGE_SUM_DIFF));
                set => SetValue(value, nameof(PAGE_SUM_DIFF));
            }

            [EsvDocTableColumn]
            public decimal? PAGE_SUM_NARAH
            {
                get => GetValue<decimal?>(nameof(PAGE_SUM_NARAH));
                set => SetValue(value, nameof(PAGE_SUM_NARAH));
            }

            /// <summary>
            /// The only constructor needs the underlying row, so a MainRow can only be built around
            /// a row that already exists.
            /// </summary>
            public MainRow(IDocumentRow row)
              : base(row)
            {
            }
        }

        /// <summary>
        /// Mixes string columns (NUMIDENT, LN, NM, FTN) with long? and decimal? ones. Unlike
        /// MainRow, it has a parameterless constructor and takes no IDocumentRow.
        /// </summary>
        private class Tab1Row : EsvDocTableRow
        {

            [EsvDocTableColumn]
            public long? UKR_GROMAD
            {
                get => GetValue<long?>(nameof(UKR_GROMAD));
                set => SetValue(value, nameof(UKR_GROMAD));
            }

            [EsvDocTableColumn]
            public string NUMIDENT
            {
                get => GetValue<string>(nameof(NUMIDENT));
                set => SetValue(value, nameof(NUMIDENT));
            }

            [EsvDocTableColumn]
            public string LN
            {
                get => GetValue<string>(nameof(LN));
                set => SetValue(value, nameof(LN));
            }

            [EsvDocTableColumn]
            public string NM
            {
                get => GetValue<string>(nameof(NM));
                set => SetValue(value, nameof(NM));
            }

            [EsvDocTableColumn]
            public string FTN
            {
                get => GetValue<string>(nameof(FTN));
                set => SetValue(value, nameof(FTN));
            }

            [EsvDocTableColumn]
            public long? ZO
            {
                get => GetValue<long?>(nameof(ZO));
                set => SetValue(value, nameof(ZO));
            }

            /// <summary>
            /// START_DT and STOP_DT are stored as long? values, not as DateTime.
            /// </summary>
            [EsvDocTableColumn]
            public long? START_DT
            {
                get => GetValue<long?>(nameof(START_DT));
                set => SetValue(value, nameof(START_DT));
            }

            [EsvDocTableColumn]
            public long? STOP_DT
            {
                get => GetValue<long?>(nameof(STOP_DT));
                set => SetValue(value, nameof(STOP_DT));
            }

            /// <summary>
            /// Tab8Calc reads this cell and OZN by the literal keys "PAY_TP" and "OZN", not through
            /// these properties, so renaming either property would not update those strings.
            /// </summary>
            [EsvDocTableColumn]
            public long? PAY_TP
            {
                get => GetValue<long?>(nameof(PAY_TP));
                set => SetValue(value, nameof(PAY_TP));
            }

            [EsvDocTableColumn]
            public long? PAY_MNTH
            {
                get => GetValue<long?>(nameof(PAY_MNTH));
                set => SetValue(value, nameof(PAY_MNTH));
            }

            [EsvDocTableColumn]
            public long? PAY_YEAR
            {
                get => GetValue<long?>(nameof(PAY_YEAR));
                set => SetValue(value, nameof(PAY_YEAR));
            }

            [EsvDocTableColumn]
            public decimal? SUM_TOTAL
            {
                get => GetValue<decimal?>(nameof(SUM_TOTAL));
                set => SetValue(value, nameof(SUM_TOTAL));
            }

            [EsvDocTableColumn]
            public decimal? SUM_MAX
            {
                get => GetValue<decimal?>(nameof(SUM_MAX));
                set => SetValue(value, nameof(SUM_MAX));
            }

            [EsvDocTableColumn]
            public decimal? SUM_INS
            {
                get => GetValue<decimal?>(nameof(SUM_INS));
                set => SetValue(value, nameof(SUM_INS));
            }

            [EsvDocTableColumn]
            public long? OZN
            {
                get => GetValue<long?>(nameof(OZN));
                set => SetValue(value, nameof(OZN));
            }

            /// <summary>
            /// No row is passed to the base here, in contrast to MainRow's constructor.
            /// </summary>
            public Tab1Row()
            {
            }
        }

        /// <summary>
        /// Passes the IDocumentTable straight to the generic base, which is typed to Tab1Row rows.
        /// </summary>
        private class Tab1Table : EsvDocTable<Tab1Row>
        {
            public Tab1Table(IDocumentTable tab)
              : base(tab)
            { }
        }

        /// <summary>
        /// All state lives in the single sum field, which BeginCustomSummary resets. One instance
        /// should therefore not be used for two summaries whose aggregation steps interleave.
        /// </summary>
        private class Tab8Calc : ICustomSummaryCalculator
        {
            /// <summary>
            /// Running signed total. Begin resets it, Aggregate changes it, and End returns it.
            /// </summary>
            private decimal sum;

            public Tab8Calc() { }

            // Викликається для кожного запису (рядка), до якого застосовується підсумок
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                // Отримуємо значення з поточного рядка для поля, що підсумовується
                object valueObj = row.GetCellValue(summarySettings.SourceColumn.Key);
                // A row with null or DBNull in the summed column is skipped before PAY_TP and OZN
                // are even read, so it affects nothing.
                if (valueObj == null || valueObj == System.DBNull.Value)
                    return;

                // Отримуємо значення полів PAY_TP та OZN із поточного рядка
                object payTpObj = row.GetCellValue("PAY_TP");
                // Both keys must exist as columns in the row's band for GetCellValue to find them.
                object oznObj = row.GetCellValue("OZN");

                // Convert.ToDecimal throws, for example FormatException, if the cell holds text
                // that is not a number. Nothing here catches it.
                decimal currentValue = Convert.ToDecimal(valueObj);

                int payTp;
                // A null PAY_TP becomes "0", and text that does not parse as an int also falls
                // back to 0. Both cases take the default branch and are added. For example, "2.0"
                // fails int.TryParse and is added, not subtracted.
                if (!int.TryParse(payTpObj?.ToString() ?? "0", out payTp))
                    payTp = 0;

                int ozn;
                // A null OZN gives a null string, and TryParse fails on it, so there is no
                // inversion. Only a value that parses to exactly 1 flips the sign.
                if (int.TryParse(oznObj?.ToString(), out ozn))
                {
                    // Якщо OZN = 1, інвертуємо значення (знак мінус)
                    if (ozn == 1)
                    {
                        // This flip is applied before the PAY_TP rule. For value 100 with OZN 1
                        // and PAY_TP 4, currentValue becomes -100, and the subtraction below gives
                        // sum -= -100, adding 100. The two sign changes cancel.
                        currentValue = -currentValue;
                    }
                }

                // Логіка: якщо PAY_TP містить 2, 4, 6 або 8 – відняти, інакше – додати
                switch (payTp)
                {
                    // Example: value 50 with PAY_TP 2 and OZN 0 lowers the total by 50.
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                        sum -= currentValue;
                        break;
                    // Covers 0, odd codes and any even code outside 2 to 8, such as 10. Example:
                    // value 50 with PAY_TP 3 and OZN 0 raises the total by 50.
                    default:
                        sum += currentValue;
                        break;
                }
            }

            // Ініціалізація перед обчисленням підсумку
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Without this reset, a second summary run on the same instance would start from
                // the previous total.
                sum = 0m;
            }

            // Повертаємо результат агрегації
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Returns the total as a boxed decimal. It is 0m when there are no rows or every
                // summed cell was null or DBNull.
                return sum;
            }
        }
    }
}
