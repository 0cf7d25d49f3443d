namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Boards")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Boards : global::System.Data.DataSet {

        private BOARDBYDAYDataTable tableBOARDBYDAY;

        private BOARDSDataTable tableBOARDS;

        private BOARDVIEWDataTable tableBOARDVIEW;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Boards() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Boards(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public BOARDBYDAYDataTable BOARDBYDAY {
            get {
                return this.tableBOARDBYDAY;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BOARDSDataTable BOARDS {
            get {
                return this.tableBOARDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BOARDVIEWDataTable BOARDVIEW {
            get {
                return this.tableBOARDVIEW;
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
            Boards cln = ((Boards)(base.Clone()));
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
            if ((ds.Tables["BOARDBYDAY"] != null)) {
                base.Tables.Add(new BOARDBYDAYDataTable(ds.Tables["BOARDBYDAY"]));
            }
            if ((ds.Tables["BOARDS"] != null)) {
                base.Tables.Add(new BOARDSDataTable(ds.Tables["BOARDS"]));
            }
            if ((ds.Tables["BOARDVIEW"] != null)) {
                base.Tables.Add(new BOARDVIEWDataTable(ds.Tables["BOARDVIEW"]));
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
            this.tableBOARDBYDAY = ((BOARDBYDAYDataTable)(base.Tables["BOARDBYDAY"]));
            if ((initTable == true)) {
                if ((this.tableBOARDBYDAY != null)) {
                    this.tableBOARDBYDAY.InitVars();
                }
            }
            this.tableBOARDS = ((BOARDSDataTable)(base.Tables["BOARDS"]));
            if ((initTable == true)) {
                if ((this.tableBOARDS != null)) {
                    this.tableBOARDS.InitVars();
                }
            }
            this.tableBOARDVIEW = ((BOARDVIEWDataTable)(base.Tables["BOARDVIEW"]));
            if ((initTable == true)) {
                if ((this.tableBOARDVIEW != null)) {
                    this.tableBOARDVIEW.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Boards";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Boards.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableBOARDBYDAY = new BOARDBYDAYDataTable();
            base.Tables.Add(this.tableBOARDBYDAY);
            this.tableBOARDS = new BOARDSDataTable();
            base.Tables.Add(this.tableBOARDS);
            this.tableBOARDVIEW = new BOARDVIEWDataTable();
            base.Tables.Add(this.tableBOARDVIEW);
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
            Boards ds = new Boards();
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

        public delegate void BOARDBYDAYRowChangeEventHandler(object sender, BOARDBYDAYRowChangeEvent e);

        public delegate void BOARDSRowChangeEventHandler(object sender, BOARDSRowChangeEvent e);

        public delegate void BOARDVIEWRowChangeEventHandler(object sender, BOARDVIEWRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class BOARDBYDAYDataTable : global::System.Data.TypedTableBase<BOARDBYDAYRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDHOUR;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDTYPE;

            private global::System.Data.DataColumn columnHANDVO;

            private global::System.Data.DataColumn columnIDBOARD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDBYDAYDataTable() {
                this.TableName = "BOARDBYDAY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDBYDAYDataTable(global::System.Data.DataTable table) {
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
            protected BOARDBYDAYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DHOURColumn {
                get {
                    return this.columnDHOUR;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn DTYPEColumn {
                get {
                    return this.columnDTYPE;
                }
            }

            public global::System.Data.DataColumn HANDVOColumn {
                get {
                    return this.columnHANDVO;
                }
            }

            public global::System.Data.DataColumn IDBOARDColumn {
                get {
                    return this.columnIDBOARD;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public BOARDBYDAYRow this[int index] {
                get {
                    return ((BOARDBYDAYRow)(this.Rows[index]));
                }
            }

            public event BOARDBYDAYRowChangeEventHandler BOARDBYDAYRowChanging;

            public event BOARDBYDAYRowChangeEventHandler BOARDBYDAYRowChanged;

            public event BOARDBYDAYRowChangeEventHandler BOARDBYDAYRowDeleting;

            public event BOARDBYDAYRowChangeEventHandler BOARDBYDAYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddBOARDBYDAYRow(BOARDBYDAYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDBYDAYRow AddBOARDBYDAYRow(int CODE, double DHOUR, global::System.DateTime DT_RP, int DTYPE, bool HANDVO, int IDBOARD) {
                BOARDBYDAYRow rowBOARDBYDAYRow = ((BOARDBYDAYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DHOUR,
                        DT_RP,
                        DTYPE,
                        HANDVO,
                        IDBOARD};
                rowBOARDBYDAYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBOARDBYDAYRow);
                return rowBOARDBYDAYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                BOARDBYDAYDataTable cln = ((BOARDBYDAYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BOARDBYDAYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDHOUR = base.Columns["DHOUR"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDTYPE = base.Columns["DTYPE"];
                this.columnHANDVO = base.Columns["HANDVO"];
                this.columnIDBOARD = base.Columns["IDBOARD"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDHOUR = new global::System.Data.DataColumn("DHOUR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDHOUR);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDTYPE = new global::System.Data.DataColumn("DTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTYPE);
                this.columnHANDVO = new global::System.Data.DataColumn("HANDVO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHANDVO);
                this.columnIDBOARD = new global::System.Data.DataColumn("IDBOARD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDBOARD);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDBYDAYRow NewBOARDBYDAYRow() {
                return ((BOARDBYDAYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BOARDBYDAYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BOARDBYDAYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BOARDBYDAYRowChanged != null)) {
                    this.BOARDBYDAYRowChanged(this, new BOARDBYDAYRowChangeEvent(((BOARDBYDAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BOARDBYDAYRowChanging != null)) {
                    this.BOARDBYDAYRowChanging(this, new BOARDBYDAYRowChangeEvent(((BOARDBYDAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BOARDBYDAYRowDeleted != null)) {
                    this.BOARDBYDAYRowDeleted(this, new BOARDBYDAYRowChangeEvent(((BOARDBYDAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BOARDBYDAYRowDeleting != null)) {
                    this.BOARDBYDAYRowDeleting(this, new BOARDBYDAYRowChangeEvent(((BOARDBYDAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveBOARDBYDAYRow(BOARDBYDAYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Boards ds = new Boards();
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
                attribute2.FixedValue = "BOARDBYDAYDataTable";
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
        public partial class BOARDSDataTable : global::System.Data.TypedTableBase<BOARDSRow> {

            private global::System.Data.DataColumn columnGRAPHICPLAN;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnDT_EDIT;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnHANDDAYS;

            private global::System.Data.DataColumn columnHANDHOURS;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISRECALCMN;

            private global::System.Data.DataColumn columnISSUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDSDataTable() {
                this.TableName = "BOARDS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDSDataTable(global::System.Data.DataTable table) {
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
            protected BOARDSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DAYSColumn {
                get {
                    return this.columnDAYS;
                }
            }

            public global::System.Data.DataColumn DT_EDITColumn {
                get {
                    return this.columnDT_EDIT;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn HANDDAYSColumn {
                get {
                    return this.columnHANDDAYS;
                }
            }

            public global::System.Data.DataColumn HANDHOURSColumn {
                get {
                    return this.columnHANDHOURS;
                }
            }

            public global::System.Data.DataColumn HOURSColumn {
                get {
                    return this.columnHOURS;
                }
            }

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn ISRECALCMNColumn {
                get {
                    return this.columnISRECALCMN;
                }
            }

            public global::System.Data.DataColumn ISSUMColumn {
                get {
                    return this.columnISSUM;
                }
            }

            public global::System.Data.DataColumn GRAPHICPLANColumn {
                get {
                    return this.columnGRAPHICPLAN;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public BOARDSRow this[int index] {
                get {
                    return ((BOARDSRow)(this.Rows[index]));
                }
            }

            public event BOARDSRowChangeEventHandler BOARDSRowChanging;

            public event BOARDSRowChangeEventHandler BOARDSRowChanged;

            public event BOARDSRowChangeEventHandler BOARDSRowDeleting;

            public event BOARDSRowChangeEventHandler BOARDSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddBOARDSRow(BOARDSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDSRow AddBOARDSRow(int CDVO, int CODE, short DAYS, global::System.DateTime DT_EDIT, global::System.DateTime DT_RP, int GRAPHIC, bool HANDDAYS, bool HANDHOURS, double HOURS, int IDPERS, bool ISRECALCMN, short ISSUM) {
                BOARDSRow rowBOARDSRow = ((BOARDSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDVO,
                        CODE,
                        DAYS,
                        DT_EDIT,
                        DT_RP,
                        GRAPHIC,
                        HANDDAYS,
                        HANDHOURS,
                        HOURS,
                        IDPERS,
                        ISRECALCMN,
                        ISSUM};
                rowBOARDSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBOARDSRow);
                return rowBOARDSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                BOARDSDataTable cln = ((BOARDSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BOARDSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnGRAPHICPLAN = base.Columns["GRAPHICPLAN"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnDT_EDIT = base.Columns["DT_EDIT"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnHANDDAYS = base.Columns["HANDDAYS"];
                this.columnHANDHOURS = base.Columns["HANDHOURS"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISRECALCMN = base.Columns["ISRECALCMN"];
                this.columnISSUM = base.Columns["ISSUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnDT_EDIT = new global::System.Data.DataColumn("DT_EDIT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_EDIT);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnHANDDAYS = new global::System.Data.DataColumn("HANDDAYS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHANDDAYS);
                this.columnHANDHOURS = new global::System.Data.DataColumn("HANDHOURS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHANDHOURS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISRECALCMN = new global::System.Data.DataColumn("ISRECALCMN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISRECALCMN);
                this.columnISSUM = new global::System.Data.DataColumn("ISSUM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUM);
                this.columnGRAPHICPLAN = new global::System.Data.DataColumn("GRAPHICPLAN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHICPLAN);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDSRow NewBOARDSRow() {
                return ((BOARDSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BOARDSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BOARDSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BOARDSRowChanged != null)) {
                    this.BOARDSRowChanged(this, new BOARDSRowChangeEvent(((BOARDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BOARDSRowChanging != null)) {
                    this.BOARDSRowChanging(this, new BOARDSRowChangeEvent(((BOARDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BOARDSRowDeleted != null)) {
                    this.BOARDSRowDeleted(this, new BOARDSRowChangeEvent(((BOARDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BOARDSRowDeleting != null)) {
                    this.BOARDSRowDeleting(this, new BOARDSRowChangeEvent(((BOARDSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveBOARDSRow(BOARDSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Boards ds = new Boards();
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
                attribute2.FixedValue = "BOARDSDataTable";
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
        public partial class BOARDVIEWDataTable : global::System.Data.TypedTableBase<BOARDVIEWRow> {

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCDVONAME;

            private global::System.Data.DataColumn columnCDVONUM;

            private global::System.Data.DataColumn columnCOLOR;

            private global::System.Data.DataColumn columnSCHEME;

            private global::System.Data.DataColumn columnSYMBOL;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDVIEWDataTable() {
                this.TableName = "BOARDVIEW";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDVIEWDataTable(global::System.Data.DataTable table) {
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
            protected BOARDVIEWDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn CDVONAMEColumn {
                get {
                    return this.columnCDVONAME;
                }
            }

            public global::System.Data.DataColumn CDVONUMColumn {
                get {
                    return this.columnCDVONUM;
                }
            }

            public global::System.Data.DataColumn COLORColumn {
                get {
                    return this.columnCOLOR;
                }
            }

            public global::System.Data.DataColumn SCHEMEColumn {
                get {
                    return this.columnSCHEME;
                }
            }

            public global::System.Data.DataColumn SYMBOLColumn {
                get {
                    return this.columnSYMBOL;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public BOARDVIEWRow this[int index] {
                get {
                    return ((BOARDVIEWRow)(this.Rows[index]));
                }
            }

            public event BOARDVIEWRowChangeEventHandler BOARDVIEWRowChanging;

            public event BOARDVIEWRowChangeEventHandler BOARDVIEWRowChanged;

            public event BOARDVIEWRowChangeEventHandler BOARDVIEWRowDeleting;

            public event BOARDVIEWRowChangeEventHandler BOARDVIEWRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddBOARDVIEWRow(BOARDVIEWRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDVIEWRow AddBOARDVIEWRow(int CDVO, string CDVONAME, string CDVONUM, int COLOR, int SCHEME, string SYMBOL, int CODE, int ISCHANGE) {
                BOARDVIEWRow rowBOARDVIEWRow = ((BOARDVIEWRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDVO,
                        CDVONAME,
                        CDVONUM,
                        COLOR,
                        SCHEME,
                        SYMBOL,
                        CODE,
                        ISCHANGE};
                rowBOARDVIEWRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBOARDVIEWRow);
                return rowBOARDVIEWRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                BOARDVIEWDataTable cln = ((BOARDVIEWDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BOARDVIEWDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCDVONAME = base.Columns["CDVONAME"];
                this.columnCDVONUM = base.Columns["CDVONUM"];
                this.columnCOLOR = base.Columns["COLOR"];
                this.columnSCHEME = base.Columns["SCHEME"];
                this.columnSYMBOL = base.Columns["SYMBOL"];
                this.columnCODE = base.Columns["CODE"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCDVONAME = new global::System.Data.DataColumn("CDVONAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVONAME);
                this.columnCDVONUM = new global::System.Data.DataColumn("CDVONUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVONUM);
                this.columnCOLOR = new global::System.Data.DataColumn("COLOR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR);
                this.columnSCHEME = new global::System.Data.DataColumn("SCHEME", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEME);
                this.columnSYMBOL = new global::System.Data.DataColumn("SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYMBOL);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDVIEWRow NewBOARDVIEWRow() {
                return ((BOARDVIEWRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BOARDVIEWRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BOARDVIEWRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BOARDVIEWRowChanged != null)) {
                    this.BOARDVIEWRowChanged(this, new BOARDVIEWRowChangeEvent(((BOARDVIEWRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BOARDVIEWRowChanging != null)) {
                    this.BOARDVIEWRowChanging(this, new BOARDVIEWRowChangeEvent(((BOARDVIEWRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BOARDVIEWRowDeleted != null)) {
                    this.BOARDVIEWRowDeleted(this, new BOARDVIEWRowChangeEvent(((BOARDVIEWRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BOARDVIEWRowDeleting != null)) {
                    this.BOARDVIEWRowDeleting(this, new BOARDVIEWRowChangeEvent(((BOARDVIEWRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveBOARDVIEWRow(BOARDVIEWRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Boards ds = new Boards();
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
                attribute2.FixedValue = "BOARDVIEWDataTable";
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
        public partial class BOARDBYDAYRow : global::System.Data.DataRow {

            private BOARDBYDAYDataTable tableBOARDBYDAY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDBYDAYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableBOARDBYDAY = ((BOARDBYDAYDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableBOARDBYDAY.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.CODEColumn] = value;
                }
            }

            public double DHOUR {
                get {
                    try {
                        return ((double)(this[this.tableBOARDBYDAY.DHOURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DHOUR\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.DHOURColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBOARDBYDAY.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.DT_RPColumn] = value;
                }
            }

            public short DTYPE {
                get {
                    try {
                        return ((short)(this[this.tableBOARDBYDAY.DTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTYPE\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.DTYPEColumn] = value;
                }
            }

            public bool HANDVO {
                get {
                    try {
                        return ((bool)(this[this.tableBOARDBYDAY.HANDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HANDVO\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.HANDVOColumn] = value;
                }
            }

            public int IDBOARD {
                get {
                    try {
                        return ((int)(this[this.tableBOARDBYDAY.IDBOARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDBOARD\' в таблице \'BOARDBYDAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDBYDAY.IDBOARDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableBOARDBYDAY.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableBOARDBYDAY.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDHOURNull() {
                return this.IsNull(this.tableBOARDBYDAY.DHOURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDHOURNull() {
                this[this.tableBOARDBYDAY.DHOURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableBOARDBYDAY.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableBOARDBYDAY.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTYPENull() {
                return this.IsNull(this.tableBOARDBYDAY.DTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTYPENull() {
                this[this.tableBOARDBYDAY.DTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDVONull() {
                return this.IsNull(this.tableBOARDBYDAY.HANDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDVONull() {
                this[this.tableBOARDBYDAY.HANDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDBOARDNull() {
                return this.IsNull(this.tableBOARDBYDAY.IDBOARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDBOARDNull() {
                this[this.tableBOARDBYDAY.IDBOARDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BOARDSRow : global::System.Data.DataRow {

            private BOARDSDataTable tableBOARDS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableBOARDS = ((BOARDSDataTable)(this.Table));
            }

            public int GRAPHICPLAN {
                get {
                    try {
                        return ((int)(this[this.tableBOARDS.GRAPHICPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHICPLAN\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.GRAPHICPLANColumn] = value;
                }
            }

            public bool IsGRAPHICPLANNull() {
                return this.IsNull(this.tableBOARDS.GRAPHICPLANColumn);
            }

            public void SetGRAPHICPLANNull() {
                this[this.tableBOARDS.GRAPHICPLANColumn] = global::System.Convert.DBNull;
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableBOARDS.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.CDVOColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableBOARDS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.CODEColumn] = value;
                }
            }

            public short DAYS {
                get {
                    try {
                        return ((short)(this[this.tableBOARDS.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.DAYSColumn] = value;
                }
            }

            public global::System.DateTime DT_EDIT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBOARDS.DT_EDITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_EDIT\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.DT_EDITColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBOARDS.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.DT_RPColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableBOARDS.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.GRAPHICColumn] = value;
                }
            }

            public bool HANDDAYS {
                get {
                    try {
                        return ((bool)(this[this.tableBOARDS.HANDDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HANDDAYS\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.HANDDAYSColumn] = value;
                }
            }

            public bool HANDHOURS {
                get {
                    try {
                        return ((bool)(this[this.tableBOARDS.HANDHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HANDHOURS\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.HANDHOURSColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableBOARDS.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.HOURSColumn] = value;
                }
            }

            public int IDPERS {
                get {
                    try {
                        return ((int)(this[this.tableBOARDS.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.IDPERSColumn] = value;
                }
            }

            public bool ISRECALCMN {
                get {
                    try {
                        return ((bool)(this[this.tableBOARDS.ISRECALCMNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISRECALCMN\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.ISRECALCMNColumn] = value;
                }
            }

            public short ISSUM {
                get {
                    try {
                        return ((short)(this[this.tableBOARDS.ISSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSUM\' в таблице \'BOARDS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDS.ISSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableBOARDS.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableBOARDS.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableBOARDS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableBOARDS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableBOARDS.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableBOARDS.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_EDITNull() {
                return this.IsNull(this.tableBOARDS.DT_EDITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_EDITNull() {
                this[this.tableBOARDS.DT_EDITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableBOARDS.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableBOARDS.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableBOARDS.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableBOARDS.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDDAYSNull() {
                return this.IsNull(this.tableBOARDS.HANDDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDDAYSNull() {
                this[this.tableBOARDS.HANDDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDHOURSNull() {
                return this.IsNull(this.tableBOARDS.HANDHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDHOURSNull() {
                this[this.tableBOARDS.HANDHOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableBOARDS.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableBOARDS.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableBOARDS.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableBOARDS.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISRECALCMNNull() {
                return this.IsNull(this.tableBOARDS.ISRECALCMNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISRECALCMNNull() {
                this[this.tableBOARDS.ISRECALCMNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSUMNull() {
                return this.IsNull(this.tableBOARDS.ISSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSUMNull() {
                this[this.tableBOARDS.ISSUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BOARDVIEWRow : global::System.Data.DataRow {

            private BOARDVIEWDataTable tableBOARDVIEW;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal BOARDVIEWRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableBOARDVIEW = ((BOARDVIEWDataTable)(this.Table));
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableBOARDVIEW.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.CDVOColumn] = value;
                }
            }

            public string CDVONAME {
                get {
                    try {
                        return ((string)(this[this.tableBOARDVIEW.CDVONAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVONAME\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.CDVONAMEColumn] = value;
                }
            }

            public string CDVONUM {
                get {
                    try {
                        return ((string)(this[this.tableBOARDVIEW.CDVONUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVONUM\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.CDVONUMColumn] = value;
                }
            }

            public int COLOR {
                get {
                    try {
                        return ((int)(this[this.tableBOARDVIEW.COLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COLOR\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.COLORColumn] = value;
                }
            }

            public int SCHEME {
                get {
                    try {
                        return ((int)(this[this.tableBOARDVIEW.SCHEMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SCHEME\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.SCHEMEColumn] = value;
                }
            }

            public string SYMBOL {
                get {
                    try {
                        return ((string)(this[this.tableBOARDVIEW.SYMBOLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SYMBOL\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.SYMBOLColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableBOARDVIEW.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.CODEColumn] = value;
                }
            }

            public int ISCHANGE {
                get {
                    try {
                        return ((int)(this[this.tableBOARDVIEW.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'BOARDVIEW\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableBOARDVIEW.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableBOARDVIEW.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableBOARDVIEW.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONAMENull() {
                return this.IsNull(this.tableBOARDVIEW.CDVONAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONAMENull() {
                this[this.tableBOARDVIEW.CDVONAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONUMNull() {
                return this.IsNull(this.tableBOARDVIEW.CDVONUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONUMNull() {
                this[this.tableBOARDVIEW.CDVONUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOLORNull() {
                return this.IsNull(this.tableBOARDVIEW.COLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOLORNull() {
                this[this.tableBOARDVIEW.COLORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSCHEMENull() {
                return this.IsNull(this.tableBOARDVIEW.SCHEMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSCHEMENull() {
                this[this.tableBOARDVIEW.SCHEMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSYMBOLNull() {
                return this.IsNull(this.tableBOARDVIEW.SYMBOLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSYMBOLNull() {
                this[this.tableBOARDVIEW.SYMBOLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableBOARDVIEW.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableBOARDVIEW.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableBOARDVIEW.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableBOARDVIEW.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class BOARDBYDAYRowChangeEvent : global::System.EventArgs {

            private BOARDBYDAYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDBYDAYRowChangeEvent(BOARDBYDAYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BOARDBYDAYRow Row {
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
        public class BOARDSRowChangeEvent : global::System.EventArgs {

            private BOARDSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDSRowChangeEvent(BOARDSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BOARDSRow Row {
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
        public class BOARDVIEWRowChangeEvent : global::System.EventArgs {

            private BOARDVIEWRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BOARDVIEWRowChangeEvent(BOARDVIEWRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BOARDVIEWRow Row {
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
