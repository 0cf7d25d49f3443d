namespace PayData {

    public partial class Calculate {

        /// <summary>
        /// A row of CALCMEDDataTable: a certificate's record with its paid and social insurance sums.
        /// </summary>
        public partial class CALCMEDRow : global::System.Data.DataRow {

            private CALCMEDDataTable tableCALCMED;

            internal CALCMEDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCMED = ((CALCMEDDataTable)(this.Table));
            }

            public double RSUMPR {
                get {
                    return this.IsNull(this.tableCALCMED.RSUMPRColumn) ? 0 : ((double)(this[this.tableCALCMED.RSUMPRColumn]));
                }
                set {
                    this[this.tableCALCMED.RSUMPRColumn] = value;
                }
            }

            public double RSUMSS {
                get {
                    return this.IsNull(this.tableCALCMED.RSUMSSColumn) ? 0 : ((double)(this[this.tableCALCMED.RSUMSSColumn]));
                }
                set {
                    this[this.tableCALCMED.RSUMSSColumn] = value;
                }
            }
        }
    }
}
