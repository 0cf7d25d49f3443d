namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Params")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Params : global::System.Data.DataSet {

        private INITPARAMSDataTable tableINITPARAMS;

        private UACCDataTable tableUACC;

        private ZRPPARAMSDataTable tableZRPPARAMS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Params() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Params(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public INITPARAMSDataTable INITPARAMS {
            get {
                return this.tableINITPARAMS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UACCDataTable UACC {
            get {
                return this.tableUACC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ZRPPARAMSDataTable ZRPPARAMS {
            get {
                return this.tableZRPPARAMS;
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
            Params cln = ((Params)(base.Clone()));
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
            if ((ds.Tables["INITPARAMS"] != null)) {
                base.Tables.Add(new INITPARAMSDataTable(ds.Tables["INITPARAMS"]));
            }
            if ((ds.Tables["UACC"] != null)) {
                base.Tables.Add(new UACCDataTable(ds.Tables["UACC"]));
            }
            if ((ds.Tables["ZRPPARAMS"] != null)) {
                base.Tables.Add(new ZRPPARAMSDataTable(ds.Tables["ZRPPARAMS"]));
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
            this.tableINITPARAMS = ((INITPARAMSDataTable)(base.Tables["INITPARAMS"]));
            if ((initTable == true)) {
                if ((this.tableINITPARAMS != null)) {
                    this.tableINITPARAMS.InitVars();
                }
            }
            this.tableUACC = ((UACCDataTable)(base.Tables["UACC"]));
            if ((initTable == true)) {
                if ((this.tableUACC != null)) {
                    this.tableUACC.InitVars();
                }
            }
            this.tableZRPPARAMS = ((ZRPPARAMSDataTable)(base.Tables["ZRPPARAMS"]));
            if ((initTable == true)) {
                if ((this.tableZRPPARAMS != null)) {
                    this.tableZRPPARAMS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Params";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Params.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableINITPARAMS = new INITPARAMSDataTable();
            base.Tables.Add(this.tableINITPARAMS);
            this.tableUACC = new UACCDataTable();
            base.Tables.Add(this.tableUACC);
            this.tableZRPPARAMS = new ZRPPARAMSDataTable();
            base.Tables.Add(this.tableZRPPARAMS);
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
            Params ds = new Params();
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

        public delegate void INITPARAMSRowChangeEventHandler(object sender, INITPARAMSRowChangeEvent e);

        public delegate void UACCRowChangeEventHandler(object sender, UACCRowChangeEvent e);

        public delegate void ZRPPARAMSRowChangeEventHandler(object sender, ZRPPARAMSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class INITPARAMSDataTable : global::System.Data.TypedTableBase<INITPARAMSRow> {

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnTYPE;

            private global::System.Data.DataColumn columnVAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INITPARAMSDataTable() {
                this.TableName = "INITPARAMS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal INITPARAMSDataTable(global::System.Data.DataTable table) {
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
            protected INITPARAMSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn TYPEColumn {
                get {
                    return this.columnTYPE;
                }
            }

            public global::System.Data.DataColumn VALColumn {
                get {
                    return this.columnVAL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public INITPARAMSRow this[int index] {
                get {
                    return ((INITPARAMSRow)(this.Rows[index]));
                }
            }

            public event INITPARAMSRowChangeEventHandler INITPARAMSRowChanging;

            public event INITPARAMSRowChangeEventHandler INITPARAMSRowChanged;

            public event INITPARAMSRowChangeEventHandler INITPARAMSRowDeleting;

            public event INITPARAMSRowChangeEventHandler INITPARAMSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddINITPARAMSRow(INITPARAMSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INITPARAMSRow AddINITPARAMSRow(string NAME, int NUM, short TYPE, string VAL) {
                INITPARAMSRow rowINITPARAMSRow = ((INITPARAMSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        NAME,
                        NUM,
                        TYPE,
                        VAL};
                rowINITPARAMSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowINITPARAMSRow);
                return rowINITPARAMSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                INITPARAMSDataTable cln = ((INITPARAMSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new INITPARAMSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnTYPE = base.Columns["TYPE"];
                this.columnVAL = base.Columns["VAL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnTYPE = new global::System.Data.DataColumn("TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPE);
                this.columnVAL = new global::System.Data.DataColumn("VAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INITPARAMSRow NewINITPARAMSRow() {
                return ((INITPARAMSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new INITPARAMSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(INITPARAMSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.INITPARAMSRowChanged != null)) {
                    this.INITPARAMSRowChanged(this, new INITPARAMSRowChangeEvent(((INITPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.INITPARAMSRowChanging != null)) {
                    this.INITPARAMSRowChanging(this, new INITPARAMSRowChangeEvent(((INITPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.INITPARAMSRowDeleted != null)) {
                    this.INITPARAMSRowDeleted(this, new INITPARAMSRowChangeEvent(((INITPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.INITPARAMSRowDeleting != null)) {
                    this.INITPARAMSRowDeleting(this, new INITPARAMSRowChangeEvent(((INITPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveINITPARAMSRow(INITPARAMSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Params ds = new Params();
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
                attribute2.FixedValue = "INITPARAMSDataTable";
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
        public partial class UACCDataTable : global::System.Data.TypedTableBase<UACCRow> {

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSTATUSNAME;

            private global::System.Data.DataColumn columnSTATUS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UACCDataTable() {
                this.TableName = "UACC";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal UACCDataTable(global::System.Data.DataTable table) {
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
            protected UACCDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn STATUSNAMEColumn {
                get {
                    return this.columnSTATUSNAME;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UACCRow this[int index] {
                get {
                    return ((UACCRow)(this.Rows[index]));
                }
            }

            public event UACCRowChangeEventHandler UACCRowChanging;

            public event UACCRowChangeEventHandler UACCRowChanged;

            public event UACCRowChangeEventHandler UACCRowDeleting;

            public event UACCRowChangeEventHandler UACCRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddUACCRow(UACCRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UACCRow AddUACCRow() {
                UACCRow rowUACCRow = ((UACCRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowUACCRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUACCRow);
                return rowUACCRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                UACCDataTable cln = ((UACCDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UACCDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnNAME = base.Columns["NAME"];
                this.columnSTATUSNAME = base.Columns["STATUSNAME"];
                this.columnSTATUS = base.Columns["STATUS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnSTATUSNAME = new global::System.Data.DataColumn("STATUSNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSNAME);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UACCRow NewUACCRow() {
                return ((UACCRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UACCRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(UACCRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UACCRowChanged != null)) {
                    this.UACCRowChanged(this, new UACCRowChangeEvent(((UACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UACCRowChanging != null)) {
                    this.UACCRowChanging(this, new UACCRowChangeEvent(((UACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UACCRowDeleted != null)) {
                    this.UACCRowDeleted(this, new UACCRowChangeEvent(((UACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UACCRowDeleting != null)) {
                    this.UACCRowDeleting(this, new UACCRowChangeEvent(((UACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveUACCRow(UACCRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Params ds = new Params();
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
                attribute2.FixedValue = "UACCDataTable";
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
        public partial class ZRPPARAMSDataTable : global::System.Data.TypedTableBase<ZRPPARAMSRow> {

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDT_STARTEXP;

            private global::System.Data.DataColumn columnPERIODPAYMENT;

            private global::System.Data.DataColumn columnEXTSUMREPORTS;

            private global::System.Data.DataColumn columnROUNDWORKER;

            private global::System.Data.DataColumn columnROUNDDISCARD;

            private global::System.Data.DataColumn columnPROFIL;

            private global::System.Data.DataColumn columnNOTSHORTNAME;

            private global::System.Data.DataColumn columnPERIODENTERVO;

            private global::System.Data.DataColumn columnPERIODAVANS;

            private global::System.Data.DataColumn columnPERCENTAVANS;

            private global::System.Data.DataColumn columnRECALCBOARD;

            private global::System.Data.DataColumn columnDT_UPDVO;

            private global::System.Data.DataColumn columnDATETIMEEXIT;

            private global::System.Data.DataColumn columnCOPYOFPLAT;

            private global::System.Data.DataColumn columnPLATPREFICS;

            private global::System.Data.DataColumn columnPLATPERIOD;

            private global::System.Data.DataColumn columnPLATAVTO;

            private global::System.Data.DataColumn columnPLATCONTROL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPPARAMSDataTable() {
                this.TableName = "ZRPPARAMS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ZRPPARAMSDataTable(global::System.Data.DataTable table) {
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
            protected ZRPPARAMSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn DT_STARTEXPColumn {
                get {
                    return this.columnDT_STARTEXP;
                }
            }

            public global::System.Data.DataColumn PERIODPAYMENTColumn {
                get {
                    return this.columnPERIODPAYMENT;
                }
            }

            public global::System.Data.DataColumn EXTSUMREPORTSColumn {
                get {
                    return this.columnEXTSUMREPORTS;
                }
            }

            public global::System.Data.DataColumn ROUNDWORKERColumn {
                get {
                    return this.columnROUNDWORKER;
                }
            }

            public global::System.Data.DataColumn ROUNDDISCARDColumn {
                get {
                    return this.columnROUNDDISCARD;
                }
            }

            public global::System.Data.DataColumn PROFILColumn {
                get {
                    return this.columnPROFIL;
                }
            }

            public global::System.Data.DataColumn NOTSHORTNAMEColumn {
                get {
                    return this.columnNOTSHORTNAME;
                }
            }

            public global::System.Data.DataColumn PERIODENTERVOColumn {
                get {
                    return this.columnPERIODENTERVO;
                }
            }

            public global::System.Data.DataColumn PERIODAVANSColumn {
                get {
                    return this.columnPERIODAVANS;
                }
            }

            public global::System.Data.DataColumn PERCENTAVANSColumn {
                get {
                    return this.columnPERCENTAVANS;
                }
            }

            public global::System.Data.DataColumn RECALCBOARDColumn {
                get {
                    return this.columnRECALCBOARD;
                }
            }

            public global::System.Data.DataColumn DT_UPDVOColumn {
                get {
                    return this.columnDT_UPDVO;
                }
            }

            public global::System.Data.DataColumn DATETIMEEXITColumn {
                get {
                    return this.columnDATETIMEEXIT;
                }
            }

            public global::System.Data.DataColumn COPYOFPLATColumn {
                get {
                    return this.columnCOPYOFPLAT;
                }
            }

            public global::System.Data.DataColumn PLATPREFICSColumn {
                get {
                    return this.columnPLATPREFICS;
                }
            }

            public global::System.Data.DataColumn PLATPERIODColumn {
                get {
                    return this.columnPLATPERIOD;
                }
            }

            public global::System.Data.DataColumn PLATAVTOColumn {
                get {
                    return this.columnPLATAVTO;
                }
            }

            public global::System.Data.DataColumn PLATCONTROLColumn {
                get {
                    return this.columnPLATCONTROL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ZRPPARAMSRow this[int index] {
                get {
                    return ((ZRPPARAMSRow)(this.Rows[index]));
                }
            }

            public event ZRPPARAMSRowChangeEventHandler ZRPPARAMSRowChanging;

            public event ZRPPARAMSRowChangeEventHandler ZRPPARAMSRowChanged;

            public event ZRPPARAMSRowChangeEventHandler ZRPPARAMSRowDeleting;

            public event ZRPPARAMSRowChangeEventHandler ZRPPARAMSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddZRPPARAMSRow(ZRPPARAMSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPPARAMSRow AddZRPPARAMSRow() {
                ZRPPARAMSRow rowZRPPARAMSRow = ((ZRPPARAMSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowZRPPARAMSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowZRPPARAMSRow);
                return rowZRPPARAMSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ZRPPARAMSDataTable cln = ((ZRPPARAMSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ZRPPARAMSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDT_STARTEXP = base.Columns["DT_STARTEXP"];
                this.columnPERIODPAYMENT = base.Columns["PERIODPAYMENT"];
                this.columnEXTSUMREPORTS = base.Columns["EXTSUMREPORTS"];
                this.columnROUNDWORKER = base.Columns["ROUNDWORKER"];
                this.columnROUNDDISCARD = base.Columns["ROUNDDISCARD"];
                this.columnPROFIL = base.Columns["PROFIL"];
                this.columnNOTSHORTNAME = base.Columns["NOTSHORTNAME"];
                this.columnPERIODENTERVO = base.Columns["PERIODENTERVO"];
                this.columnPERIODAVANS = base.Columns["PERIODAVANS"];
                this.columnPERCENTAVANS = base.Columns["PERCENTAVANS"];
                this.columnRECALCBOARD = base.Columns["RECALCBOARD"];
                this.columnDT_UPDVO = base.Columns["DT_UPDVO"];
                this.columnDATETIMEEXIT = base.Columns["DATETIMEEXIT"];
                this.columnCOPYOFPLAT = base.Columns["COPYOFPLAT"];
                this.columnPLATPREFICS = base.Columns["PLATPREFICS"];
                this.columnPLATPERIOD = base.Columns["PLATPERIOD"];
                this.columnPLATAVTO = base.Columns["PLATAVTO"];
                this.columnPLATCONTROL = base.Columns["PLATCONTROL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDT_STARTEXP = new global::System.Data.DataColumn("DT_STARTEXP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_STARTEXP);
                this.columnPERIODPAYMENT = new global::System.Data.DataColumn("PERIODPAYMENT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIODPAYMENT);
                this.columnEXTSUMREPORTS = new global::System.Data.DataColumn("EXTSUMREPORTS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTSUMREPORTS);
                this.columnROUNDWORKER = new global::System.Data.DataColumn("ROUNDWORKER", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUNDWORKER);
                this.columnROUNDDISCARD = new global::System.Data.DataColumn("ROUNDDISCARD", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUNDDISCARD);
                this.columnPROFIL = new global::System.Data.DataColumn("PROFIL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFIL);
                this.columnNOTSHORTNAME = new global::System.Data.DataColumn("NOTSHORTNAME", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTSHORTNAME);
                this.columnPERIODENTERVO = new global::System.Data.DataColumn("PERIODENTERVO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIODENTERVO);
                this.columnPERIODAVANS = new global::System.Data.DataColumn("PERIODAVANS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIODAVANS);
                this.columnPERCENTAVANS = new global::System.Data.DataColumn("PERCENTAVANS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERCENTAVANS);
                this.columnRECALCBOARD = new global::System.Data.DataColumn("RECALCBOARD", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECALCBOARD);
                this.columnDT_UPDVO = new global::System.Data.DataColumn("DT_UPDVO", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UPDVO);
                this.columnDATETIMEEXIT = new global::System.Data.DataColumn("DATETIMEEXIT", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATETIMEEXIT);
                this.columnCOPYOFPLAT = new global::System.Data.DataColumn("COPYOFPLAT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPYOFPLAT);
                this.columnPLATPREFICS = new global::System.Data.DataColumn("PLATPREFICS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATPREFICS);
                this.columnPLATPERIOD = new global::System.Data.DataColumn("PLATPERIOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATPERIOD);
                this.columnPLATAVTO = new global::System.Data.DataColumn("PLATAVTO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATAVTO);
                this.columnPLATCONTROL = new global::System.Data.DataColumn("PLATCONTROL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATCONTROL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPPARAMSRow NewZRPPARAMSRow() {
                return ((ZRPPARAMSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ZRPPARAMSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ZRPPARAMSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ZRPPARAMSRowChanged != null)) {
                    this.ZRPPARAMSRowChanged(this, new ZRPPARAMSRowChangeEvent(((ZRPPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ZRPPARAMSRowChanging != null)) {
                    this.ZRPPARAMSRowChanging(this, new ZRPPARAMSRowChangeEvent(((ZRPPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ZRPPARAMSRowDeleted != null)) {
                    this.ZRPPARAMSRowDeleted(this, new ZRPPARAMSRowChangeEvent(((ZRPPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ZRPPARAMSRowDeleting != null)) {
                    this.ZRPPARAMSRowDeleting(this, new ZRPPARAMSRowChangeEvent(((ZRPPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveZRPPARAMSRow(ZRPPARAMSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Params ds = new Params();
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
                attribute2.FixedValue = "ZRPPARAMSDataTable";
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
        public partial class INITPARAMSRow : global::System.Data.DataRow {

            private INITPARAMSDataTable tableINITPARAMS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal INITPARAMSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableINITPARAMS = ((INITPARAMSDataTable)(this.Table));
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableINITPARAMS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'INITPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINITPARAMS.NAMEColumn] = value;
                }
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableINITPARAMS.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'INITPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINITPARAMS.NUMColumn] = value;
                }
            }

            public short TYPE {
                get {
                    try {
                        return ((short)(this[this.tableINITPARAMS.TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPE\' в таблице \'INITPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINITPARAMS.TYPEColumn] = value;
                }
            }

            public string VAL {
                get {
                    try {
                        return ((string)(this[this.tableINITPARAMS.VALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VAL\' в таблице \'INITPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINITPARAMS.VALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableINITPARAMS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableINITPARAMS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableINITPARAMS.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableINITPARAMS.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPENull() {
                return this.IsNull(this.tableINITPARAMS.TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPENull() {
                this[this.tableINITPARAMS.TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVALNull() {
                return this.IsNull(this.tableINITPARAMS.VALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVALNull() {
                this[this.tableINITPARAMS.VALColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UACCRow : global::System.Data.DataRow {

            private UACCDataTable tableUACC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal UACCRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableUACC = ((UACCDataTable)(this.Table));
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableUACC.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'UACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableUACC.NAMEColumn] = value;
                }
            }

            public bool IsNAMENull() {
                return this.IsNull(this.tableUACC.NAMEColumn);
            }

            public void SetNAMENull() {
                this[this.tableUACC.NAMEColumn] = global::System.Convert.DBNull;
            }

            public string STATUSNAME {
                get {
                    try {
                        return ((string)(this[this.tableUACC.STATUSNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUSNAME\' в таблице \'UACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableUACC.STATUSNAMEColumn] = value;
                }
            }

            public bool IsSTATUSNAMENull() {
                return this.IsNull(this.tableUACC.STATUSNAMEColumn);
            }

            public void SetSTATUSNAMENull() {
                this[this.tableUACC.STATUSNAMEColumn] = global::System.Convert.DBNull;
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableUACC.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'UACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableUACC.STATUSColumn] = value;
                }
            }

            public bool IsSTATUSNull() {
                return this.IsNull(this.tableUACC.STATUSColumn);
            }

            public void SetSTATUSNull() {
                this[this.tableUACC.STATUSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ZRPPARAMSRow : global::System.Data.DataRow {

            private ZRPPARAMSDataTable tableZRPPARAMS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ZRPPARAMSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableZRPPARAMS = ((ZRPPARAMSDataTable)(this.Table));
            }

            public System.DateTime DT_RP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableZRPPARAMS.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.DT_RPColumn] = value;
                }
            }

            public bool IsDT_RPNull() {
                return this.IsNull(this.tableZRPPARAMS.DT_RPColumn);
            }

            public void SetDT_RPNull() {
                this[this.tableZRPPARAMS.DT_RPColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_STARTEXP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableZRPPARAMS.DT_STARTEXPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_STARTEXP\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.DT_STARTEXPColumn] = value;
                }
            }

            public bool IsDT_STARTEXPNull() {
                return this.IsNull(this.tableZRPPARAMS.DT_STARTEXPColumn);
            }

            public void SetDT_STARTEXPNull() {
                this[this.tableZRPPARAMS.DT_STARTEXPColumn] = global::System.Convert.DBNull;
            }

            public short PERIODPAYMENT {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.PERIODPAYMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIODPAYMENT\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PERIODPAYMENTColumn] = value;
                }
            }

            public bool IsPERIODPAYMENTNull() {
                return this.IsNull(this.tableZRPPARAMS.PERIODPAYMENTColumn);
            }

            public void SetPERIODPAYMENTNull() {
                this[this.tableZRPPARAMS.PERIODPAYMENTColumn] = global::System.Convert.DBNull;
            }

            public short EXTSUMREPORTS {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.EXTSUMREPORTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXTSUMREPORTS\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.EXTSUMREPORTSColumn] = value;
                }
            }

            public bool IsEXTSUMREPORTSNull() {
                return this.IsNull(this.tableZRPPARAMS.EXTSUMREPORTSColumn);
            }

            public void SetEXTSUMREPORTSNull() {
                this[this.tableZRPPARAMS.EXTSUMREPORTSColumn] = global::System.Convert.DBNull;
            }

            public short ROUNDWORKER {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.ROUNDWORKERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUNDWORKER\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.ROUNDWORKERColumn] = value;
                }
            }

            public bool IsROUNDWORKERNull() {
                return this.IsNull(this.tableZRPPARAMS.ROUNDWORKERColumn);
            }

            public void SetROUNDWORKERNull() {
                this[this.tableZRPPARAMS.ROUNDWORKERColumn] = global::System.Convert.DBNull;
            }

            public short ROUNDDISCARD {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.ROUNDDISCARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUNDDISCARD\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.ROUNDDISCARDColumn] = value;
                }
            }

            public bool IsROUNDDISCARDNull() {
                return this.IsNull(this.tableZRPPARAMS.ROUNDDISCARDColumn);
            }

            public void SetROUNDDISCARDNull() {
                this[this.tableZRPPARAMS.ROUNDDISCARDColumn] = global::System.Convert.DBNull;
            }

            public short PROFIL {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.PROFILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFIL\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PROFILColumn] = value;
                }
            }

            public bool IsPROFILNull() {
                return this.IsNull(this.tableZRPPARAMS.PROFILColumn);
            }

            public void SetPROFILNull() {
                this[this.tableZRPPARAMS.PROFILColumn] = global::System.Convert.DBNull;
            }

            public short NOTSHORTNAME {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.NOTSHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTSHORTNAME\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.NOTSHORTNAMEColumn] = value;
                }
            }

            public bool IsNOTSHORTNAMENull() {
                return this.IsNull(this.tableZRPPARAMS.NOTSHORTNAMEColumn);
            }

            public void SetNOTSHORTNAMENull() {
                this[this.tableZRPPARAMS.NOTSHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            public short PERIODENTERVO {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.PERIODENTERVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIODENTERVO\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PERIODENTERVOColumn] = value;
                }
            }

            public bool IsPERIODENTERVONull() {
                return this.IsNull(this.tableZRPPARAMS.PERIODENTERVOColumn);
            }

            public void SetPERIODENTERVONull() {
                this[this.tableZRPPARAMS.PERIODENTERVOColumn] = global::System.Convert.DBNull;
            }

            public short PERIODAVANS {
                get {
                    try {
                        return ((short)(this[this.tableZRPPARAMS.PERIODAVANSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIODAVANS\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PERIODAVANSColumn] = value;
                }
            }

            public bool IsPERIODAVANSNull() {
                return this.IsNull(this.tableZRPPARAMS.PERIODAVANSColumn);
            }

            public void SetPERIODAVANSNull() {
                this[this.tableZRPPARAMS.PERIODAVANSColumn] = global::System.Convert.DBNull;
            }

            public int PERCENTAVANS {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.PERCENTAVANSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERCENTAVANS\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PERCENTAVANSColumn] = value;
                }
            }

            public bool IsPERCENTAVANSNull() {
                return this.IsNull(this.tableZRPPARAMS.PERCENTAVANSColumn);
            }

            public void SetPERCENTAVANSNull() {
                this[this.tableZRPPARAMS.PERCENTAVANSColumn] = global::System.Convert.DBNull;
            }

            public bool RECALCBOARD {
                get {
                    try {
                        return ((bool)(this[this.tableZRPPARAMS.RECALCBOARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECALCBOARD\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.RECALCBOARDColumn] = value;
                }
            }

            public bool IsRECALCBOARDNull() {
                return this.IsNull(this.tableZRPPARAMS.RECALCBOARDColumn);
            }

            public void SetRECALCBOARDNull() {
                this[this.tableZRPPARAMS.RECALCBOARDColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_UPDVO {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableZRPPARAMS.DT_UPDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UPDVO\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.DT_UPDVOColumn] = value;
                }
            }

            public bool IsDT_UPDVONull() {
                return this.IsNull(this.tableZRPPARAMS.DT_UPDVOColumn);
            }

            public void SetDT_UPDVONull() {
                this[this.tableZRPPARAMS.DT_UPDVOColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DATETIMEEXIT {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableZRPPARAMS.DATETIMEEXITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATETIMEEXIT\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.DATETIMEEXITColumn] = value;
                }
            }

            public bool IsDATETIMEEXITNull() {
                return this.IsNull(this.tableZRPPARAMS.DATETIMEEXITColumn);
            }

            public void SetDATETIMEEXITNull() {
                this[this.tableZRPPARAMS.DATETIMEEXITColumn] = global::System.Convert.DBNull;
            }

            public int COPYOFPLAT {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.COPYOFPLATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COPYOFPLAT\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.COPYOFPLATColumn] = value;
                }
            }

            public bool IsCOPYOFPLATNull() {
                return this.IsNull(this.tableZRPPARAMS.COPYOFPLATColumn);
            }

            public void SetCOPYOFPLATNull() {
                this[this.tableZRPPARAMS.COPYOFPLATColumn] = global::System.Convert.DBNull;
            }

            public int PLATPREFICS {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.PLATPREFICSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATPREFICS\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PLATPREFICSColumn] = value;
                }
            }

            public bool IsPLATPREFICSNull() {
                return this.IsNull(this.tableZRPPARAMS.PLATPREFICSColumn);
            }

            public void SetPLATPREFICSNull() {
                this[this.tableZRPPARAMS.PLATPREFICSColumn] = global::System.Convert.DBNull;
            }

            public int PLATPERIOD {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.PLATPERIODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATPERIOD\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PLATPERIODColumn] = value;
                }
            }

            public bool IsPLATPERIODNull() {
                return this.IsNull(this.tableZRPPARAMS.PLATPERIODColumn);
            }

            public void SetPLATPERIODNull() {
                this[this.tableZRPPARAMS.PLATPERIODColumn] = global::System.Convert.DBNull;
            }

            public int PLATAVTO {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.PLATAVTOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATAVTO\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PLATAVTOColumn] = value;
                }
            }

            public bool IsPLATAVTONull() {
                return this.IsNull(this.tableZRPPARAMS.PLATAVTOColumn);
            }

            public void SetPLATAVTONull() {
                this[this.tableZRPPARAMS.PLATAVTOColumn] = global::System.Convert.DBNull;
            }

            public int PLATCONTROL {
                get {
                    try {
                        return ((int)(this[this.tableZRPPARAMS.PLATCONTROLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATCONTROL\' в таблице \'ZRPPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPPARAMS.PLATCONTROLColumn] = value;
                }
            }

            public bool IsPLATCONTROLNull() {
                return this.IsNull(this.tableZRPPARAMS.PLATCONTROLColumn);
            }

            public void SetPLATCONTROLNull() {
                this[this.tableZRPPARAMS.PLATCONTROLColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class INITPARAMSRowChangeEvent : global::System.EventArgs {

            private INITPARAMSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INITPARAMSRowChangeEvent(INITPARAMSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public INITPARAMSRow Row {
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
        public class UACCRowChangeEvent : global::System.EventArgs {

            private UACCRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UACCRowChangeEvent(UACCRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UACCRow Row {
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
        public class ZRPPARAMSRowChangeEvent : global::System.EventArgs {

            private ZRPPARAMSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPPARAMSRowChangeEvent(ZRPPARAMSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ZRPPARAMSRow Row {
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
