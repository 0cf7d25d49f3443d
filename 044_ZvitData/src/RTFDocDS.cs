namespace ZvitData {
    public partial class RTFDocDS {

        public partial class RDRSTDataTable {

            /// <summary>
            /// Appends the reader's rows to the table, at most <paramref name="maxRows"/> rows in the
            /// table in all; a column the table lacks is added, as DataTable.Load does.
            /// <paramref name="limitExceeded"/> is true when rows were left unread at the cap.
            /// </summary>
            public void LoadDataFromReader(System.Data.IDataReader reader, int maxRows, out bool limitExceeded) {
                limitExceeded = false;
                int[] map = new int[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++) {
                    string name = reader.GetName(i);
                    if (!this.Columns.Contains(name)) {
                        this.Columns.Add(name, reader.GetFieldType(i));
                    }
                    map[i] = this.Columns.IndexOf(name);
                }
                this.BeginLoadData();
                try {
                    while (reader.Read()) {
                        if (this.Rows.Count >= maxRows) {
                            limitExceeded = true;
                            break;
                        }
                        RDRSTRow row = this.NewRDRSTRow();
                        for (int i = 0; i < map.Length; i++) {
                            row[map[i]] = reader.GetValue(i);
                        }
                        this.Rows.Add(row);
                    }
                }
                finally {
                    this.EndLoadData();
                }
            }
        }
    }
}
