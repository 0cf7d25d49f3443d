namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Funds")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Funds : global::System.Data.DataSet {

        private CALCFUNDDataTable tableCALCFUND;

        private FUNDSDataTable tableFUNDS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Funds() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Funds(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CALCFUNDDataTable CALCFUND {
            get {
                return this.tableCALCFUND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FUNDSDataTable FUNDS {
            get {
                return this.tableFUNDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            Funds cln = ((Funds)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void AddTypedTables(global::System.Data.DataSet ds) {
            if ((ds.Tables["CALCFUND"] != null)) {
                base.Tables.Add(new CALCFUNDDataTable(ds.Tables["CALCFUND"]));
            }
            if ((ds.Tables["FUNDS"] != null)) {
                base.Tables.Add(new FUNDSDataTable(ds.Tables["FUNDS"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableCALCFUND = ((CALCFUNDDataTable)(base.Tables["CALCFUND"]));
            if ((initTable == true)) {
                if ((this.tableCALCFUND != null)) {
                    this.tableCALCFUND.InitVars();
                }
            }
            this.tableFUNDS = ((FUNDSDataTable)(base.Tables["FUNDS"]));
            if ((initTable == true)) {
                if ((this.tableFUNDS != null)) {
                    this.tableFUNDS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Funds";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Funds.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCALCFUND = new CALCFUNDDataTable();
            base.Tables.Add(this.tableCALCFUND);
            this.tableFUNDS = new FUNDSDataTable();
            base.Tables.Add(this.tableFUNDS);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            Funds ds = new Funds();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        public delegate void CALCFUNDRowChangeEventHandler(object sender, CALCFUNDRowChangeEvent e);

        public delegate void FUNDSRowChangeEventHandler(object sender, FUNDSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CALCFUNDDataTable : global::System.Data.TypedTableBase<CALCFUNDRow> {

            private global::System.Data.DataColumn columnCDFD;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDT_UP;

            private global::System.Data.DataColumn columnEXTSUM;

            private global::System.Data.DataColumn columnHAND;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnRPERCENT1;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM1;

            private global::System.Data.DataColumn columnRSUMCALC;

            private global::System.Data.DataColumn columnRSUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCFUNDDataTable() {
                this.TableName = "CALCFUND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCFUNDDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected CALCFUNDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDFDColumn {
                get {
                    return this.columnCDFD;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn DT_UPColumn {
                get {
                    return this.columnDT_UP;
                }
            }

            public global::System.Data.DataColumn EXTSUMColumn {
                get {
                    return this.columnEXTSUM;
                }
            }

            public global::System.Data.DataColumn HANDColumn {
                get {
                    return this.columnHAND;
                }
            }

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn RPERCENT1Column {
                get {
                    return this.columnRPERCENT1;
                }
            }

            public global::System.Data.DataColumn RPERCENTColumn {
                get {
                    return this.columnRPERCENT;
                }
            }

            public global::System.Data.DataColumn RSUM1Column {
                get {
                    return this.columnRSUM1;
                }
            }

            public global::System.Data.DataColumn RSUMCALCColumn {
                get {
                    return this.columnRSUMCALC;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCFUNDRow this[int index] {
                get {
                    return ((CALCFUNDRow)(this.Rows[index]));
                }
            }

            public event CALCFUNDRowChangeEventHandler CALCFUNDRowChanging;

            public event CALCFUNDRowChangeEventHandler CALCFUNDRowChanged;

            public event CALCFUNDRowChangeEventHandler CALCFUNDRowDeleting;

            public event CALCFUNDRowChangeEventHandler CALCFUNDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCFUNDRow(CALCFUNDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCFUNDRow AddCALCFUNDRow(int CDFD, string CHARCODE, long CODE, global::System.DateTime DT_RP, global::System.DateTime DT_UP, decimal EXTSUM, string HAND, int IDPERS, string NAME, string RPERCENT1, string RPERCENT, string RSUM1, int RSUMCALC, double RSUM) {
                CALCFUNDRow rowCALCFUNDRow = ((CALCFUNDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDFD,
                        CHARCODE,
                        CODE,
                        DT_RP,
                        DT_UP,
                        EXTSUM,
                        HAND,
                        IDPERS,
                        NAME,
                        RPERCENT1,
                        RPERCENT,
                        RSUM1,
                        RSUMCALC,
                        RSUM};
                rowCALCFUNDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCFUNDRow);
                return rowCALCFUNDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCFUNDDataTable cln = ((CALCFUNDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCFUNDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCDFD = base.Columns["CDFD"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDT_UP = base.Columns["DT_UP"];
                this.columnEXTSUM = base.Columns["EXTSUM"];
                this.columnHAND = base.Columns["HAND"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnNAME = base.Columns["NAME"];
                this.columnRPERCENT1 = base.Columns["RPERCENT1"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM1 = base.Columns["RSUM1"];
                this.columnRSUMCALC = base.Columns["RSUMCALC"];
                this.columnRSUM = base.Columns["RSUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDFD = new global::System.Data.DataColumn("CDFD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDFD);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDT_UP = new global::System.Data.DataColumn("DT_UP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UP);
                this.columnEXTSUM = new global::System.Data.DataColumn("EXTSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTSUM);
                this.columnHAND = new global::System.Data.DataColumn("HAND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHAND);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnRPERCENT1 = new global::System.Data.DataColumn("RPERCENT1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT1);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM1 = new global::System.Data.DataColumn("RSUM1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM1);
                this.columnRSUMCALC = new global::System.Data.DataColumn("RSUMCALC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMCALC);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCFUNDRow NewCALCFUNDRow() {
                return ((CALCFUNDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCFUNDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCFUNDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCFUNDRowChanged != null)) {
                    this.CALCFUNDRowChanged(this, new CALCFUNDRowChangeEvent(((CALCFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCFUNDRowChanging != null)) {
                    this.CALCFUNDRowChanging(this, new CALCFUNDRowChangeEvent(((CALCFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCFUNDRowDeleted != null)) {
                    this.CALCFUNDRowDeleted(this, new CALCFUNDRowChangeEvent(((CALCFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCFUNDRowDeleting != null)) {
                    this.CALCFUNDRowDeleting(this, new CALCFUNDRowChangeEvent(((CALCFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCFUNDRow(CALCFUNDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Funds ds = new Funds();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CALCFUNDDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FUNDSDataTable : global::System.Data.TypedTableBase<FUNDSRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCM_SYS;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnMETHOD;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnPARAM1;

            private global::System.Data.DataColumn columnPARAM2;

            private global::System.Data.DataColumn columnTYPEPOSTING;

            private global::System.Data.DataColumn columnUSECLASS8;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FUNDSDataTable() {
                this.TableName = "FUNDS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FUNDSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected FUNDSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CM_SYSColumn {
                get {
                    return this.columnCM_SYS;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DT_BEGColumn {
                get {
                    return this.columnDT_BEG;
                }
            }

            public global::System.Data.DataColumn DT_ENDColumn {
                get {
                    return this.columnDT_END;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn METHODColumn {
                get {
                    return this.columnMETHOD;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn PARAM1Column {
                get {
                    return this.columnPARAM1;
                }
            }

            public global::System.Data.DataColumn PARAM2Column {
                get {
                    return this.columnPARAM2;
                }
            }

            public global::System.Data.DataColumn TYPEPOSTINGColumn {
                get {
                    return this.columnTYPEPOSTING;
                }
            }

            public global::System.Data.DataColumn USECLASS8Column {
                get {
                    return this.columnUSECLASS8;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FUNDSRow this[int index] {
                get {
                    return ((FUNDSRow)(this.Rows[index]));
                }
            }

            public event FUNDSRowChangeEventHandler FUNDSRowChanging;

            public event FUNDSRowChangeEventHandler FUNDSRowChanged;

            public event FUNDSRowChangeEventHandler FUNDSRowDeleting;

            public event FUNDSRowChangeEventHandler FUNDSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFUNDSRow(FUNDSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FUNDSRow AddFUNDSRow(string CHARCODE, int CM_SYS, int CODE, global::System.DateTime DT_BEG, global::System.DateTime DT_END, short ISCHANGE, int METHOD, string NAME, short NUM, short PARAM1, short PARAM2, short TYPEPOSTING, short USECLASS8) {
                FUNDSRow rowFUNDSRow = ((FUNDSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CM_SYS,
                        CODE,
                        DT_BEG,
                        DT_END,
                        ISCHANGE,
                        METHOD,
                        NAME,
                        NUM,
                        PARAM1,
                        PARAM2,
                        TYPEPOSTING,
                        USECLASS8};
                rowFUNDSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFUNDSRow);
                return rowFUNDSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FUNDSDataTable cln = ((FUNDSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FUNDSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCM_SYS = base.Columns["CM_SYS"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnMETHOD = base.Columns["METHOD"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnPARAM1 = base.Columns["PARAM1"];
                this.columnPARAM2 = base.Columns["PARAM2"];
                this.columnTYPEPOSTING = base.Columns["TYPEPOSTING"];
                this.columnUSECLASS8 = base.Columns["USECLASS8"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCM_SYS = new global::System.Data.DataColumn("CM_SYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCM_SYS);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnMETHOD = new global::System.Data.DataColumn("METHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMETHOD);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnPARAM1 = new global::System.Data.DataColumn("PARAM1", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAM1);
                this.columnPARAM2 = new global::System.Data.DataColumn("PARAM2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAM2);
                this.columnTYPEPOSTING = new global::System.Data.DataColumn("TYPEPOSTING", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPEPOSTING);
                this.columnUSECLASS8 = new global::System.Data.DataColumn("USECLASS8", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSECLASS8);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FUNDSRow NewFUNDSRow() {
                return ((FUNDSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FUNDSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FUNDSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FUNDSRowChanged != null)) {
                    this.FUNDSRowChanged(this, new FUNDSRowChangeEvent(((FUNDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FUNDSRowChanging != null)) {
                    this.FUNDSRowChanging(this, new FUNDSRowChangeEvent(((FUNDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FUNDSRowDeleted != null)) {
                    this.FUNDSRowDeleted(this, new FUNDSRowChangeEvent(((FUNDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FUNDSRowDeleting != null)) {
                    this.FUNDSRowDeleting(this, new FUNDSRowChangeEvent(((FUNDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFUNDSRow(FUNDSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Funds ds = new Funds();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "FUNDSDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CALCFUNDRow : global::System.Data.DataRow {

            private CALCFUNDDataTable tableCALCFUND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCFUNDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCFUND = ((CALCFUNDDataTable)(this.Table));
            }

            public int CDFD {
                get {
                    try {
                        return ((int)(this[this.tableCALCFUND.CDFDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDFD\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.CDFDColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.CHARCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCALCFUND.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.CODEColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCFUND.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.DT_RPColumn] = value;
                }
            }

            public global::System.DateTime DT_UP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCFUND.DT_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UP\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.DT_UPColumn] = value;
                }
            }

            public decimal EXTSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCFUND.EXTSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXTSUM\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.EXTSUMColumn] = value;
                }
            }

            public string HAND {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.HANDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HAND\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.HANDColumn] = value;
                }
            }

            public int IDPERS {
                get {
                    try {
                        return ((int)(this[this.tableCALCFUND.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.IDPERSColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.NAMEColumn] = value;
                }
            }

            public string RPERCENT1 {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.RPERCENT1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT1\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.RPERCENT1Column] = value;
                }
            }

            public string RPERCENT {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.RPERCENTColumn] = value;
                }
            }

            public string RSUM1 {
                get {
                    try {
                        return ((string)(this[this.tableCALCFUND.RSUM1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM1\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.RSUM1Column] = value;
                }
            }

            public int RSUMCALC {
                get {
                    try {
                        return ((int)(this[this.tableCALCFUND.RSUMCALCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMCALC\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.RSUMCALCColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableCALCFUND.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCFUND.RSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDFDNull() {
                return this.IsNull(this.tableCALCFUND.CDFDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDFDNull() {
                this[this.tableCALCFUND.CDFDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableCALCFUND.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableCALCFUND.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCALCFUND.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCALCFUND.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableCALCFUND.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableCALCFUND.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_UPNull() {
                return this.IsNull(this.tableCALCFUND.DT_UPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_UPNull() {
                this[this.tableCALCFUND.DT_UPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXTSUMNull() {
                return this.IsNull(this.tableCALCFUND.EXTSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXTSUMNull() {
                this[this.tableCALCFUND.EXTSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDNull() {
                return this.IsNull(this.tableCALCFUND.HANDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDNull() {
                this[this.tableCALCFUND.HANDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableCALCFUND.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableCALCFUND.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCALCFUND.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCALCFUND.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENT1Null() {
                return this.IsNull(this.tableCALCFUND.RPERCENT1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENT1Null() {
                this[this.tableCALCFUND.RPERCENT1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableCALCFUND.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableCALCFUND.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUM1Null() {
                return this.IsNull(this.tableCALCFUND.RSUM1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUM1Null() {
                this[this.tableCALCFUND.RSUM1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMCALCNull() {
                return this.IsNull(this.tableCALCFUND.RSUMCALCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMCALCNull() {
                this[this.tableCALCFUND.RSUMCALCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCFUND.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCFUND.RSUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FUNDSRow : global::System.Data.DataRow {

            private FUNDSDataTable tableFUNDS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FUNDSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFUNDS = ((FUNDSDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFUNDS.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.CHARCODEColumn] = value;
                }
            }

            public int CM_SYS {
                get {
                    try {
                        return ((int)(this[this.tableFUNDS.CM_SYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CM_SYS\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.CM_SYSColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableFUNDS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.CODEColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFUNDS.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFUNDS.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.DT_ENDColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.ISCHANGEColumn] = value;
                }
            }

            public int METHOD {
                get {
                    try {
                        return ((int)(this[this.tableFUNDS.METHODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'METHOD\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.METHODColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFUNDS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.NAMEColumn] = value;
                }
            }

            public short NUM {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.NUMColumn] = value;
                }
            }

            public short PARAM1 {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.PARAM1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARAM1\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.PARAM1Column] = value;
                }
            }

            public short PARAM2 {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.PARAM2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARAM2\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.PARAM2Column] = value;
                }
            }

            public short TYPEPOSTING {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.TYPEPOSTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPEPOSTING\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.TYPEPOSTINGColumn] = value;
                }
            }

            public short USECLASS8 {
                get {
                    try {
                        return ((short)(this[this.tableFUNDS.USECLASS8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USECLASS8\' в таблице \'FUNDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUNDS.USECLASS8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFUNDS.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFUNDS.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCM_SYSNull() {
                return this.IsNull(this.tableFUNDS.CM_SYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCM_SYSNull() {
                this[this.tableFUNDS.CM_SYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFUNDS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFUNDS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableFUNDS.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableFUNDS.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableFUNDS.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableFUNDS.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableFUNDS.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableFUNDS.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMETHODNull() {
                return this.IsNull(this.tableFUNDS.METHODColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMETHODNull() {
                this[this.tableFUNDS.METHODColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFUNDS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFUNDS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableFUNDS.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableFUNDS.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARAM1Null() {
                return this.IsNull(this.tableFUNDS.PARAM1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARAM1Null() {
                this[this.tableFUNDS.PARAM1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARAM2Null() {
                return this.IsNull(this.tableFUNDS.PARAM2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARAM2Null() {
                this[this.tableFUNDS.PARAM2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPEPOSTINGNull() {
                return this.IsNull(this.tableFUNDS.TYPEPOSTINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPEPOSTINGNull() {
                this[this.tableFUNDS.TYPEPOSTINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSECLASS8Null() {
                return this.IsNull(this.tableFUNDS.USECLASS8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSECLASS8Null() {
                this[this.tableFUNDS.USECLASS8Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CALCFUNDRowChangeEvent : global::System.EventArgs {

            private CALCFUNDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCFUNDRowChangeEvent(CALCFUNDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCFUNDRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FUNDSRowChangeEvent : global::System.EventArgs {

            private FUNDSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FUNDSRowChangeEvent(FUNDSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FUNDSRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
