namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("SIURDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class SIURDS : global::System.Data.DataSet {

        private HBPUMPSTATEDataTable tableHBPUMPSTATE;

        private HBTANKSTATEDataTable tableHBTANKSTATE;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public SIURDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected SIURDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public HBPUMPSTATEDataTable HBPUMPSTATE {
            get {
                return this.tableHBPUMPSTATE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBTANKSTATEDataTable HBTANKSTATE {
            get {
                return this.tableHBTANKSTATE;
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
            SIURDS cln = ((SIURDS)(base.Clone()));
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
            if ((ds.Tables["HBPUMPSTATE"] != null)) {
                base.Tables.Add(new HBPUMPSTATEDataTable(ds.Tables["HBPUMPSTATE"]));
            }
            if ((ds.Tables["HBTANKSTATE"] != null)) {
                base.Tables.Add(new HBTANKSTATEDataTable(ds.Tables["HBTANKSTATE"]));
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
            this.tableHBPUMPSTATE = ((HBPUMPSTATEDataTable)(base.Tables["HBPUMPSTATE"]));
            if ((initTable == true)) {
                if ((this.tableHBPUMPSTATE != null)) {
                    this.tableHBPUMPSTATE.InitVars();
                }
            }
            this.tableHBTANKSTATE = ((HBTANKSTATEDataTable)(base.Tables["HBTANKSTATE"]));
            if ((initTable == true)) {
                if ((this.tableHBTANKSTATE != null)) {
                    this.tableHBTANKSTATE.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "SIURDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/SIURDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableHBPUMPSTATE = new HBPUMPSTATEDataTable();
            base.Tables.Add(this.tableHBPUMPSTATE);
            this.tableHBTANKSTATE = new HBTANKSTATEDataTable();
            base.Tables.Add(this.tableHBTANKSTATE);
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
            SIURDS ds = new SIURDS();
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

        public delegate void HBPUMPSTATERowChangeEventHandler(object sender, HBPUMPSTATERowChangeEvent e);

        public delegate void HBTANKSTATERowChangeEventHandler(object sender, HBTANKSTATERowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class HBPUMPSTATEDataTable : global::System.Data.TypedTableBase<HBPUMPSTATERow> {

            private global::System.Data.DataColumn columnDTCLIENT;

            private global::System.Data.DataColumn columnFUELVBM;

            private global::System.Data.DataColumn columnFUELVBP;

            private global::System.Data.DataColumn columnISBROKEN;

            private global::System.Data.DataColumn columnPDUIDNTS;

            private global::System.Data.DataColumn columnPRNMNTS;

            private global::System.Data.DataColumn columnPUMPSERIAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPUMPSTATEDataTable() {
                this.TableName = "HBPUMPSTATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPUMPSTATEDataTable(global::System.Data.DataTable table) {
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
            protected HBPUMPSTATEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DTCLIENTColumn {
                get {
                    return this.columnDTCLIENT;
                }
            }

            public global::System.Data.DataColumn FUELVBMColumn {
                get {
                    return this.columnFUELVBM;
                }
            }

            public global::System.Data.DataColumn FUELVBPColumn {
                get {
                    return this.columnFUELVBP;
                }
            }

            public global::System.Data.DataColumn ISBROKENColumn {
                get {
                    return this.columnISBROKEN;
                }
            }

            public global::System.Data.DataColumn PDUIDNTSColumn {
                get {
                    return this.columnPDUIDNTS;
                }
            }

            public global::System.Data.DataColumn PRNMNTSColumn {
                get {
                    return this.columnPRNMNTS;
                }
            }

            public global::System.Data.DataColumn PUMPSERIALColumn {
                get {
                    return this.columnPUMPSERIAL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPUMPSTATERow this[int index] {
                get {
                    return ((HBPUMPSTATERow)(this.Rows[index]));
                }
            }

            public event HBPUMPSTATERowChangeEventHandler HBPUMPSTATERowChanging;

            public event HBPUMPSTATERowChangeEventHandler HBPUMPSTATERowChanged;

            public event HBPUMPSTATERowChangeEventHandler HBPUMPSTATERowDeleting;

            public event HBPUMPSTATERowChangeEventHandler HBPUMPSTATERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPUMPSTATERow(HBPUMPSTATERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPUMPSTATERow AddHBPUMPSTATERow(global::System.DateTime DTCLIENT, string FUELVBM, string FUELVBP, bool ISBROKEN, string PDUIDNTS, string PRNMNTS, string PUMPSERIAL) {
                HBPUMPSTATERow rowHBPUMPSTATERow = ((HBPUMPSTATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DTCLIENT,
                        FUELVBM,
                        FUELVBP,
                        ISBROKEN,
                        PDUIDNTS,
                        PRNMNTS,
                        PUMPSERIAL};
                rowHBPUMPSTATERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPUMPSTATERow);
                return rowHBPUMPSTATERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPUMPSTATEDataTable cln = ((HBPUMPSTATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPUMPSTATEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDTCLIENT = base.Columns["DTCLIENT"];
                this.columnFUELVBM = base.Columns["FUELVBM"];
                this.columnFUELVBP = base.Columns["FUELVBP"];
                this.columnISBROKEN = base.Columns["ISBROKEN"];
                this.columnPDUIDNTS = base.Columns["PDUIDNTS"];
                this.columnPRNMNTS = base.Columns["PRNMNTS"];
                this.columnPUMPSERIAL = base.Columns["PUMPSERIAL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDTCLIENT = new global::System.Data.DataColumn("DTCLIENT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTCLIENT);
                this.columnFUELVBM = new global::System.Data.DataColumn("FUELVBM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUELVBM);
                this.columnFUELVBP = new global::System.Data.DataColumn("FUELVBP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUELVBP);
                this.columnISBROKEN = new global::System.Data.DataColumn("ISBROKEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISBROKEN);
                this.columnPDUIDNTS = new global::System.Data.DataColumn("PDUIDNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDUIDNTS);
                this.columnPRNMNTS = new global::System.Data.DataColumn("PRNMNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRNMNTS);
                this.columnPUMPSERIAL = new global::System.Data.DataColumn("PUMPSERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPUMPSERIAL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPUMPSTATERow NewHBPUMPSTATERow() {
                return ((HBPUMPSTATERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPUMPSTATERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPUMPSTATERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPUMPSTATERowChanged != null)) {
                    this.HBPUMPSTATERowChanged(this, new HBPUMPSTATERowChangeEvent(((HBPUMPSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPUMPSTATERowChanging != null)) {
                    this.HBPUMPSTATERowChanging(this, new HBPUMPSTATERowChangeEvent(((HBPUMPSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPUMPSTATERowDeleted != null)) {
                    this.HBPUMPSTATERowDeleted(this, new HBPUMPSTATERowChangeEvent(((HBPUMPSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPUMPSTATERowDeleting != null)) {
                    this.HBPUMPSTATERowDeleting(this, new HBPUMPSTATERowChangeEvent(((HBPUMPSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPUMPSTATERow(HBPUMPSTATERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SIURDS ds = new SIURDS();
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
                attribute2.FixedValue = "HBPUMPSTATEDataTable";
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
        public partial class HBTANKSTATEDataTable : global::System.Data.TypedTableBase<HBTANKSTATERow> {

            private global::System.Data.DataColumn columnDTCLIENT;

            private global::System.Data.DataColumn columnFUELVBM;

            private global::System.Data.DataColumn columnFUELVBP;

            private global::System.Data.DataColumn columnISBROKEN;

            private global::System.Data.DataColumn columnPDUIDCH;

            private global::System.Data.DataColumn columnPRBSERIAL;

            private global::System.Data.DataColumn columnPRODNMNTS;

            private global::System.Data.DataColumn columnPRODUIDNTS;

            private global::System.Data.DataColumn columnTANKUID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBTANKSTATEDataTable() {
                this.TableName = "HBTANKSTATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBTANKSTATEDataTable(global::System.Data.DataTable table) {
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
            protected HBTANKSTATEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DTCLIENTColumn {
                get {
                    return this.columnDTCLIENT;
                }
            }

            public global::System.Data.DataColumn FUELVBMColumn {
                get {
                    return this.columnFUELVBM;
                }
            }

            public global::System.Data.DataColumn FUELVBPColumn {
                get {
                    return this.columnFUELVBP;
                }
            }

            public global::System.Data.DataColumn ISBROKENColumn {
                get {
                    return this.columnISBROKEN;
                }
            }

            public global::System.Data.DataColumn PDUIDCHColumn {
                get {
                    return this.columnPDUIDCH;
                }
            }

            public global::System.Data.DataColumn PRBSERIALColumn {
                get {
                    return this.columnPRBSERIAL;
                }
            }

            public global::System.Data.DataColumn PRODNMNTSColumn {
                get {
                    return this.columnPRODNMNTS;
                }
            }

            public global::System.Data.DataColumn PRODUIDNTSColumn {
                get {
                    return this.columnPRODUIDNTS;
                }
            }

            public global::System.Data.DataColumn TANKUIDColumn {
                get {
                    return this.columnTANKUID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBTANKSTATERow this[int index] {
                get {
                    return ((HBTANKSTATERow)(this.Rows[index]));
                }
            }

            public event HBTANKSTATERowChangeEventHandler HBTANKSTATERowChanging;

            public event HBTANKSTATERowChangeEventHandler HBTANKSTATERowChanged;

            public event HBTANKSTATERowChangeEventHandler HBTANKSTATERowDeleting;

            public event HBTANKSTATERowChangeEventHandler HBTANKSTATERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBTANKSTATERow(HBTANKSTATERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBTANKSTATERow AddHBTANKSTATERow(global::System.DateTime DTCLIENT, string FUELVBM, string FUELVBP, bool ISBROKEN, string PDUIDCH, string PRBSERIAL, string PRODNMNTS, string PRODUIDNTS, string TANKUID) {
                HBTANKSTATERow rowHBTANKSTATERow = ((HBTANKSTATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DTCLIENT,
                        FUELVBM,
                        FUELVBP,
                        ISBROKEN,
                        PDUIDCH,
                        PRBSERIAL,
                        PRODNMNTS,
                        PRODUIDNTS,
                        TANKUID};
                rowHBTANKSTATERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBTANKSTATERow);
                return rowHBTANKSTATERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBTANKSTATEDataTable cln = ((HBTANKSTATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBTANKSTATEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDTCLIENT = base.Columns["DTCLIENT"];
                this.columnFUELVBM = base.Columns["FUELVBM"];
                this.columnFUELVBP = base.Columns["FUELVBP"];
                this.columnISBROKEN = base.Columns["ISBROKEN"];
                this.columnPDUIDCH = base.Columns["PDUIDCH"];
                this.columnPRBSERIAL = base.Columns["PRBSERIAL"];
                this.columnPRODNMNTS = base.Columns["PRODNMNTS"];
                this.columnPRODUIDNTS = base.Columns["PRODUIDNTS"];
                this.columnTANKUID = base.Columns["TANKUID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDTCLIENT = new global::System.Data.DataColumn("DTCLIENT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTCLIENT);
                this.columnFUELVBM = new global::System.Data.DataColumn("FUELVBM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUELVBM);
                this.columnFUELVBP = new global::System.Data.DataColumn("FUELVBP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUELVBP);
                this.columnISBROKEN = new global::System.Data.DataColumn("ISBROKEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISBROKEN);
                this.columnPDUIDCH = new global::System.Data.DataColumn("PDUIDCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDUIDCH);
                this.columnPRBSERIAL = new global::System.Data.DataColumn("PRBSERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRBSERIAL);
                this.columnPRODNMNTS = new global::System.Data.DataColumn("PRODNMNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRODNMNTS);
                this.columnPRODUIDNTS = new global::System.Data.DataColumn("PRODUIDNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRODUIDNTS);
                this.columnTANKUID = new global::System.Data.DataColumn("TANKUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTANKUID);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBTANKSTATERow NewHBTANKSTATERow() {
                return ((HBTANKSTATERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBTANKSTATERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBTANKSTATERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBTANKSTATERowChanged != null)) {
                    this.HBTANKSTATERowChanged(this, new HBTANKSTATERowChangeEvent(((HBTANKSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBTANKSTATERowChanging != null)) {
                    this.HBTANKSTATERowChanging(this, new HBTANKSTATERowChangeEvent(((HBTANKSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBTANKSTATERowDeleted != null)) {
                    this.HBTANKSTATERowDeleted(this, new HBTANKSTATERowChangeEvent(((HBTANKSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBTANKSTATERowDeleting != null)) {
                    this.HBTANKSTATERowDeleting(this, new HBTANKSTATERowChangeEvent(((HBTANKSTATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBTANKSTATERow(HBTANKSTATERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SIURDS ds = new SIURDS();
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
                attribute2.FixedValue = "HBTANKSTATEDataTable";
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
        public partial class HBPUMPSTATERow : global::System.Data.DataRow {

            private HBPUMPSTATEDataTable tableHBPUMPSTATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPUMPSTATERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPUMPSTATE = ((HBPUMPSTATEDataTable)(this.Table));
            }

            public global::System.DateTime DTCLIENT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPUMPSTATE.DTCLIENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTCLIENT\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.DTCLIENTColumn] = value;
                }
            }

            public string FUELVBM {
                get {
                    try {
                        return ((string)(this[this.tableHBPUMPSTATE.FUELVBMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FUELVBM\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.FUELVBMColumn] = value;
                }
            }

            public string FUELVBP {
                get {
                    try {
                        return ((string)(this[this.tableHBPUMPSTATE.FUELVBPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FUELVBP\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.FUELVBPColumn] = value;
                }
            }

            public bool ISBROKEN {
                get {
                    try {
                        return ((bool)(this[this.tableHBPUMPSTATE.ISBROKENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISBROKEN\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.ISBROKENColumn] = value;
                }
            }

            public string PDUIDNTS {
                get {
                    try {
                        return ((string)(this[this.tableHBPUMPSTATE.PDUIDNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDUIDNTS\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.PDUIDNTSColumn] = value;
                }
            }

            public string PRNMNTS {
                get {
                    try {
                        return ((string)(this[this.tableHBPUMPSTATE.PRNMNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRNMNTS\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.PRNMNTSColumn] = value;
                }
            }

            public string PUMPSERIAL {
                get {
                    try {
                        return ((string)(this[this.tableHBPUMPSTATE.PUMPSERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PUMPSERIAL\' в таблице \'HBPUMPSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPUMPSTATE.PUMPSERIALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTCLIENTNull() {
                return this.IsNull(this.tableHBPUMPSTATE.DTCLIENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTCLIENTNull() {
                this[this.tableHBPUMPSTATE.DTCLIENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFUELVBMNull() {
                return this.IsNull(this.tableHBPUMPSTATE.FUELVBMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFUELVBMNull() {
                this[this.tableHBPUMPSTATE.FUELVBMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFUELVBPNull() {
                return this.IsNull(this.tableHBPUMPSTATE.FUELVBPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFUELVBPNull() {
                this[this.tableHBPUMPSTATE.FUELVBPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISBROKENNull() {
                return this.IsNull(this.tableHBPUMPSTATE.ISBROKENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISBROKENNull() {
                this[this.tableHBPUMPSTATE.ISBROKENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDUIDNTSNull() {
                return this.IsNull(this.tableHBPUMPSTATE.PDUIDNTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDUIDNTSNull() {
                this[this.tableHBPUMPSTATE.PDUIDNTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRNMNTSNull() {
                return this.IsNull(this.tableHBPUMPSTATE.PRNMNTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRNMNTSNull() {
                this[this.tableHBPUMPSTATE.PRNMNTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPUMPSERIALNull() {
                return this.IsNull(this.tableHBPUMPSTATE.PUMPSERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPUMPSERIALNull() {
                this[this.tableHBPUMPSTATE.PUMPSERIALColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBTANKSTATERow : global::System.Data.DataRow {

            private HBTANKSTATEDataTable tableHBTANKSTATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBTANKSTATERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBTANKSTATE = ((HBTANKSTATEDataTable)(this.Table));
            }

            public global::System.DateTime DTCLIENT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBTANKSTATE.DTCLIENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTCLIENT\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.DTCLIENTColumn] = value;
                }
            }

            public string FUELVBM {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.FUELVBMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FUELVBM\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.FUELVBMColumn] = value;
                }
            }

            public string FUELVBP {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.FUELVBPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FUELVBP\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.FUELVBPColumn] = value;
                }
            }

            public bool ISBROKEN {
                get {
                    try {
                        return ((bool)(this[this.tableHBTANKSTATE.ISBROKENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISBROKEN\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.ISBROKENColumn] = value;
                }
            }

            public string PDUIDCH {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.PDUIDCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDUIDCH\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.PDUIDCHColumn] = value;
                }
            }

            public string PRBSERIAL {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.PRBSERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRBSERIAL\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.PRBSERIALColumn] = value;
                }
            }

            public string PRODNMNTS {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.PRODNMNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRODNMNTS\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.PRODNMNTSColumn] = value;
                }
            }

            public string PRODUIDNTS {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.PRODUIDNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRODUIDNTS\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.PRODUIDNTSColumn] = value;
                }
            }

            public string TANKUID {
                get {
                    try {
                        return ((string)(this[this.tableHBTANKSTATE.TANKUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TANKUID\' в таблице \'HBTANKSTATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBTANKSTATE.TANKUIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTCLIENTNull() {
                return this.IsNull(this.tableHBTANKSTATE.DTCLIENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTCLIENTNull() {
                this[this.tableHBTANKSTATE.DTCLIENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFUELVBMNull() {
                return this.IsNull(this.tableHBTANKSTATE.FUELVBMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFUELVBMNull() {
                this[this.tableHBTANKSTATE.FUELVBMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFUELVBPNull() {
                return this.IsNull(this.tableHBTANKSTATE.FUELVBPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFUELVBPNull() {
                this[this.tableHBTANKSTATE.FUELVBPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISBROKENNull() {
                return this.IsNull(this.tableHBTANKSTATE.ISBROKENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISBROKENNull() {
                this[this.tableHBTANKSTATE.ISBROKENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDUIDCHNull() {
                return this.IsNull(this.tableHBTANKSTATE.PDUIDCHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDUIDCHNull() {
                this[this.tableHBTANKSTATE.PDUIDCHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRBSERIALNull() {
                return this.IsNull(this.tableHBTANKSTATE.PRBSERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRBSERIALNull() {
                this[this.tableHBTANKSTATE.PRBSERIALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRODNMNTSNull() {
                return this.IsNull(this.tableHBTANKSTATE.PRODNMNTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRODNMNTSNull() {
                this[this.tableHBTANKSTATE.PRODNMNTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRODUIDNTSNull() {
                return this.IsNull(this.tableHBTANKSTATE.PRODUIDNTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRODUIDNTSNull() {
                this[this.tableHBTANKSTATE.PRODUIDNTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTANKUIDNull() {
                return this.IsNull(this.tableHBTANKSTATE.TANKUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTANKUIDNull() {
                this[this.tableHBTANKSTATE.TANKUIDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HBPUMPSTATERowChangeEvent : global::System.EventArgs {

            private HBPUMPSTATERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPUMPSTATERowChangeEvent(HBPUMPSTATERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPUMPSTATERow Row {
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
        public class HBTANKSTATERowChangeEvent : global::System.EventArgs {

            private HBTANKSTATERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBTANKSTATERowChangeEvent(HBTANKSTATERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBTANKSTATERow Row {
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
