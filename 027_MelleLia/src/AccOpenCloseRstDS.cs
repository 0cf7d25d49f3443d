/*
 * Holds the register's data as one typed DataSet of five tables, which can be filled on one side
 * of a remoting call and read on the other. InitClass creates and adds the tables, and both
 * constructors run it, so the typed properties and Tables hold the same instances. Each table
 * class fixes its columns in its constructor and makes every new row its own row class through
 * NewRowFromBuilder, which lets the indexers cast safely. The row properties read and write by
 * column name and throw on DBNull, so callers test the matching Is…Null method first.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace MelleLia {
    /// <summary>
    /// The register of the account opening and closing documents: the month's documents of a type (Rst), the count of a month's documents by status for each notice type (DPI20101, DPI20201, DPI20301), and the table of a bank's response (DPI20401).
    /// </summary>
    [Serializable]
    public class AccOpenCloseRstDS : DataSet {
        /// <summary>
        /// Kept beside Tables so that the typed properties return the very tables InitClass added.
        /// They are assigned only there.
        /// </summary>
        private RstDataTable _Rst;
        private Rst101CntDataTable _Rst101Cnt;
        private Rst201CntDataTable _Rst201Cnt;
        private Rst301CntDataTable _Rst301Cnt;
        private DPI20401_TABDataTable _DPI20401_TAB;

        public AccOpenCloseRstDS() {
            // This name is the root element when the set is written as XML, and it is the name the
            // set keeps when it is serialized.
            DataSetName = "AccOpenCloseRstDS";
            InitClass();
        }

        /// <summary>Read back from a remoting call: the typed tables first, then the rows sent.</summary>
        protected AccOpenCloseRstDS(SerializationInfo info, StreamingContext context) : base(info, context, false) {
            // Order matters here. Passing false to the base leaves the schema and the data to this
            // constructor, so the typed tables must exist before GetSerializationData puts the
            // rows into them.
            InitClass();
            GetSerializationData(info, context);
        }

        /// <summary>
        /// Adds the tables in a fixed order: Tables[0] is Rst, then Rst101Cnt, Rst201Cnt and
        /// Rst301Cnt, with DPI20401_TAB at index 4. No keys, relations or constraints are set, so
        /// duplicate rows are accepted and Rows.Find cannot be used.
        /// </summary>
        private void InitClass() {
            _Rst = new RstDataTable();
            Tables.Add(_Rst);
            _Rst101Cnt = new Rst101CntDataTable();
            Tables.Add(_Rst101Cnt);
            _Rst201Cnt = new Rst201CntDataTable();
            Tables.Add(_Rst201Cnt);
            _Rst301Cnt = new Rst301CntDataTable();
            Tables.Add(_Rst301Cnt);
            _DPI20401_TAB = new DPI20401_TABDataTable();
            Tables.Add(_DPI20401_TAB);
        }

        /// <summary>
        /// Each property returns the field set in InitClass, so it is never null once the object is
        /// built.
        /// </summary>
        public RstDataTable Rst { get { return _Rst; } }

        public Rst101CntDataTable Rst101Cnt { get { return _Rst101Cnt; } }

        public Rst201CntDataTable Rst201Cnt { get { return _Rst201Cnt; } }

        public Rst301CntDataTable Rst301Cnt { get { return _Rst301Cnt; } }

        public DPI20401_TABDataTable DPI20401_TAB { get { return _DPI20401_TAB; } }

        /// <summary>The same tables, without rows.</summary>
        public override DataSet Clone() {
            // Builds the schema from InitClass, not from this instance. Tables or columns added at
            // run time, and a changed DataSetName, are not carried into the clone.
            return new AccOpenCloseRstDS();
        }

        /// <summary>The table Rst.</summary>
        [Serializable]
        public class RstDataTable : TypedTableBase<RstRow> {
            /// <summary>
            /// Every column keeps the default AllowDBNull of true and has no default value, so a
            /// new row holds DBNull in each column until it is set.
            /// </summary>
            public RstDataTable() {
                TableName = "Rst";
                // The getters in RstRow unbox to the exact column type. CODE and FORM are long;
                // PERTYPE, SENDSTT, STATUS, EMAILABLE and INTRASH are int; PERDATE and CRTDATE are
                // DateTime. Changing a column's type here without changing its property makes
                // every read throw.
                Columns.Add("CODE", typeof(long));
                Columns.Add("FORM", typeof(long));
                Columns.Add("CHARCODE", typeof(string));
                Columns.Add("NAME", typeof(string));
                Columns.Add("PERTYPE", typeof(int));
                Columns.Add("PERDATE", typeof(DateTime));
                Columns.Add("CRTDATE", typeof(DateTime));
                Columns.Add("SENDSTT", typeof(int));
                Columns.Add("SENDSTTNAME", typeof(string));
                Columns.Add("STATUS", typeof(int));
                Columns.Add("C_DOC_FNAME", typeof(string));
                Columns.Add("EMAILABLE", typeof(int));
                Columns.Add("INTRASH", typeof(int));
            }

            /// <summary>
            /// Used when the table is serialized on its own. Its columns and rows come from the
            /// stream, not from the public constructor.
            /// </summary>
            protected RstDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table an RstRow. An
            /// index outside 0 to Count minus 1 throws from Rows.
            /// </summary>
            public RstRow this[int index] { get { return (RstRow)Rows[index]; } }

            /// <summary>
            /// Equal to Rows.Count, so rows marked deleted are still counted until AcceptChanges
            /// removes them.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The new row follows this table's schema but is not yet in Rows; it stays detached
            /// until AddRstRow is called.
            /// </summary>
            public RstRow NewRstRow() { return (RstRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws if the row is already in a table's rows or was made by another
            /// table.
            /// </summary>
            public void AddRstRow(RstRow row) { Rows.Add(row); }

            /// <summary>
            /// DataTable's Clone and Copy call this, so their result is again an RstDataTable with
            /// the typed indexer and methods.
            /// </summary>
            protected override DataTable CreateInstance() { return new RstDataTable(); }

            /// <summary>
            /// Rows are made only here, which is why each cast to RstRow in this class holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RstRow(builder); }

            protected override Type GetRowType() { return typeof(RstRow); }
        }

        public class RstRow : DataRow {
            /// <summary>
            /// Internal, so outside code gets rows only through NewRstRow or the table's indexer.
            /// </summary>
            internal RstRow(DataRowBuilder rb) : base(rb) {
            }

            public long CODE {
                // Throws InvalidCastException when the column holds DBNull, so call IsCODENull
                // first. Every typed getter in these row classes behaves the same way.
                get { return (long)this["CODE"]; }
                // The value is assigned through the column, which converts it to the column's type
                // or throws if it cannot.
                set { this["CODE"] = value; }
            }

            public bool IsCODENull() { return IsNull("CODE"); }

            /// <summary>
            /// After this call, IsCODENull returns true and the CODE getter throws.
            /// </summary>
            public void SetCODENull() { this["CODE"] = Convert.DBNull; }

            public long FORM {
                get { return (long)this["FORM"]; }
                set { this["FORM"] = value; }
            }

            public bool IsFORMNull() { return IsNull("FORM"); }

            public void SetFORMNull() { this["FORM"] = Convert.DBNull; }

            public string CHARCODE {
                // A string column is no exception: a DBNull value makes the cast throw rather than
                // return null.
                get { return (string)this["CHARCODE"]; }
                set { this["CHARCODE"] = value; }
            }

            public bool IsCHARCODENull() { return IsNull("CHARCODE"); }

            public void SetCHARCODENull() { this["CHARCODE"] = Convert.DBNull; }

            public string NAME {
                get { return (string)this["NAME"]; }
                set { this["NAME"] = value; }
            }

            public bool IsNAMENull() { return IsNull("NAME"); }

            public void SetNAMENull() { this["NAME"] = Convert.DBNull; }

            public int PERTYPE {
                get { return (int)this["PERTYPE"]; }
                set { this["PERTYPE"] = value; }
            }

            public bool IsPERTYPENull() { return IsNull("PERTYPE"); }

            public void SetPERTYPENull() { this["PERTYPE"] = Convert.DBNull; }

            /// <summary>
            /// DateTime has no null of its own, so IsPERDATENull is the only way to tell that a
            /// date is missing.
            /// </summary>
            public DateTime PERDATE {
                get { return (DateTime)this["PERDATE"]; }
                set { this["PERDATE"] = value; }
            }

            public bool IsPERDATENull() { return IsNull("PERDATE"); }

            public void SetPERDATENull() { this["PERDATE"] = Convert.DBNull; }

            public DateTime CRTDATE {
                get { return (DateTime)this["CRTDATE"]; }
                set { this["CRTDATE"] = value; }
            }

            public bool IsCRTDATENull() { return IsNull("CRTDATE"); }

            public void SetCRTDATENull() { this["CRTDATE"] = Convert.DBNull; }

            public int SENDSTT {
                get { return (int)this["SENDSTT"]; }
                set { this["SENDSTT"] = value; }
            }

            public bool IsSENDSTTNull() { return IsNull("SENDSTT"); }

            public void SetSENDSTTNull() { this["SENDSTT"] = Convert.DBNull; }

            public string SENDSTTNAME {
                get { return (string)this["SENDSTTNAME"]; }
                set { this["SENDSTTNAME"] = value; }
            }

            public bool IsSENDSTTNAMENull() { return IsNull("SENDSTTNAME"); }

            public void SetSENDSTTNAMENull() { this["SENDSTTNAME"] = Convert.DBNull; }

            public int STATUS {
                get { return (int)this["STATUS"]; }
                set { this["STATUS"] = value; }
            }

            public bool IsSTATUSNull() { return IsNull("STATUS"); }

            public void SetSTATUSNull() { this["STATUS"] = Convert.DBNull; }

            public string C_DOC_FNAME {
                get { return (string)this["C_DOC_FNAME"]; }
                set { this["C_DOC_FNAME"] = value; }
            }

            public bool IsC_DOC_FNAMENull() { return IsNull("C_DOC_FNAME"); }

            public void SetC_DOC_FNAMENull() { this["C_DOC_FNAME"] = Convert.DBNull; }

            public int EMAILABLE {
                get { return (int)this["EMAILABLE"]; }
                set { this["EMAILABLE"] = value; }
            }

            public bool IsEMAILABLENull() { return IsNull("EMAILABLE"); }

            public void SetEMAILABLENull() { this["EMAILABLE"] = Convert.DBNull; }

            /// <summary>
            /// Each property finds its column by name, so renaming a column in RstDataTable breaks
            /// the matching property only at run time, not at compile time.
            /// </summary>
            public int INTRASH {
                get { return (int)this["INTRASH"]; }
                set { this["INTRASH"] = value; }
            }

            public bool IsINTRASHNull() { return IsNull("INTRASH"); }

            public void SetINTRASHNull() { this["INTRASH"] = Convert.DBNull; }
        }


        /// <summary>The table Rst101Cnt.</summary>
        [Serializable]
        public class Rst101CntDataTable : TypedTableBase<Rst101CntRow> {
            /// <summary>
            /// Rst101Cnt, Rst201Cnt and Rst301Cnt share the same three columns, STT (int), STTNM
            /// (string) and CNT (int). They are separate types, so a row made by one cannot be
            /// added to another.
            /// </summary>
            public Rst101CntDataTable() {
                TableName = "Rst101Cnt";
                Columns.Add("STT", typeof(int));
                Columns.Add("STTNM", typeof(string));
                Columns.Add("CNT", typeof(int));
            }

            protected Rst101CntDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            public Rst101CntRow this[int index] { get { return (Rst101CntRow)Rows[index]; } }

            public int Count { get { return Rows.Count; } }

            public Rst101CntRow NewRst101CntRow() { return (Rst101CntRow)NewRow(); }

            public void AddRst101CntRow(Rst101CntRow row) { Rows.Add(row); }

            /// <summary>
            /// As in RstDataTable, this keeps Clone and Copy typed.
            /// </summary>
            protected override DataTable CreateInstance() { return new Rst101CntDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Rst101CntRow(builder); }

            protected override Type GetRowType() { return typeof(Rst101CntRow); }
        }

        public class Rst101CntRow : DataRow {
            internal Rst101CntRow(DataRowBuilder rb) : base(rb) {
            }

            public int STT {
                // Unboxes to int and throws on DBNull, like every getter of these rows.
                get { return (int)this["STT"]; }
                set { this["STT"] = value; }
            }

            public bool IsSTTNull() { return IsNull("STT"); }

            public void SetSTTNull() { this["STT"] = Convert.DBNull; }

            public string STTNM {
                get { return (string)this["STTNM"]; }
                set { this["STTNM"] = value; }
            }

            public bool IsSTTNMNull() { return IsNull("STTNM"); }

            public void SetSTTNMNull() { this["STTNM"] = Convert.DBNull; }

            public int CNT {
                // A row with DBNull in CNT makes this getter throw, so a sum over the table should
                // check IsCNTNull for each row.
                get { return (int)this["CNT"]; }
                set { this["CNT"] = value; }
            }

            public bool IsCNTNull() { return IsNull("CNT"); }

            public void SetCNTNull() { this["CNT"] = Convert.DBNull; }
        }

        /// <summary>The table Rst201Cnt.</summary>
        [Serializable]
        public class Rst201CntDataTable : TypedTableBase<Rst201CntRow> {
            /// <summary>
            /// The same layout as Rst101Cnt. Only TableName differs, and serialization and
            /// Tables["Rst201Cnt"] go by that name.
            /// </summary>
            public Rst201CntDataTable() {
                TableName = "Rst201Cnt";
                Columns.Add("STT", typeof(int));
                Columns.Add("STTNM", typeof(string));
                Columns.Add("CNT", typeof(int));
            }

            protected Rst201CntDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            public Rst201CntRow this[int index] { get { return (Rst201CntRow)Rows[index]; } }

            public int Count { get { return Rows.Count; } }

            public Rst201CntRow NewRst201CntRow() { return (Rst201CntRow)NewRow(); }

            /// <summary>
            /// Takes only rows made by this table's NewRst201CntRow.
            /// </summary>
            public void AddRst201CntRow(Rst201CntRow row) { Rows.Add(row); }

            protected override DataTable CreateInstance() { return new Rst201CntDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Rst201CntRow(builder); }

            protected override Type GetRowType() { return typeof(Rst201CntRow); }
        }

        public class Rst201CntRow : DataRow {
            internal Rst201CntRow(DataRowBuilder rb) : base(rb) {
            }

            public int STT {
                get { return (int)this["STT"]; }
                set { this["STT"] = value; }
            }

            public bool IsSTTNull() { return IsNull("STT"); }

            public void SetSTTNull() { this["STT"] = Convert.DBNull; }

            public string STTNM {
                get { return (string)this["STTNM"]; }
                set { this["STTNM"] = value; }
            }

            public bool IsSTTNMNull() { return IsNull("STTNM"); }

            public void SetSTTNMNull() { this["STTNM"] = Convert.DBNull; }

            public int CNT {
                get { return (int)this["CNT"]; }
                set { this["CNT"] = value; }
            }

            public bool IsCNTNull() { return IsNull("CNT"); }

            public void SetCNTNull() { this["CNT"] = Convert.DBNull; }
        }

        /// <summary>The table Rst301Cnt.</summary>
        [Serializable]
        public class Rst301CntDataTable : TypedTableBase<Rst301CntRow> {
            /// <summary>
            /// The same layout again, under the name Rst301Cnt.
            /// </summary>
            public Rst301CntDataTable() {
                TableName = "Rst301Cnt";
                Columns.Add("STT", typeof(int));
                Columns.Add("STTNM", typeof(string));
                Columns.Add("CNT", typeof(int));
            }

            protected Rst301CntDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            public Rst301CntRow this[int index] { get { return (Rst301CntRow)Rows[index]; } }

            public int Count { get { return Rows.Count; } }

            public Rst301CntRow NewRst301CntRow() { return (Rst301CntRow)NewRow(); }

            public void AddRst301CntRow(Rst301CntRow row) { Rows.Add(row); }

            protected override DataTable CreateInstance() { return new Rst301CntDataTable(); }

            /// <summary>
            /// Makes every row an Rst301CntRow, so the indexer's cast holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Rst301CntRow(builder); }

            protected override Type GetRowType() { return typeof(Rst301CntRow); }
        }

        public class Rst301CntRow : DataRow {
            internal Rst301CntRow(DataRowBuilder rb) : base(rb) {
            }

            public int STT {
                get { return (int)this["STT"]; }
                set { this["STT"] = value; }
            }

            public bool IsSTTNull() { return IsNull("STT"); }

            public void SetSTTNull() { this["STT"] = Convert.DBNull; }

            public string STTNM {
                get { return (string)this["STTNM"]; }
                set { this["STTNM"] = value; }
            }

            public bool IsSTTNMNull() { return IsNull("STTNM"); }

            public void SetSTTNMNull() { this["STTNM"] = Convert.DBNull; }

            public int CNT {
                get { return (int)this["CNT"]; }
                set { this["CNT"] = value; }
            }

            public bool IsCNTNull() { return IsNull("CNT"); }

            public void SetCNTNull() { this["CNT"] = Convert.DBNull; }
        }

        /// <summary>The table DPI20401_TAB.</summary>
        [Serializable]
        public class DPI20401_TABDataTable : TypedTableBase<DPI20401_TABRow> {
            /// <summary>
            /// Adds the seventeen string columns TAB1_A1 to TAB1_A17 in order, so a column's
            /// ordinal is its number minus one; for example, TAB1_A10 is at ordinal 9.
            /// </summary>
            public DPI20401_TABDataTable() {
                TableName = "DPI20401_TAB";
                Columns.Add("TAB1_A1", typeof(string));
                Columns.Add("TAB1_A2", typeof(string));
                Columns.Add("TAB1_A3", typeof(string));
                Columns.Add("TAB1_A4", typeof(string));
                Columns.Add("TAB1_A5", typeof(string));
                Columns.Add("TAB1_A6", typeof(string));
                Columns.Add("TAB1_A7", typeof(string));
                Columns.Add("TAB1_A8", typeof(string));
                Columns.Add("TAB1_A9", typeof(string));
                Columns.Add("TAB1_A10", typeof(string));
                Columns.Add("TAB1_A11", typeof(string));
                Columns.Add("TAB1_A12", typeof(string));
                Columns.Add("TAB1_A13", typeof(string));
                Columns.Add("TAB1_A14", typeof(string));
                Columns.Add("TAB1_A15", typeof(string));
                Columns.Add("TAB1_A16", typeof(string));
                Columns.Add("TAB1_A17", typeof(string));
            }

            protected DPI20401_TABDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below makes only DPI20401_TABRow rows.
            /// </summary>
            public DPI20401_TABRow this[int index] { get { return (DPI20401_TABRow)Rows[index]; } }

            public int Count { get { return Rows.Count; } }

            public DPI20401_TABRow NewDPI20401_TABRow() { return (DPI20401_TABRow)NewRow(); }

            public void AddDPI20401_TABRow(DPI20401_TABRow row) { Rows.Add(row); }

            protected override DataTable CreateInstance() { return new DPI20401_TABDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DPI20401_TABRow(builder); }

            protected override Type GetRowType() { return typeof(DPI20401_TABRow); }
        }

        public class DPI20401_TABRow : DataRow {
            internal DPI20401_TABRow(DataRowBuilder rb) : base(rb) {
            }

            public string TAB1_A1 {
                // These getters cast the stored value to string, so DBNull throws
                // InvalidCastException instead of giving null or an empty string.
                get { return (string)this["TAB1_A1"]; }
                set { this["TAB1_A1"] = value; }
            }

            public bool IsTAB1_A1Null() { return IsNull("TAB1_A1"); }

            /// <summary>
            /// Marks the cell as missing. Assigning null through the property is also accepted,
            /// because the column treats null as DBNull.
            /// </summary>
            public void SetTAB1_A1Null() { this["TAB1_A1"] = Convert.DBNull; }

            public string TAB1_A2 {
                get { return (string)this["TAB1_A2"]; }
                set { this["TAB1_A2"] = value; }
            }

            public bool IsTAB1_A2Null() { return IsNull("TAB1_A2"); }

            public void SetTAB1_A2Null() { this["TAB1_A2"] = Convert.DBNull; }

            public string TAB1_A3 {
                get { return (string)this["TAB1_A3"]; }
                set { this["TAB1_A3"] = value; }
            }

            public bool IsTAB1_A3Null() { return IsNull("TAB1_A3"); }

            public void SetTAB1_A3Null() { this["TAB1_A3"] = Convert.DBNull; }

            public string TAB1_A4 {
                get { return (string)this["TAB1_A4"]; }
                set { this["TAB1_A4"] = value; }
            }

            public bool IsTAB1_A4Null() { return IsNull("TAB1_A4"); }

            public void SetTAB1_A4Null() { this["TAB1_A4"] = Convert.DBNull; }

            public string TAB1_A5 {
                get { return (string)this["TAB1_A5"]; }
                set { this["TAB1_A5"] = value; }
            }

            public bool IsTAB1_A5Null() { return IsNull("TAB1_A5"); }

            public void SetTAB1_A5Null() { this["TAB1_A5"] = Convert.DBNull; }

            public string TAB1_A6 {
                get { return (string)this["TAB1_A6"]; }
                set { this["TAB1_A6"] = value; }
            }

            public bool IsTAB1_A6Null() { return IsNull("TAB1_A6"); }

            public void SetTAB1_A6Null() { this["TAB1_A6"] = Convert.DBNull; }

            public string TAB1_A7 {
                get { return (string)this["TAB1_A7"]; }
                set { this["TAB1_A7"] = value; }
            }

            public bool IsTAB1_A7Null() { return IsNull("TAB1_A7"); }

            public void SetTAB1_A7Null() { this["TAB1_A7"] = Convert.DBNull; }

            public string TAB1_A8 {
                get { return (string)this["TAB1_A8"]; }
                set { this["TAB1_A8"] = value; }
            }

            public bool IsTAB1_A8Null() { return IsNull("TAB1_A8"); }

            public void SetTAB1_A8Null() { this["TAB1_A8"] = Convert.DBNull; }

            /// <summary>
            /// This property and the ones that follow repeat the same three members for each column
            /// up to TAB1_A17.
            /// </summary>
            public string TAB1_A9 {
                get { return (string)this["TAB1_A9"]; }
                set { this["TAB1_A9"] = value; }
            }

            public bool IsTAB1_A9Null() { return IsNull("TAB1_A9"); }

            public void SetTAB1_A9Null() { this["TAB1_A9"] = Convert.DBNull; }

            public string TAB1_A10 {
                get { return (string)this["TAB1_A10"]; }
                set { this["TAB1_A10"] = value; }
            }

            public bool IsTAB1_A10Null() { return IsNull("TAB1_A10"); }

            public void SetTAB1_A10Null() { this["TAB1_A10"] = Convert.DBNull; }

            public string TAB1_A11 {
                get { return (string)this["TAB1_A11"]; }
                set { this["TAB1_A11"] = value; }
            }

            public bool IsTAB1_A11Null() { return IsNull("TAB1_A11"); }

            public void SetTAB1_A11Null() { this["TAB1_A11"] = Convert.DBNull; }

            public string TAB1_A12 {
                get { return (string)this["TAB1_A12"]; }
                set { this["TAB1_A12"] = value; }
            }

            public bool IsTAB1_A12Null() { return IsNull("TAB1_A12"); }

            public void SetTAB1_A12Null() { this["TAB1_A12"] = Convert.DBNull; }

            public string TAB1_A13 {
                get { return (string)this["TAB1_A13"]; }
                set { this["TAB1_A13"] = value; }
            }

            public bool IsTAB1_A13Null() { return IsNull("TAB1_A13"); }

            public void SetTAB1_A13Null() { this["TAB1_A13"] = Convert.DBNull; }

            public string TAB1_A14 {
                get { return (string)this["TAB1_A14"]; }
                set { this["TAB1_A14"] = value; }
            }

            public bool IsTAB1_A14Null() { return IsNull("TAB1_A14"); }

            public void SetTAB1_A14Null() { this["TAB1_A14"] = Convert.DBNull; }

            public string TAB1_A15 {
                get { return (string)this["TAB1_A15"]; }
                set { this["TAB1_A15"] = value; }
            }

            public bool IsTAB1_A15Null() { return IsNull("TAB1_A15"); }

            public void SetTAB1_A15Null() { this["TAB1_A15"] = Convert.DBNull; }

            public string TAB1_A16 {
                get { return (string)this["TAB1_A16"]; }
                set { this["TAB1_A16"] = value; }
            }

            public bool IsTAB1_A16Null() { return IsNull("TAB1_A16"); }

            public void SetTAB1_A16Null() { this["TAB1_A16"] = Convert.DBNull; }

            public string TAB1_A17 {
                // The last column; its getter throws on DBNull like the sixteen before it.
                get { return (string)this["TAB1_A17"]; }
                set { this["TAB1_A17"] = value; }
            }

            public bool IsTAB1_A17Null() { return IsNull("TAB1_A17"); }

            /// <summary>
            /// After this call, IsTAB1_A17Null returns true until a string is assigned again.
            /// </summary>
            public void SetTAB1_A17Null() { this["TAB1_A17"] = Convert.DBNull; }
        }
    }
}
