namespace PayData {

    public partial class Calculate {

        /// <summary>
        /// The medical certificates' sums a calculation script reads (VBApplication.GenMedTable): the calculation paper's
        /// records of the certificate's kinds of pay, copied by column name, with their sum put under the paid (RSUMPR)
        /// or the social insurance (RSUMSS) part.
        /// </summary>
        [global::System.Serializable()]
        public partial class CALCMEDDataTable : global::System.Data.TypedTableBase<CALCMEDRow> {

            public CALCMEDDataTable() {
                this.TableName = "CALCMED";
                this.Columns.Add(new global::System.Data.DataColumn("IDPERS", typeof(long)));
                this.Columns.Add(new global::System.Data.DataColumn("DT_UP", typeof(global::System.DateTime)));
                this.Columns.Add(new global::System.Data.DataColumn("CDVO", typeof(int)));
                this.Columns.Add(new global::System.Data.DataColumn("NUMMEDCERTIF", typeof(string)));
                this.Columns.Add(new global::System.Data.DataColumn("DAYS", typeof(short)));
                this.Columns.Add(new global::System.Data.DataColumn("RSUMPR", typeof(double)));
                this.Columns.Add(new global::System.Data.DataColumn("RSUMSS", typeof(double)));
            }

            protected CALCMEDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
            }

            public global::System.Data.DataColumn RSUMPRColumn {
                get {
                    return this.Columns["RSUMPR"];
                }
            }

            public global::System.Data.DataColumn RSUMSSColumn {
                get {
                    return this.Columns["RSUMSS"];
                }
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCMEDDataTable();
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCMEDRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CALCMEDRow);
            }
        }
    }
}
