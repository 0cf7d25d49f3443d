namespace ZvitData {
    public partial class TmplDS {

        public partial class FORMCNTDataTable {

            /// <summary>
            /// A counter row of a period in the order the blank's properties pass it: the custom flag, the period's
            /// date and type, the documents counted so far (CDOCCNT, shown beside the range in the counters' grid)
            /// and the range of numbers.
            /// </summary>
            public FORMCNTRow AddFORMCNTRow(bool ISCUSTOMCNT, global::System.DateTime PERDATE, short PERTYPE, int CDOCCNT, int FROMCNT, int TOCNT) {
                FORMCNTRow row = this.AddFORMCNTRow(FROMCNT, ISCUSTOMCNT, PERDATE, PERTYPE, TOCNT);
                row[this.CDOCCNTColumn] = CDOCCNT;
                return row;
            }
        }
    }
}
