/*
 * A typed DataSet holding a single table, YearTotals, which has integer columns MONTH, STT,
 * MONTOTAL and D1 to D31, and string columns STTNAME and MONNAME. Both constructors call
 * InitClass, which creates that table and adds it to Tables. The table's overrides of
 * CreateInstance, NewRowFromBuilder and GetRowType make new rows YearTotalsRow instances, so the
 * row class's typed properties work on them. Each column has a getter and setter that cast by
 * column name, plus an IsXNull/SetXNull pair; check IsXNull before reading, because a getter on a
 * null cell throws.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace MelleLia {
    /// <summary>
    /// The year's totals of the account opening and closing documents: a row for each month and status (STT, STTNAME), its month's total (MONTOTAL) and the counts of its days D1-D31.
    /// </summary>
    [Serializable]
    public class AccOpenDS : DataSet {
        /// <summary>
        /// Assigned only by InitClass, and it refers to the same table object that Tables holds.
        /// </summary>
        private YearTotalsDataTable _YearTotals;

        /// <summary>
        /// The name is set first, then the one table is built, so a new instance always starts with
        /// the full column set and no rows.
        /// </summary>
        public AccOpenDS() {
            DataSetName = "AccOpenDS";
            InitClass();
        }

        /// <summary>Read back from a remoting call: the typed tables first, then the rows sent.</summary>
        protected AccOpenDS(SerializationInfo info, StreamingContext context) : base(info, context, false) {
            // Passing false to the base constructor stops DataSet from building the schema out of
            // the serialized info. InitClass must therefore create the typed table here before
            // GetSerializationData loads rows into it, or the rows would have no YearTotals table
            // to go into.
            InitClass();
            GetSerializationData(info, context);
        }

        /// <summary>
        /// This must run once per instance. A second call would add another table named YearTotals,
        /// which DataTableCollection rejects with a DuplicateNameException.
        /// </summary>
        private void InitClass() {
            _YearTotals = new YearTotalsDataTable();
            Tables.Add(_YearTotals);
        }

        /// <summary>
        /// Never null after either constructor, because both call InitClass.
        /// </summary>
        public YearTotalsDataTable YearTotals { get { return _YearTotals; } }

        /// <summary>The same tables, without rows.</summary>
        public override DataSet Clone() {
            // The constructor rebuilds every column, so the result has the full schema and the
            // same DataSetName but none of this instance's rows.
            return new AccOpenDS();
        }

        /// <summary>The table YearTotals.</summary>
        [Serializable]
        public class YearTotalsDataTable : TypedTableBase<YearTotalsRow> {
            /// <summary>
            /// The column order fixes the ordinals: MONTH 0, STT 1, STTNAME 2, MONTOTAL 3, then Dn
            /// at n + 3 (D1 at 4, D31 at 34) and MONNAME at 35. Code that reads by ordinal depends
            /// on this order. No primary key is set, so two rows with the same MONTH and STT are
            /// both accepted.
            /// </summary>
            public YearTotalsDataTable() {
                TableName = "YearTotals";
                Columns.Add("MONTH", typeof(int));
                Columns.Add("STT", typeof(int));
                Columns.Add("STTNAME", typeof(string));
                Columns.Add("MONTOTAL", typeof(int));
                Columns.Add("D1", typeof(int));
                Columns.Add("D2", typeof(int));
                Columns.Add("D3", typeof(int));
                Columns.Add("D4", typeof(int));
                Columns.Add("D5", typeof(int));
                Columns.Add("D6", typeof(int));
                Columns.Add("D7", typeof(int));
                Columns.Add("D8", typeof(int));
                Columns.Add("D9", typeof(int));
                Columns.Add("D10", typeof(int));
                Columns.Add("D11", typeof(int));
                Columns.Add("D12", typeof(int));
                Columns.Add("D13", typeof(int));
                Columns.Add("D14", typeof(int));
                Columns.Add("D15", typeof(int));
                Columns.Add("D16", typeof(int));
                Columns.Add("D17", typeof(int));
                Columns.Add("D18", typeof(int));
                Columns.Add("D19", typeof(int));
                Columns.Add("D20", typeof(int));
                Columns.Add("D21", typeof(int));
                Columns.Add("D22", typeof(int));
                Columns.Add("D23", typeof(int));
                Columns.Add("D24", typeof(int));
                Columns.Add("D25", typeof(int));
                Columns.Add("D26", typeof(int));
                Columns.Add("D27", typeof(int));
                Columns.Add("D28", typeof(int));
                Columns.Add("D29", typeof(int));
                Columns.Add("D30", typeof(int));
                Columns.Add("D31", typeof(int));
                // Added after D31, so it is the last column (ordinal 35), not next to MONTH.
                Columns.Add("MONNAME", typeof(string));
            }

            /// <summary>
            /// Adds no columns, because the base constructor restores the columns and rows from the
            /// serialized info.
            /// </summary>
            protected YearTotalsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            /// <summary>
            /// The cast cannot fail, because NewRowFromBuilder makes every row a YearTotalsRow. An
            /// index outside 0 to Count - 1 throws from the row collection.
            /// </summary>
            public YearTotalsRow this[int index] { get { return (YearTotalsRow)Rows[index]; } }

            /// <summary>
            /// Rows marked Deleted but not yet accepted are still counted.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The row comes back detached; it is not in the table until AddYearTotalsRow is
            /// called, and until then its cells are null.
            /// </summary>
            public YearTotalsRow NewYearTotalsRow() { return (YearTotalsRow)NewRow(); }

            /// <summary>
            /// Adding a row that already belongs to this table throws an ArgumentException, so each
            /// row can be added only once.
            /// </summary>
            public void AddYearTotalsRow(YearTotalsRow row) { Rows.Add(row); }

            /// <summary>
            /// DataTable.Clone and Copy create their new table through this method, so copies stay
            /// YearTotalsDataTable and keep the typed indexer.
            /// </summary>
            protected override DataTable CreateInstance() { return new YearTotalsDataTable(); }

            /// <summary>
            /// This hook is what makes NewRow return YearTotalsRow; without it the casts in the
            /// indexer and NewYearTotalsRow would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new YearTotalsRow(builder); }

            protected override Type GetRowType() { return typeof(YearTotalsRow); }
        }

        /// <summary>
        /// The constructor is internal, so rows are made only through the table's NewRow path. All
        /// properties read and write by column name, so a renamed column breaks them at run time,
        /// not at compile time.
        /// </summary>
        public class YearTotalsRow : DataRow {
            internal YearTotalsRow(DataRowBuilder rb) : base(rb) {
            }

            public int MONTH {
                // Unboxing a DBNull cell to int throws an InvalidCastException, so callers test
                // IsMONTHNull first.
                get { return (int)this["MONTH"]; }
                set { this["MONTH"] = value; }
            }

            public bool IsMONTHNull() { return IsNull("MONTH"); }

            /// <summary>
            /// Convert.DBNull is the same value as DBNull.Value, so IsMONTHNull returns true after
            /// this call.
            /// </summary>
            public void SetMONTHNull() { this["MONTH"] = Convert.DBNull; }

            public int STT {
                get { return (int)this["STT"]; }
                set { this["STT"] = value; }
            }

            public bool IsSTTNull() { return IsNull("STT"); }

            public void SetSTTNull() { this["STT"] = Convert.DBNull; }

            public string STTNAME {
                // A null STTNAME cell throws on this cast as well, instead of returning a null
                // string.
                get { return (string)this["STTNAME"]; }
                set { this["STTNAME"] = value; }
            }

            public bool IsSTTNAMENull() { return IsNull("STTNAME"); }

            public void SetSTTNAMENull() { this["STTNAME"] = Convert.DBNull; }

            public int MONTOTAL {
                get { return (int)this["MONTOTAL"]; }
                set { this["MONTOTAL"] = value; }
            }

            public bool IsMONTOTALNull() { return IsNull("MONTOTAL"); }

            public void SetMONTOTALNull() { this["MONTOTAL"] = Convert.DBNull; }

            public int D1 {
                // D1 through D31 all follow this pattern: an int property by column name, with its
                // own null test and null setter. Reading a day left unset on a new row throws
                // until it is assigned a value or tested with IsDnNull.
                get { return (int)this["D1"]; }
                set { this["D1"] = value; }
            }

            /// <summary>
            /// True both for a new row whose cell was never set and after SetD1Null.
            /// </summary>
            public bool IsD1Null() { return IsNull("D1"); }

            public void SetD1Null() { this["D1"] = Convert.DBNull; }

            public int D2 {
                get { return (int)this["D2"]; }
                set { this["D2"] = value; }
            }

            public bool IsD2Null() { return IsNull("D2"); }

            public void SetD2Null() { this["D2"] = Convert.DBNull; }

            public int D3 {
                get { return (int)this["D3"]; }
                set { this["D3"] = value; }
            }

            public bool IsD3Null() { return IsNull("D3"); }

            public void SetD3Null() { this["D3"] = Convert.DBNull; }

            public int D4 {
                get { return (int)this["D4"]; }
                set { this["D4"] = value; }
            }

            public bool IsD4Null() { return IsNull("D4"); }

            public void SetD4Null() { this["D4"] = Convert.DBNull; }

            public int D5 {
                get { return (int)this["D5"]; }
                set { this["D5"] = value; }
            }

            public bool IsD5Null() { return IsNull("D5"); }

            public void SetD5Null() { this["D5"] = Convert.DBNull; }

            public int D6 {
                get { return (int)this["D6"]; }
                set { this["D6"] = value; }
            }

            public bool IsD6Null() { return IsNull("D6"); }

            public void SetD6Null() { this["D6"] = Convert.DBNull; }

            public int D7 {
                get { return (int)this["D7"]; }
                set { this["D7"] = value; }
            }

            public bool IsD7Null() { return IsNull("D7"); }

            public void SetD7Null() { this["D7"] = Convert.DBNull; }

            public int D8 {
                get { return (int)this["D8"]; }
                set { this["D8"] = value; }
            }

            public bool IsD8Null() { return IsNull("D8"); }

            public void SetD8Null() { this["D8"] = Convert.DBNull; }

            public int D9 {
                get { return (int)this["D9"]; }
                set { this["D9"] = value; }
            }

            public bool IsD9Null() { return IsNull("D9"); }

            public void SetD9Null() { this["D9"] = Convert.DBNull; }

            public int D10 {
                get { return (int)this["D10"]; }
                set { this["D10"] = value; }
            }

            public bool IsD10Null() { return IsNull("D10"); }

            public void SetD10Null() { this["D10"] = Convert.DBNull; }

            public int D11 {
                get { return (int)this["D11"]; }
                set { this["D11"] = value; }
            }

            public bool IsD11Null() { return IsNull("D11"); }

            public void SetD11Null() { this["D11"] = Convert.DBNull; }

            public int D12 {
                get { return (int)this["D12"]; }
                set { this["D12"] = value; }
            }

            public bool IsD12Null() { return IsNull("D12"); }

            public void SetD12Null() { this["D12"] = Convert.DBNull; }

            public int D13 {
                get { return (int)this["D13"]; }
                set { this["D13"] = value; }
            }

            public bool IsD13Null() { return IsNull("D13"); }

            public void SetD13Null() { this["D13"] = Convert.DBNull; }

            public int D14 {
                get { return (int)this["D14"]; }
                set { this["D14"] = value; }
            }

            public bool IsD14Null() { return IsNull("D14"); }

            public void SetD14Null() { this["D14"] = Convert.DBNull; }

            public int D15 {
                get { return (int)this["D15"]; }
                set { this["D15"] = value; }
            }

            public bool IsD15Null() { return IsNull("D15"); }

            public void SetD15Null() { this["D15"] = Convert.DBNull; }

            public int D16 {
                get { return (int)this["D16"]; }
                set { this["D16"] = value; }
            }

            public bool IsD16Null() { return IsNull("D16"); }

            public void SetD16Null() { this["D16"] = Convert.DBNull; }

            public int D17 {
                get { return (int)this["D17"]; }
                set { this["D17"] = value; }
            }

            public bool IsD17Null() { return IsNull("D17"); }

            public void SetD17Null() { this["D17"] = Convert.DBNull; }

            /// <summary>
            /// The same rules apply to D18 as to every other day column. A setter stores the value
            /// directly, so a negative or very large count is stored as given.
            /// </summary>
            public int D18 {
                get { return (int)this["D18"]; }
                set { this["D18"] = value; }
            }

            public bool IsD18Null() { return IsNull("D18"); }

            public void SetD18Null() { this["D18"] = Convert.DBNull; }

            public int D19 {
                get { return (int)this["D19"]; }
                set { this["D19"] = value; }
            }

            public bool IsD19Null() { return IsNull("D19"); }

            public void SetD19Null() { this["D19"] = Convert.DBNull; }

            public int D20 {
                get { return (int)this["D20"]; }
                set { this["D20"] = value; }
            }

            public bool IsD20Null() { return IsNull("D20"); }

            public void SetD20Null() { this["D20"] = Convert.DBNull; }

            public int D21 {
                get { return (int)this["D21"]; }
                set { this["D21"] = value; }
            }

            public bool IsD21Null() { return IsNull("D21"); }

            public void SetD21Null() { this["D21"] = Convert.DBNull; }

            public int D22 {
                get { return (int)this["D22"]; }
                set { this["D22"] = value; }
            }

            public bool IsD22Null() { return IsNull("D22"); }

            public void SetD22Null() { this["D22"] = Convert.DBNull; }

            public int D23 {
                get { return (int)this["D23"]; }
                set { this["D23"] = value; }
            }

            public bool IsD23Null() { return IsNull("D23"); }

            public void SetD23Null() { this["D23"] = Convert.DBNull; }

            public int D24 {
                get { return (int)this["D24"]; }
                set { this["D24"] = value; }
            }

            public bool IsD24Null() { return IsNull("D24"); }

            public void SetD24Null() { this["D24"] = Convert.DBNull; }

            public int D25 {
                get { return (int)this["D25"]; }
                set { this["D25"] = value; }
            }

            public bool IsD25Null() { return IsNull("D25"); }

            public void SetD25Null() { this["D25"] = Convert.DBNull; }

            public int D26 {
                get { return (int)this["D26"]; }
                set { this["D26"] = value; }
            }

            public bool IsD26Null() { return IsNull("D26"); }

            public void SetD26Null() { this["D26"] = Convert.DBNull; }

            public int D27 {
                get { return (int)this["D27"]; }
                set { this["D27"] = value; }
            }

            public bool IsD27Null() { return IsNull("D27"); }

            public void SetD27Null() { this["D27"] = Convert.DBNull; }

            public int D28 {
                get { return (int)this["D28"]; }
                set { this["D28"] = value; }
            }

            public bool IsD28Null() { return IsNull("D28"); }

            public void SetD28Null() { this["D28"] = Convert.DBNull; }

            public int D29 {
                get { return (int)this["D29"]; }
                set { this["D29"] = value; }
            }

            public bool IsD29Null() { return IsNull("D29"); }

            public void SetD29Null() { this["D29"] = Convert.DBNull; }

            public int D30 {
                get { return (int)this["D30"]; }
                set { this["D30"] = value; }
            }

            public bool IsD30Null() { return IsNull("D30"); }

            public void SetD30Null() { this["D30"] = Convert.DBNull; }

            /// <summary>
            /// D31 is the last day column, at ordinal 34, just before MONNAME.
            /// </summary>
            public int D31 {
                get { return (int)this["D31"]; }
                set { this["D31"] = value; }
            }

            public bool IsD31Null() { return IsNull("D31"); }

            public void SetD31Null() { this["D31"] = Convert.DBNull; }

            public string MONNAME {
                // This cast throws on a null cell like the other string getter, so test
                // IsMONNAMENull first when the month name may be missing.
                get { return (string)this["MONNAME"]; }
                set { this["MONNAME"] = value; }
            }

            public bool IsMONNAMENull() { return IsNull("MONNAME"); }

            /// <summary>
            /// This clears only MONNAME; the MONTH number in the same row stays as it was.
            /// </summary>
            public void SetMONNAMENull() { this["MONNAME"] = Convert.DBNull; }
        }
    }
}
