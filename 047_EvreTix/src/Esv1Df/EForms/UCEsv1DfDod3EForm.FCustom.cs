/*
 * Gives typed access to the document's data for the editing form. MainRow exposes the header
 * fields and the totals fields. Tab1Row exposes one line of table TAB1, and Tab1Table presents
 * that table as a collection of Tab1Row that the grid binds to. Every property is tagged with
 * EsvDocTableColumn and forwards to the EsvDocTableRow base through GetValue and SetValue. The
 * main part of the form builds MainRow and Tab1Table whenever its visual document is set, and
 * drops both when the document is cleared.
 */
using ZvitClientInterface;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using ZvitInterface;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.TELDANEX;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod3EForm : DocEFormOperationEx
    {
        #region Row's classes (wrappers)

        /// <summary>
        /// Wraps the main row of the document. NMONTHKV and PNUM1 are bound to the header editors,
        /// and COL1_0 and SUM1_0 to SUM1_2 are bound to the totals panel. CalcTotals rewrites
        /// COL1_0, SUM1_0 and SUM1_1, and the grid summaries feed PAGE_SUM_MIN and PAGE_SUM_VN.
        /// </summary>
        private class MainRow : EsvDocTableRow
        {
            [EsvDocTableColumn]
            public long? REP_NYEAR
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? KV
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? NMONTHKV
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? PNUM1
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? COL1_0
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public decimal? SUM1_0
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public decimal? SUM1_1
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public decimal? SUM1_2
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// Holds the grid's custom SUM_MIN summary, rounded to two decimals. Rows with OZN = 1
            /// enter that sum with a negative sign.
            /// </summary>
            [EsvDocTableColumn]
            public decimal? PAGE_SUM_MIN // &Pole1260000B
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// Filled the same way as PAGE_SUM_MIN, but from the SUM_VN summary.
            /// </summary>
            [EsvDocTableColumn]
            public decimal? PAGE_SUM_VN // &Pole1260000DC
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// The main part passes the VisualDocument itself here, not a table row.
            /// </summary>
            public MainRow(IDocumentRow row)
                : base(row)
            { }
        }

        /// <summary>
        /// Wraps one line of TAB1. The property names match the grid column keys defined in the
        /// designer layout, and the column settings in CreateEForm look the columns up by those
        /// keys.
        /// </summary>
        private class Tab1Row : EsvDocTableRow
        {
            [EsvDocTableColumn]
            public string NUMIDENT
            {
                get { return GetValue<string>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public string LN
            {
                get { return GetValue<string>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public string NM
            {
                get { return GetValue<string>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public string FTN
            {
                get { return GetValue<string>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// Rows with ZO = 18 are the only ones that CalcSumVn, CalcDocument and CalcTotals
            /// compute with. Rows added from the person book start with the value of
            /// ZMonthPersValidate.Zo10.
            /// </summary>
            [EsvDocTableColumn]
            public long? ZO
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? START_DT
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? STOP_DT
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// Together with PAY_YEAR, this is compared with the selected month and REP_NYEAR to
            /// decide whether a row's SUM_VN also counts into SUM1_1.
            /// </summary>
            [EsvDocTableColumn]
            public long? PAY_MNTH
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public long? PAY_YEAR
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public decimal? SUM_MIN
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            [EsvDocTableColumn]
            public decimal? SUM_VN
            {
                get { return GetValue<decimal?>(); }
                set { SetValue(value); }
            }

            /// <summary>
            /// Holds 0, 1 or empty. A value of 1 makes this row's SUM_MIN and SUM_VN count
            /// negatively in the grid's custom summaries.
            /// </summary>
            [EsvDocTableColumn]
            public long? OZN
            {
                get { return GetValue<long?>(); }
                set { SetValue(value); }
            }
        }

        /// <summary>
        /// The grid's DataSource. AddNew, Remove, Reload, Clear and LockChangeEvents, which the
        /// form calls, are inherited from the generic base.
        /// </summary>
        private class Tab1Table : EsvDocTable<Tab1Row>
        {
            public Tab1Table(IDocumentTable tab)
                : base(tab) { }
        }

        #endregion
    }
}
