namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DFDocsDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DFDocsDS : global::System.Data.DataSet {

        private CMPLRSTDataTable tableCMPLRST;

        private GALSARIXDataTable tableGALSARIX;

        private MONOPERSDataTable tableMONOPERS;

        private PTNOPERSDataTable tablePTNOPERS;

        private REPCOUNTSDataTable tableREPCOUNTS;

        private RSTCOUNTDataTable tableRSTCOUNT;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DFDocsDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected DFDocsDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CMPLRSTDataTable CMPLRST {
            get {
                return this.tableCMPLRST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GALSARIXDataTable GALSARIX {
            get {
                return this.tableGALSARIX;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MONOPERSDataTable MONOPERS {
            get {
                return this.tableMONOPERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PTNOPERSDataTable PTNOPERS {
            get {
                return this.tablePTNOPERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REPCOUNTSDataTable REPCOUNTS {
            get {
                return this.tableREPCOUNTS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RSTCOUNTDataTable RSTCOUNT {
            get {
                return this.tableRSTCOUNT;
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
            DFDocsDS cln = ((DFDocsDS)(base.Clone()));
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
            if ((ds.Tables["CMPLRST"] != null)) {
                base.Tables.Add(new CMPLRSTDataTable(ds.Tables["CMPLRST"]));
            }
            if ((ds.Tables["GALSARIX"] != null)) {
                base.Tables.Add(new GALSARIXDataTable(ds.Tables["GALSARIX"]));
            }
            if ((ds.Tables["MONOPERS"] != null)) {
                base.Tables.Add(new MONOPERSDataTable(ds.Tables["MONOPERS"]));
            }
            if ((ds.Tables["PTNOPERS"] != null)) {
                base.Tables.Add(new PTNOPERSDataTable(ds.Tables["PTNOPERS"]));
            }
            if ((ds.Tables["REPCOUNTS"] != null)) {
                base.Tables.Add(new REPCOUNTSDataTable(ds.Tables["REPCOUNTS"]));
            }
            if ((ds.Tables["RSTCOUNT"] != null)) {
                base.Tables.Add(new RSTCOUNTDataTable(ds.Tables["RSTCOUNT"]));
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
            this.tableCMPLRST = ((CMPLRSTDataTable)(base.Tables["CMPLRST"]));
            if ((initTable == true)) {
                if ((this.tableCMPLRST != null)) {
                    this.tableCMPLRST.InitVars();
                }
            }
            this.tableGALSARIX = ((GALSARIXDataTable)(base.Tables["GALSARIX"]));
            if ((initTable == true)) {
                if ((this.tableGALSARIX != null)) {
                    this.tableGALSARIX.InitVars();
                }
            }
            this.tableMONOPERS = ((MONOPERSDataTable)(base.Tables["MONOPERS"]));
            if ((initTable == true)) {
                if ((this.tableMONOPERS != null)) {
                    this.tableMONOPERS.InitVars();
                }
            }
            this.tablePTNOPERS = ((PTNOPERSDataTable)(base.Tables["PTNOPERS"]));
            if ((initTable == true)) {
                if ((this.tablePTNOPERS != null)) {
                    this.tablePTNOPERS.InitVars();
                }
            }
            this.tableREPCOUNTS = ((REPCOUNTSDataTable)(base.Tables["REPCOUNTS"]));
            if ((initTable == true)) {
                if ((this.tableREPCOUNTS != null)) {
                    this.tableREPCOUNTS.InitVars();
                }
            }
            this.tableRSTCOUNT = ((RSTCOUNTDataTable)(base.Tables["RSTCOUNT"]));
            if ((initTable == true)) {
                if ((this.tableRSTCOUNT != null)) {
                    this.tableRSTCOUNT.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DFDocsDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DFDocsDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCMPLRST = new CMPLRSTDataTable();
            base.Tables.Add(this.tableCMPLRST);
            this.tableGALSARIX = new GALSARIXDataTable();
            base.Tables.Add(this.tableGALSARIX);
            this.tableMONOPERS = new MONOPERSDataTable();
            base.Tables.Add(this.tableMONOPERS);
            this.tablePTNOPERS = new PTNOPERSDataTable();
            base.Tables.Add(this.tablePTNOPERS);
            this.tableREPCOUNTS = new REPCOUNTSDataTable();
            base.Tables.Add(this.tableREPCOUNTS);
            this.tableRSTCOUNT = new RSTCOUNTDataTable();
            base.Tables.Add(this.tableRSTCOUNT);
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
            DFDocsDS ds = new DFDocsDS();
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

        public delegate void CMPLRSTRowChangeEventHandler(object sender, CMPLRSTRowChangeEvent e);

        public delegate void GALSARIXRowChangeEventHandler(object sender, GALSARIXRowChangeEvent e);

        public delegate void MONOPERSRowChangeEventHandler(object sender, MONOPERSRowChangeEvent e);

        public delegate void PTNOPERSRowChangeEventHandler(object sender, PTNOPERSRowChangeEvent e);

        public delegate void REPCOUNTSRowChangeEventHandler(object sender, REPCOUNTSRowChangeEvent e);

        public delegate void RSTCOUNTRowChangeEventHandler(object sender, RSTCOUNTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CMPLRSTDataTable : global::System.Data.TypedTableBase<CMPLRSTRow> {

            private global::System.Data.DataColumn columnAKTCODE;

            private global::System.Data.DataColumn columnNNCODE;

            private global::System.Data.DataColumn columnRFCODE;

            private global::System.Data.DataColumn columnRSNAKCODE;

            private global::System.Data.DataColumn columnAKTDATE;

            private global::System.Data.DataColumn columnAKTNUM;

            private global::System.Data.DataColumn columnNNDATE;

            private global::System.Data.DataColumn columnNNNUM;

            private global::System.Data.DataColumn columnRFDATE;

            private global::System.Data.DataColumn columnRFNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTDataTable() {
                this.TableName = "CMPLRST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CMPLRSTDataTable(global::System.Data.DataTable table) {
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
            protected CMPLRSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn AKTCODEColumn {
                get {
                    return this.columnAKTCODE;
                }
            }

            public global::System.Data.DataColumn NNCODEColumn {
                get {
                    return this.columnNNCODE;
                }
            }

            public global::System.Data.DataColumn RFCODEColumn {
                get {
                    return this.columnRFCODE;
                }
            }

            public global::System.Data.DataColumn RSNAKCODEColumn {
                get {
                    return this.columnRSNAKCODE;
                }
            }

            public global::System.Data.DataColumn AKTDATEColumn {
                get {
                    return this.columnAKTDATE;
                }
            }

            public global::System.Data.DataColumn AKTNUMColumn {
                get {
                    return this.columnAKTNUM;
                }
            }

            public global::System.Data.DataColumn NNDATEColumn {
                get {
                    return this.columnNNDATE;
                }
            }

            public global::System.Data.DataColumn NNNUMColumn {
                get {
                    return this.columnNNNUM;
                }
            }

            public global::System.Data.DataColumn RFDATEColumn {
                get {
                    return this.columnRFDATE;
                }
            }

            public global::System.Data.DataColumn RFNUMColumn {
                get {
                    return this.columnRFNUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CMPLRSTRow this[int index] {
                get {
                    return ((CMPLRSTRow)(this.Rows[index]));
                }
            }

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowChanging;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowChanged;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowDeleting;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCMPLRSTRow(CMPLRSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRow AddCMPLRSTRow(long AKTCODE, long NNCODE, long RFCODE, long RSNAKCODE, global::System.DateTime AKTDATE, string AKTNUM, global::System.DateTime NNDATE, string NNNUM, global::System.DateTime RFDATE, string RFNUM) {
                CMPLRSTRow rowCMPLRSTRow = ((CMPLRSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        AKTCODE,
                        NNCODE,
                        RFCODE,
                        RSNAKCODE,
                        AKTDATE,
                        AKTNUM,
                        NNDATE,
                        NNNUM,
                        RFDATE,
                        RFNUM};
                rowCMPLRSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCMPLRSTRow);
                return rowCMPLRSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CMPLRSTDataTable cln = ((CMPLRSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CMPLRSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnAKTCODE = base.Columns["AKTCODE"];
                this.columnNNCODE = base.Columns["NNCODE"];
                this.columnRFCODE = base.Columns["RFCODE"];
                this.columnRSNAKCODE = base.Columns["RSNAKCODE"];
                this.columnAKTDATE = base.Columns["AKTDATE"];
                this.columnAKTNUM = base.Columns["AKTNUM"];
                this.columnNNDATE = base.Columns["NNDATE"];
                this.columnNNNUM = base.Columns["NNNUM"];
                this.columnRFDATE = base.Columns["RFDATE"];
                this.columnRFNUM = base.Columns["RFNUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnAKTCODE = new global::System.Data.DataColumn("AKTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTCODE);
                this.columnNNCODE = new global::System.Data.DataColumn("NNCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNCODE);
                this.columnRFCODE = new global::System.Data.DataColumn("RFCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFCODE);
                this.columnRSNAKCODE = new global::System.Data.DataColumn("RSNAKCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSNAKCODE);
                this.columnAKTDATE = new global::System.Data.DataColumn("AKTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTDATE);
                this.columnAKTNUM = new global::System.Data.DataColumn("AKTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTNUM);
                this.columnNNDATE = new global::System.Data.DataColumn("NNDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNDATE);
                this.columnNNNUM = new global::System.Data.DataColumn("NNNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNNUM);
                this.columnRFDATE = new global::System.Data.DataColumn("RFDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFDATE);
                this.columnRFNUM = new global::System.Data.DataColumn("RFNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFNUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRow NewCMPLRSTRow() {
                return ((CMPLRSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CMPLRSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CMPLRSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CMPLRSTRowChanged != null)) {
                    this.CMPLRSTRowChanged(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CMPLRSTRowChanging != null)) {
                    this.CMPLRSTRowChanging(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CMPLRSTRowDeleted != null)) {
                    this.CMPLRSTRowDeleted(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CMPLRSTRowDeleting != null)) {
                    this.CMPLRSTRowDeleting(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCMPLRSTRow(CMPLRSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "CMPLRSTDataTable";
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
        public partial class GALSARIXDataTable : global::System.Data.TypedTableBase<GALSARIXRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDELAY_REGDATE;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnERR;

            private global::System.Data.DataColumn columnISCARD;

            private global::System.Data.DataColumn columnKVTSTT;

            private global::System.Data.DataColumn columnNEXTSTT;

            private global::System.Data.DataColumn columnPTNEDRPOU;

            private global::System.Data.DataColumn columnSENDDPA;

            private global::System.Data.DataColumn columnSENDPERSON;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnSENDSTTNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXDataTable() {
                this.TableName = "GALSARIX";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GALSARIXDataTable(global::System.Data.DataTable table) {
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
            protected GALSARIXDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DELAY_REGDATEColumn {
                get {
                    return this.columnDELAY_REGDATE;
                }
            }

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn ERRColumn {
                get {
                    return this.columnERR;
                }
            }

            public global::System.Data.DataColumn ISCARDColumn {
                get {
                    return this.columnISCARD;
                }
            }

            public global::System.Data.DataColumn KVTSTTColumn {
                get {
                    return this.columnKVTSTT;
                }
            }

            public global::System.Data.DataColumn NEXTSTTColumn {
                get {
                    return this.columnNEXTSTT;
                }
            }

            public global::System.Data.DataColumn PTNEDRPOUColumn {
                get {
                    return this.columnPTNEDRPOU;
                }
            }

            public global::System.Data.DataColumn SENDDPAColumn {
                get {
                    return this.columnSENDDPA;
                }
            }

            public global::System.Data.DataColumn SENDPERSONColumn {
                get {
                    return this.columnSENDPERSON;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn SENDSTTNAMEColumn {
                get {
                    return this.columnSENDSTTNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GALSARIXRow this[int index] {
                get {
                    return ((GALSARIXRow)(this.Rows[index]));
                }
            }

            public event GALSARIXRowChangeEventHandler GALSARIXRowChanging;

            public event GALSARIXRowChangeEventHandler GALSARIXRowChanged;

            public event GALSARIXRowChangeEventHandler GALSARIXRowDeleting;

            public event GALSARIXRowChangeEventHandler GALSARIXRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGALSARIXRow(GALSARIXRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXRow AddGALSARIXRow(long CODE, global::System.DateTime DELAY_REGDATE, global::System.DateTime DOCDATE, string DOCNUM, int ERR, int ISCARD, int KVTSTT, string NEXTSTT, string PTNEDRPOU, int SENDDPA, int SENDPERSON, int STATUS, int XCHGCODE, string ROUTE, string SDOCTYPE, int SENDSTT, string SENDSTTNAME) {
                GALSARIXRow rowGALSARIXRow = ((GALSARIXRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DELAY_REGDATE,
                        DOCDATE,
                        DOCNUM,
                        ERR,
                        ISCARD,
                        KVTSTT,
                        NEXTSTT,
                        PTNEDRPOU,
                        SENDDPA,
                        SENDPERSON,
                        STATUS,
                        XCHGCODE,
                        ROUTE,
                        SDOCTYPE,
                        SENDSTT,
                        SENDSTTNAME};
                rowGALSARIXRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGALSARIXRow);
                return rowGALSARIXRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                GALSARIXDataTable cln = ((GALSARIXDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GALSARIXDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDELAY_REGDATE = base.Columns["DELAY_REGDATE"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnERR = base.Columns["ERR"];
                this.columnISCARD = base.Columns["ISCARD"];
                this.columnKVTSTT = base.Columns["KVTSTT"];
                this.columnNEXTSTT = base.Columns["NEXTSTT"];
                this.columnPTNEDRPOU = base.Columns["PTNEDRPOU"];
                this.columnSENDDPA = base.Columns["SENDDPA"];
                this.columnSENDPERSON = base.Columns["SENDPERSON"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSENDSTTNAME = base.Columns["SENDSTTNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDELAY_REGDATE = new global::System.Data.DataColumn("DELAY_REGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELAY_REGDATE);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnERR = new global::System.Data.DataColumn("ERR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERR);
                this.columnISCARD = new global::System.Data.DataColumn("ISCARD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCARD);
                this.columnKVTSTT = new global::System.Data.DataColumn("KVTSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVTSTT);
                this.columnNEXTSTT = new global::System.Data.DataColumn("NEXTSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEXTSTT);
                this.columnPTNEDRPOU = new global::System.Data.DataColumn("PTNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNEDRPOU);
                this.columnSENDDPA = new global::System.Data.DataColumn("SENDDPA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDDPA);
                this.columnSENDPERSON = new global::System.Data.DataColumn("SENDPERSON", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDPERSON);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSENDSTTNAME = new global::System.Data.DataColumn("SENDSTTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXRow NewGALSARIXRow() {
                return ((GALSARIXRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GALSARIXRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GALSARIXRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GALSARIXRowChanged != null)) {
                    this.GALSARIXRowChanged(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GALSARIXRowChanging != null)) {
                    this.GALSARIXRowChanging(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GALSARIXRowDeleted != null)) {
                    this.GALSARIXRowDeleted(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GALSARIXRowDeleting != null)) {
                    this.GALSARIXRowDeleting(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveGALSARIXRow(GALSARIXRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "GALSARIXDataTable";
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
        public partial class MONOPERSDataTable : global::System.Data.TypedTableBase<MONOPERSRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnSDOCNAME;

            private global::System.Data.DataColumn columnRISTTCODE;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnXCHGNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSDataTable() {
                this.TableName = "MONOPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MONOPERSDataTable(global::System.Data.DataTable table) {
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
            protected MONOPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn SDOCNAMEColumn {
                get {
                    return this.columnSDOCNAME;
                }
            }

            public global::System.Data.DataColumn RISTTCODEColumn {
                get {
                    return this.columnRISTTCODE;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
                }
            }

            public global::System.Data.DataColumn XCHGNAMEColumn {
                get {
                    return this.columnXCHGNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MONOPERSRow this[int index] {
                get {
                    return ((MONOPERSRow)(this.Rows[index]));
                }
            }

            public event MONOPERSRowChangeEventHandler MONOPERSRowChanging;

            public event MONOPERSRowChangeEventHandler MONOPERSRowChanged;

            public event MONOPERSRowChangeEventHandler MONOPERSRowDeleting;

            public event MONOPERSRowChangeEventHandler MONOPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddMONOPERSRow(MONOPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRow AddMONOPERSRow(int CNT, string SDOCNAME, int RISTTCODE, int ROUTE, int SDOCTYPE, int XCHGCODE, string XCHGNAME) {
                MONOPERSRow rowMONOPERSRow = ((MONOPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        SDOCNAME,
                        RISTTCODE,
                        ROUTE,
                        SDOCTYPE,
                        XCHGCODE,
                        XCHGNAME};
                rowMONOPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMONOPERSRow);
                return rowMONOPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                MONOPERSDataTable cln = ((MONOPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MONOPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnSDOCNAME = base.Columns["SDOCNAME"];
                this.columnRISTTCODE = base.Columns["RISTTCODE"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnXCHGNAME = base.Columns["XCHGNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnSDOCNAME = new global::System.Data.DataColumn("SDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCNAME);
                this.columnRISTTCODE = new global::System.Data.DataColumn("RISTTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISTTCODE);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnXCHGNAME = new global::System.Data.DataColumn("XCHGNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRow NewMONOPERSRow() {
                return ((MONOPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MONOPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MONOPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MONOPERSRowChanged != null)) {
                    this.MONOPERSRowChanged(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MONOPERSRowChanging != null)) {
                    this.MONOPERSRowChanging(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MONOPERSRowDeleted != null)) {
                    this.MONOPERSRowDeleted(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MONOPERSRowDeleting != null)) {
                    this.MONOPERSRowDeleting(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveMONOPERSRow(MONOPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "MONOPERSDataTable";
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
        public partial class PTNOPERSDataTable : global::System.Data.TypedTableBase<PTNOPERSRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnPTNEDRPOU;

            private global::System.Data.DataColumn columnPTNNAME;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCNAME;

            private global::System.Data.DataColumn columnSDOCTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSDataTable() {
                this.TableName = "PTNOPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PTNOPERSDataTable(global::System.Data.DataTable table) {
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
            protected PTNOPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn PTNEDRPOUColumn {
                get {
                    return this.columnPTNEDRPOU;
                }
            }

            public global::System.Data.DataColumn PTNNAMEColumn {
                get {
                    return this.columnPTNNAME;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SDOCNAMEColumn {
                get {
                    return this.columnSDOCNAME;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PTNOPERSRow this[int index] {
                get {
                    return ((PTNOPERSRow)(this.Rows[index]));
                }
            }

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowChanging;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowChanged;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowDeleting;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPTNOPERSRow(PTNOPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRow AddPTNOPERSRow(int CNT, string PTNEDRPOU, string PTNNAME, int ROUTE, string SDOCNAME, int SDOCTYPE) {
                PTNOPERSRow rowPTNOPERSRow = ((PTNOPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        PTNEDRPOU,
                        PTNNAME,
                        ROUTE,
                        SDOCNAME,
                        SDOCTYPE};
                rowPTNOPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPTNOPERSRow);
                return rowPTNOPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PTNOPERSDataTable cln = ((PTNOPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PTNOPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnPTNEDRPOU = base.Columns["PTNEDRPOU"];
                this.columnPTNNAME = base.Columns["PTNNAME"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCNAME = base.Columns["SDOCNAME"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnPTNEDRPOU = new global::System.Data.DataColumn("PTNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNEDRPOU);
                this.columnPTNNAME = new global::System.Data.DataColumn("PTNNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNNAME);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCNAME = new global::System.Data.DataColumn("SDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCNAME);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRow NewPTNOPERSRow() {
                return ((PTNOPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTNOPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PTNOPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PTNOPERSRowChanged != null)) {
                    this.PTNOPERSRowChanged(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PTNOPERSRowChanging != null)) {
                    this.PTNOPERSRowChanging(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PTNOPERSRowDeleted != null)) {
                    this.PTNOPERSRowDeleted(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PTNOPERSRowDeleting != null)) {
                    this.PTNOPERSRowDeleting(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePTNOPERSRow(PTNOPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "PTNOPERSDataTable";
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
        public partial class REPCOUNTSDataTable : global::System.Data.TypedTableBase<REPCOUNTSRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnSTATE;

            private global::System.Data.DataColumn columnISINPROC;

            private global::System.Data.DataColumn columnERR;

            private global::System.Data.DataColumn columnROUTE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSDataTable() {
                this.TableName = "REPCOUNTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCOUNTSDataTable(global::System.Data.DataTable table) {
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
            protected REPCOUNTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn STATEColumn {
                get {
                    return this.columnSTATE;
                }
            }

            public global::System.Data.DataColumn ISINPROCColumn {
                get {
                    return this.columnISINPROC;
                }
            }

            public global::System.Data.DataColumn ERRColumn {
                get {
                    return this.columnERR;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public REPCOUNTSRow this[int index] {
                get {
                    return ((REPCOUNTSRow)(this.Rows[index]));
                }
            }

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowChanging;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowChanged;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowDeleting;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREPCOUNTSRow(REPCOUNTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRow AddREPCOUNTSRow(int CNT, int SDOCTYPE, int STATE, int ISINPROC, int ERR, string ROUTE) {
                REPCOUNTSRow rowREPCOUNTSRow = ((REPCOUNTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        SDOCTYPE,
                        STATE,
                        ISINPROC,
                        ERR,
                        ROUTE};
                rowREPCOUNTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREPCOUNTSRow);
                return rowREPCOUNTSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REPCOUNTSDataTable cln = ((REPCOUNTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REPCOUNTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnSTATE = base.Columns["STATE"];
                this.columnISINPROC = base.Columns["ISINPROC"];
                this.columnERR = base.Columns["ERR"];
                this.columnROUTE = base.Columns["ROUTE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnSTATE = new global::System.Data.DataColumn("STATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATE);
                this.columnISINPROC = new global::System.Data.DataColumn("ISINPROC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISINPROC);
                this.columnERR = new global::System.Data.DataColumn("ERR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERR);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRow NewREPCOUNTSRow() {
                return ((REPCOUNTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REPCOUNTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REPCOUNTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REPCOUNTSRowChanged != null)) {
                    this.REPCOUNTSRowChanged(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REPCOUNTSRowChanging != null)) {
                    this.REPCOUNTSRowChanging(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REPCOUNTSRowDeleted != null)) {
                    this.REPCOUNTSRowDeleted(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REPCOUNTSRowDeleting != null)) {
                    this.REPCOUNTSRowDeleting(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREPCOUNTSRow(REPCOUNTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "REPCOUNTSDataTable";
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
        public partial class RSTCOUNTDataTable : global::System.Data.TypedTableBase<RSTCOUNTRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnRSTSTT;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnPDAY;

            private global::System.Data.DataColumn columnPMONTH;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTDataTable() {
                this.TableName = "RSTCOUNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RSTCOUNTDataTable(global::System.Data.DataTable table) {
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
            protected RSTCOUNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn RSTSTTColumn {
                get {
                    return this.columnRSTSTT;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn PDAYColumn {
                get {
                    return this.columnPDAY;
                }
            }

            public global::System.Data.DataColumn PMONTHColumn {
                get {
                    return this.columnPMONTH;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RSTCOUNTRow this[int index] {
                get {
                    return ((RSTCOUNTRow)(this.Rows[index]));
                }
            }

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowChanging;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowChanged;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowDeleting;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRSTCOUNTRow(RSTCOUNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRow AddRSTCOUNTRow(int CNT, string RSTSTT, string ROUTE, string PDAY, string PMONTH) {
                RSTCOUNTRow rowRSTCOUNTRow = ((RSTCOUNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        RSTSTT,
                        ROUTE,
                        PDAY,
                        PMONTH};
                rowRSTCOUNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRSTCOUNTRow);
                return rowRSTCOUNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RSTCOUNTDataTable cln = ((RSTCOUNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RSTCOUNTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnRSTSTT = base.Columns["RSTSTT"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnPDAY = base.Columns["PDAY"];
                this.columnPMONTH = base.Columns["PMONTH"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnRSTSTT = new global::System.Data.DataColumn("RSTSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSTSTT);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnPDAY = new global::System.Data.DataColumn("PDAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDAY);
                this.columnPMONTH = new global::System.Data.DataColumn("PMONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPMONTH);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRow NewRSTCOUNTRow() {
                return ((RSTCOUNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RSTCOUNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RSTCOUNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RSTCOUNTRowChanged != null)) {
                    this.RSTCOUNTRowChanged(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RSTCOUNTRowChanging != null)) {
                    this.RSTCOUNTRowChanging(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RSTCOUNTRowDeleted != null)) {
                    this.RSTCOUNTRowDeleted(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RSTCOUNTRowDeleting != null)) {
                    this.RSTCOUNTRowDeleting(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRSTCOUNTRow(RSTCOUNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "RSTCOUNTDataTable";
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
        public partial class CMPLRSTRow : global::System.Data.DataRow {

            private CMPLRSTDataTable tableCMPLRST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CMPLRSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCMPLRST = ((CMPLRSTDataTable)(this.Table));
            }

            public long AKTCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.AKTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTCODEColumn] = value;
                }
            }

            public long NNCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.NNCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNCODEColumn] = value;
                }
            }

            public long RFCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.RFCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFCODEColumn] = value;
                }
            }

            public long RSNAKCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.RSNAKCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSNAKCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RSNAKCODEColumn] = value;
                }
            }

            public global::System.DateTime AKTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.AKTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTDATEColumn] = value;
                }
            }

            public string AKTNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.AKTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTNUMColumn] = value;
                }
            }

            public global::System.DateTime NNDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.NNDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNDATEColumn] = value;
                }
            }

            public string NNNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.NNNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNNUMColumn] = value;
                }
            }

            public global::System.DateTime RFDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.RFDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFDATEColumn] = value;
                }
            }

            public string RFNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.RFNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTCODENull() {
                return this.IsNull(this.tableCMPLRST.AKTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTCODENull() {
                this[this.tableCMPLRST.AKTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNCODENull() {
                return this.IsNull(this.tableCMPLRST.NNCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNCODENull() {
                this[this.tableCMPLRST.NNCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFCODENull() {
                return this.IsNull(this.tableCMPLRST.RFCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFCODENull() {
                this[this.tableCMPLRST.RFCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSNAKCODENull() {
                return this.IsNull(this.tableCMPLRST.RSNAKCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSNAKCODENull() {
                this[this.tableCMPLRST.RSNAKCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTDATENull() {
                return this.IsNull(this.tableCMPLRST.AKTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTDATENull() {
                this[this.tableCMPLRST.AKTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTNUMNull() {
                return this.IsNull(this.tableCMPLRST.AKTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTNUMNull() {
                this[this.tableCMPLRST.AKTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNDATENull() {
                return this.IsNull(this.tableCMPLRST.NNDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNDATENull() {
                this[this.tableCMPLRST.NNDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNNUMNull() {
                return this.IsNull(this.tableCMPLRST.NNNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNNUMNull() {
                this[this.tableCMPLRST.NNNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFDATENull() {
                return this.IsNull(this.tableCMPLRST.RFDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFDATENull() {
                this[this.tableCMPLRST.RFDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFNUMNull() {
                return this.IsNull(this.tableCMPLRST.RFNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFNUMNull() {
                this[this.tableCMPLRST.RFNUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GALSARIXRow : global::System.Data.DataRow {

            private GALSARIXDataTable tableGALSARIX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GALSARIXRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableGALSARIX = ((GALSARIXDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableGALSARIX.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CODEColumn] = value;
                }
            }

            public global::System.DateTime DELAY_REGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DELAY_REGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DELAY_REGDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DELAY_REGDATEColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCDATEColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCNUMColumn] = value;
                }
            }

            public int ERR {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.ERRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ERR\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ERRColumn] = value;
                }
            }

            public int ISCARD {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.ISCARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCARD\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ISCARDColumn] = value;
                }
            }

            public int KVTSTT {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.KVTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVTSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.KVTSTTColumn] = value;
                }
            }

            public string NEXTSTT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.NEXTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEXTSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NEXTSTTColumn] = value;
                }
            }

            public string PTNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PTNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNEDRPOU\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PTNEDRPOUColumn] = value;
                }
            }

            public int SENDDPA {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDDPAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDDPA\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDDPAColumn] = value;
                }
            }

            public int SENDPERSON {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDPERSONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDPERSON\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDPERSONColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.STATUSColumn] = value;
                }
            }

            public int XCHGCODE {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.XCHGCODEColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ROUTEColumn] = value;
                }
            }

            public string SDOCTYPE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SDOCTYPEColumn] = value;
                }
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDSTTColumn] = value;
                }
            }

            public string SENDSTTNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SENDSTTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDSTTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableGALSARIX.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableGALSARIX.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDELAY_REGDATENull() {
                return this.IsNull(this.tableGALSARIX.DELAY_REGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDELAY_REGDATENull() {
                this[this.tableGALSARIX.DELAY_REGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableGALSARIX.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableGALSARIX.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableGALSARIX.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableGALSARIX.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsERRNull() {
                return this.IsNull(this.tableGALSARIX.ERRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetERRNull() {
                this[this.tableGALSARIX.ERRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCARDNull() {
                return this.IsNull(this.tableGALSARIX.ISCARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCARDNull() {
                this[this.tableGALSARIX.ISCARDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTSTTNull() {
                return this.IsNull(this.tableGALSARIX.KVTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTSTTNull() {
                this[this.tableGALSARIX.KVTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEXTSTTNull() {
                return this.IsNull(this.tableGALSARIX.NEXTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEXTSTTNull() {
                this[this.tableGALSARIX.NEXTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNEDRPOUNull() {
                return this.IsNull(this.tableGALSARIX.PTNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNEDRPOUNull() {
                this[this.tableGALSARIX.PTNEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDDPANull() {
                return this.IsNull(this.tableGALSARIX.SENDDPAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDDPANull() {
                this[this.tableGALSARIX.SENDDPAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDPERSONNull() {
                return this.IsNull(this.tableGALSARIX.SENDPERSONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDPERSONNull() {
                this[this.tableGALSARIX.SENDPERSONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableGALSARIX.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableGALSARIX.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableGALSARIX.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableGALSARIX.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableGALSARIX.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableGALSARIX.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableGALSARIX.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableGALSARIX.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableGALSARIX.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableGALSARIX.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNAMENull() {
                return this.IsNull(this.tableGALSARIX.SENDSTTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNAMENull() {
                this[this.tableGALSARIX.SENDSTTNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MONOPERSRow : global::System.Data.DataRow {

            private MONOPERSDataTable tableMONOPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MONOPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMONOPERS = ((MONOPERSDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.CNTColumn] = value;
                }
            }

            public string SDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableMONOPERS.SDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCNAME\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.SDOCNAMEColumn] = value;
                }
            }

            public int RISTTCODE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.RISTTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RISTTCODE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.RISTTCODEColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.ROUTEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.SDOCTYPEColumn] = value;
                }
            }

            public int XCHGCODE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.XCHGCODEColumn] = value;
                }
            }

            public string XCHGNAME {
                get {
                    try {
                        return ((string)(this[this.tableMONOPERS.XCHGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGNAME\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.XCHGNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableMONOPERS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableMONOPERS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCNAMENull() {
                return this.IsNull(this.tableMONOPERS.SDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCNAMENull() {
                this[this.tableMONOPERS.SDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRISTTCODENull() {
                return this.IsNull(this.tableMONOPERS.RISTTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRISTTCODENull() {
                this[this.tableMONOPERS.RISTTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableMONOPERS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableMONOPERS.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableMONOPERS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableMONOPERS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableMONOPERS.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableMONOPERS.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGNAMENull() {
                return this.IsNull(this.tableMONOPERS.XCHGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGNAMENull() {
                this[this.tableMONOPERS.XCHGNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PTNOPERSRow : global::System.Data.DataRow {

            private PTNOPERSDataTable tablePTNOPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PTNOPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePTNOPERS = ((PTNOPERSDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.CNTColumn] = value;
                }
            }

            public string PTNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.PTNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNEDRPOU\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.PTNEDRPOUColumn] = value;
                }
            }

            public string PTNNAME {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.PTNNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNNAME\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.PTNNAMEColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.ROUTEColumn] = value;
                }
            }

            public string SDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.SDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCNAME\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.SDOCNAMEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.SDOCTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tablePTNOPERS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tablePTNOPERS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNEDRPOUNull() {
                return this.IsNull(this.tablePTNOPERS.PTNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNEDRPOUNull() {
                this[this.tablePTNOPERS.PTNEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNNAMENull() {
                return this.IsNull(this.tablePTNOPERS.PTNNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNNAMENull() {
                this[this.tablePTNOPERS.PTNNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tablePTNOPERS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tablePTNOPERS.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCNAMENull() {
                return this.IsNull(this.tablePTNOPERS.SDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCNAMENull() {
                this[this.tablePTNOPERS.SDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tablePTNOPERS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tablePTNOPERS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class REPCOUNTSRow : global::System.Data.DataRow {

            private REPCOUNTSDataTable tableREPCOUNTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCOUNTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREPCOUNTS = ((REPCOUNTSDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.CNTColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.SDOCTYPEColumn] = value;
                }
            }

            public int STATE {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.STATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.STATEColumn] = value;
                }
            }

            public int ISINPROC {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.ISINPROCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISINPROC\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ISINPROCColumn] = value;
                }
            }

            public int ERR {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.ERRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ERR\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ERRColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableREPCOUNTS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ROUTEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableREPCOUNTS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableREPCOUNTS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableREPCOUNTS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableREPCOUNTS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATENull() {
                return this.IsNull(this.tableREPCOUNTS.STATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATENull() {
                this[this.tableREPCOUNTS.STATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISINPROCNull() {
                return this.IsNull(this.tableREPCOUNTS.ISINPROCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISINPROCNull() {
                this[this.tableREPCOUNTS.ISINPROCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsERRNull() {
                return this.IsNull(this.tableREPCOUNTS.ERRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetERRNull() {
                this[this.tableREPCOUNTS.ERRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableREPCOUNTS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableREPCOUNTS.ROUTEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RSTCOUNTRow : global::System.Data.DataRow {

            private RSTCOUNTDataTable tableRSTCOUNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RSTCOUNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRSTCOUNT = ((RSTCOUNTDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableRSTCOUNT.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.CNTColumn] = value;
                }
            }

            public string RSTSTT {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.RSTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSTSTT\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.RSTSTTColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.ROUTEColumn] = value;
                }
            }

            public string PDAY {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.PDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDAY\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.PDAYColumn] = value;
                }
            }

            public string PMONTH {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.PMONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PMONTH\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.PMONTHColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableRSTCOUNT.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableRSTCOUNT.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSTSTTNull() {
                return this.IsNull(this.tableRSTCOUNT.RSTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSTSTTNull() {
                this[this.tableRSTCOUNT.RSTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRSTCOUNT.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRSTCOUNT.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDAYNull() {
                return this.IsNull(this.tableRSTCOUNT.PDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDAYNull() {
                this[this.tableRSTCOUNT.PDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPMONTHNull() {
                return this.IsNull(this.tableRSTCOUNT.PMONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPMONTHNull() {
                this[this.tableRSTCOUNT.PMONTHColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CMPLRSTRowChangeEvent : global::System.EventArgs {

            private CMPLRSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRowChangeEvent(CMPLRSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CMPLRSTRow Row {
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
        public class GALSARIXRowChangeEvent : global::System.EventArgs {

            private GALSARIXRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXRowChangeEvent(GALSARIXRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GALSARIXRow Row {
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
        public class MONOPERSRowChangeEvent : global::System.EventArgs {

            private MONOPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRowChangeEvent(MONOPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MONOPERSRow Row {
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
        public class PTNOPERSRowChangeEvent : global::System.EventArgs {

            private PTNOPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRowChangeEvent(PTNOPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PTNOPERSRow Row {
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
        public class REPCOUNTSRowChangeEvent : global::System.EventArgs {

            private REPCOUNTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRowChangeEvent(REPCOUNTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public REPCOUNTSRow Row {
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
        public class RSTCOUNTRowChangeEvent : global::System.EventArgs {

            private RSTCOUNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRowChangeEvent(RSTCOUNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RSTCOUNTRow Row {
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
