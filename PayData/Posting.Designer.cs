namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Posting")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Posting : global::System.Data.DataSet {

        private CALCPOSTDataTable tableCALCPOST;

        private POSTINGDataTable tablePOSTING;

        private POSTINGNAMEDataTable tablePOSTINGNAME;

        private ZRPHBPOSTINGDataTable tableZRPHBPOSTING;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Posting() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Posting(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CALCPOSTDataTable CALCPOST {
            get {
                return this.tableCALCPOST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public POSTINGDataTable POSTING {
            get {
                return this.tablePOSTING;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public POSTINGNAMEDataTable POSTINGNAME {
            get {
                return this.tablePOSTINGNAME;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ZRPHBPOSTINGDataTable ZRPHBPOSTING {
            get {
                return this.tableZRPHBPOSTING;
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
            Posting cln = ((Posting)(base.Clone()));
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
            if ((ds.Tables["CALCPOST"] != null)) {
                base.Tables.Add(new CALCPOSTDataTable(ds.Tables["CALCPOST"]));
            }
            if ((ds.Tables["POSTING"] != null)) {
                base.Tables.Add(new POSTINGDataTable(ds.Tables["POSTING"]));
            }
            if ((ds.Tables["POSTINGNAME"] != null)) {
                base.Tables.Add(new POSTINGNAMEDataTable(ds.Tables["POSTINGNAME"]));
            }
            if ((ds.Tables["ZRPHBPOSTING"] != null)) {
                base.Tables.Add(new ZRPHBPOSTINGDataTable(ds.Tables["ZRPHBPOSTING"]));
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
            this.tableCALCPOST = ((CALCPOSTDataTable)(base.Tables["CALCPOST"]));
            if ((initTable == true)) {
                if ((this.tableCALCPOST != null)) {
                    this.tableCALCPOST.InitVars();
                }
            }
            this.tablePOSTING = ((POSTINGDataTable)(base.Tables["POSTING"]));
            if ((initTable == true)) {
                if ((this.tablePOSTING != null)) {
                    this.tablePOSTING.InitVars();
                }
            }
            this.tablePOSTINGNAME = ((POSTINGNAMEDataTable)(base.Tables["POSTINGNAME"]));
            if ((initTable == true)) {
                if ((this.tablePOSTINGNAME != null)) {
                    this.tablePOSTINGNAME.InitVars();
                }
            }
            this.tableZRPHBPOSTING = ((ZRPHBPOSTINGDataTable)(base.Tables["ZRPHBPOSTING"]));
            if ((initTable == true)) {
                if ((this.tableZRPHBPOSTING != null)) {
                    this.tableZRPHBPOSTING.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Posting";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Posting.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCALCPOST = new CALCPOSTDataTable();
            base.Tables.Add(this.tableCALCPOST);
            this.tablePOSTING = new POSTINGDataTable();
            base.Tables.Add(this.tablePOSTING);
            this.tablePOSTINGNAME = new POSTINGNAMEDataTable();
            base.Tables.Add(this.tablePOSTINGNAME);
            this.tableZRPHBPOSTING = new ZRPHBPOSTINGDataTable();
            base.Tables.Add(this.tableZRPHBPOSTING);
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
            Posting ds = new Posting();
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

        public delegate void CALCPOSTRowChangeEventHandler(object sender, CALCPOSTRowChangeEvent e);

        public delegate void POSTINGRowChangeEventHandler(object sender, POSTINGRowChangeEvent e);

        public delegate void POSTINGNAMERowChangeEventHandler(object sender, POSTINGNAMERowChangeEvent e);

        public delegate void ZRPHBPOSTINGRowChangeEventHandler(object sender, ZRPHBPOSTINGRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CALCPOSTDataTable : global::System.Data.TypedTableBase<CALCPOSTRow> {

            private global::System.Data.DataColumn columnCD_POST;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnDEBET;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnKREDIT;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnRSUMEXT;

            private global::System.Data.DataColumn columnVO_TYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPOSTDataTable() {
                this.TableName = "CALCPOST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPOSTDataTable(global::System.Data.DataTable table) {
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
            protected CALCPOSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CD_POSTColumn {
                get {
                    return this.columnCD_POST;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn DEBETColumn {
                get {
                    return this.columnDEBET;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn KREDITColumn {
                get {
                    return this.columnKREDIT;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn RSUMEXTColumn {
                get {
                    return this.columnRSUMEXT;
                }
            }

            public global::System.Data.DataColumn VO_TYPEColumn {
                get {
                    return this.columnVO_TYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCPOSTRow this[int index] {
                get {
                    return ((CALCPOSTRow)(this.Rows[index]));
                }
            }

            public event CALCPOSTRowChangeEventHandler CALCPOSTRowChanging;

            public event CALCPOSTRowChangeEventHandler CALCPOSTRowChanged;

            public event CALCPOSTRowChangeEventHandler CALCPOSTRowDeleting;

            public event CALCPOSTRowChangeEventHandler CALCPOSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCPOSTRow(CALCPOSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPOSTRow AddCALCPOSTRow(int CD_POST, string CDVO, string DEBET, global::System.DateTime DT_RP, long IDPERS, string KREDIT, string NAME, decimal RSUM, string RSUMEXT, int VO_TYPE) {
                CALCPOSTRow rowCALCPOSTRow = ((CALCPOSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CD_POST,
                        CDVO,
                        DEBET,
                        DT_RP,
                        IDPERS,
                        KREDIT,
                        NAME,
                        RSUM,
                        RSUMEXT,
                        VO_TYPE};
                rowCALCPOSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCPOSTRow);
                return rowCALCPOSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCPOSTDataTable cln = ((CALCPOSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCPOSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCD_POST = base.Columns["CD_POST"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnDEBET = base.Columns["DEBET"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnKREDIT = base.Columns["KREDIT"];
                this.columnNAME = base.Columns["NAME"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnRSUMEXT = base.Columns["RSUMEXT"];
                this.columnVO_TYPE = base.Columns["VO_TYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCD_POST = new global::System.Data.DataColumn("CD_POST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCD_POST);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnDEBET = new global::System.Data.DataColumn("DEBET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBET);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnKREDIT = new global::System.Data.DataColumn("KREDIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKREDIT);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnRSUMEXT = new global::System.Data.DataColumn("RSUMEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMEXT);
                this.columnVO_TYPE = new global::System.Data.DataColumn("VO_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVO_TYPE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPOSTRow NewCALCPOSTRow() {
                return ((CALCPOSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCPOSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCPOSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCPOSTRowChanged != null)) {
                    this.CALCPOSTRowChanged(this, new CALCPOSTRowChangeEvent(((CALCPOSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCPOSTRowChanging != null)) {
                    this.CALCPOSTRowChanging(this, new CALCPOSTRowChangeEvent(((CALCPOSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCPOSTRowDeleted != null)) {
                    this.CALCPOSTRowDeleted(this, new CALCPOSTRowChangeEvent(((CALCPOSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCPOSTRowDeleting != null)) {
                    this.CALCPOSTRowDeleting(this, new CALCPOSTRowChangeEvent(((CALCPOSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCPOSTRow(CALCPOSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Posting ds = new Posting();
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
                attribute2.FixedValue = "CALCPOSTDataTable";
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
        public partial class POSTINGDataTable : global::System.Data.TypedTableBase<POSTINGRow> {

            private global::System.Data.DataColumn columnCDPOSTING;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGDataTable() {
                this.TableName = "POSTING";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal POSTINGDataTable(global::System.Data.DataTable table) {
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
            protected POSTINGDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDPOSTINGColumn {
                get {
                    return this.columnCDPOSTING;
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

            public POSTINGRow this[int index] {
                get {
                    return ((POSTINGRow)(this.Rows[index]));
                }
            }

            public event POSTINGRowChangeEventHandler POSTINGRowChanging;

            public event POSTINGRowChangeEventHandler POSTINGRowChanged;

            public event POSTINGRowChangeEventHandler POSTINGRowDeleting;

            public event POSTINGRowChangeEventHandler POSTINGRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPOSTINGRow(POSTINGRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGRow AddPOSTINGRow(int CDPOSTING, int CODE, int ISCHANGE) {
                POSTINGRow rowPOSTINGRow = ((POSTINGRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDPOSTING,
                        CODE,
                        ISCHANGE};
                rowPOSTINGRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPOSTINGRow);
                return rowPOSTINGRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                POSTINGDataTable cln = ((POSTINGDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new POSTINGDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCDPOSTING = base.Columns["CDPOSTING"];
                this.columnCODE = base.Columns["CODE"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDPOSTING = new global::System.Data.DataColumn("CDPOSTING", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDPOSTING);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGRow NewPOSTINGRow() {
                return ((POSTINGRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new POSTINGRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(POSTINGRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.POSTINGRowChanged != null)) {
                    this.POSTINGRowChanged(this, new POSTINGRowChangeEvent(((POSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.POSTINGRowChanging != null)) {
                    this.POSTINGRowChanging(this, new POSTINGRowChangeEvent(((POSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.POSTINGRowDeleted != null)) {
                    this.POSTINGRowDeleted(this, new POSTINGRowChangeEvent(((POSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.POSTINGRowDeleting != null)) {
                    this.POSTINGRowDeleting(this, new POSTINGRowChangeEvent(((POSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePOSTINGRow(POSTINGRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Posting ds = new Posting();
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
                attribute2.FixedValue = "POSTINGDataTable";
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
        public partial class POSTINGNAMEDataTable : global::System.Data.TypedTableBase<POSTINGNAMERow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDEBET;

            private global::System.Data.DataColumn columnKREDIT;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGNAMEDataTable() {
                this.TableName = "POSTINGNAME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal POSTINGNAMEDataTable(global::System.Data.DataTable table) {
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
            protected POSTINGNAMEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DEBETColumn {
                get {
                    return this.columnDEBET;
                }
            }

            public global::System.Data.DataColumn KREDITColumn {
                get {
                    return this.columnKREDIT;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public POSTINGNAMERow this[int index] {
                get {
                    return ((POSTINGNAMERow)(this.Rows[index]));
                }
            }

            public event POSTINGNAMERowChangeEventHandler POSTINGNAMERowChanging;

            public event POSTINGNAMERowChangeEventHandler POSTINGNAMERowChanged;

            public event POSTINGNAMERowChangeEventHandler POSTINGNAMERowDeleting;

            public event POSTINGNAMERowChangeEventHandler POSTINGNAMERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPOSTINGNAMERow(POSTINGNAMERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGNAMERow AddPOSTINGNAMERow(int CODE, string DEBET, string KREDIT, string NAME) {
                POSTINGNAMERow rowPOSTINGNAMERow = ((POSTINGNAMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DEBET,
                        KREDIT,
                        NAME};
                rowPOSTINGNAMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPOSTINGNAMERow);
                return rowPOSTINGNAMERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                POSTINGNAMEDataTable cln = ((POSTINGNAMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new POSTINGNAMEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDEBET = base.Columns["DEBET"];
                this.columnKREDIT = base.Columns["KREDIT"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDEBET = new global::System.Data.DataColumn("DEBET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBET);
                this.columnKREDIT = new global::System.Data.DataColumn("KREDIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKREDIT);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGNAMERow NewPOSTINGNAMERow() {
                return ((POSTINGNAMERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new POSTINGNAMERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(POSTINGNAMERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.POSTINGNAMERowChanged != null)) {
                    this.POSTINGNAMERowChanged(this, new POSTINGNAMERowChangeEvent(((POSTINGNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.POSTINGNAMERowChanging != null)) {
                    this.POSTINGNAMERowChanging(this, new POSTINGNAMERowChangeEvent(((POSTINGNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.POSTINGNAMERowDeleted != null)) {
                    this.POSTINGNAMERowDeleted(this, new POSTINGNAMERowChangeEvent(((POSTINGNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.POSTINGNAMERowDeleting != null)) {
                    this.POSTINGNAMERowDeleting(this, new POSTINGNAMERowChangeEvent(((POSTINGNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePOSTINGNAMERow(POSTINGNAMERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Posting ds = new Posting();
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
                attribute2.FixedValue = "POSTINGNAMEDataTable";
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
        public partial class ZRPHBPOSTINGDataTable : global::System.Data.TypedTableBase<ZRPHBPOSTINGRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnDEBET;

            private global::System.Data.DataColumn columnDEBET_NAME;

            private global::System.Data.DataColumn columnKREDIT;

            private global::System.Data.DataColumn columnKREDIT_NAME;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnPOST_TYPE;

            private global::System.Data.DataColumn columnPOST_SUM;

            private global::System.Data.DataColumn columnPOST_SUBDIV;

            private global::System.Data.DataColumn columnPOST_CALC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPHBPOSTINGDataTable() {
                this.TableName = "ZRPHBPOSTING";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ZRPHBPOSTINGDataTable(global::System.Data.DataTable table) {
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
            protected ZRPHBPOSTINGDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn DEBETColumn {
                get {
                    return this.columnDEBET;
                }
            }

            public global::System.Data.DataColumn DEBET_NAMEColumn {
                get {
                    return this.columnDEBET_NAME;
                }
            }

            public global::System.Data.DataColumn KREDITColumn {
                get {
                    return this.columnKREDIT;
                }
            }

            public global::System.Data.DataColumn KREDIT_NAMEColumn {
                get {
                    return this.columnKREDIT_NAME;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn POST_TYPEColumn {
                get {
                    return this.columnPOST_TYPE;
                }
            }

            public global::System.Data.DataColumn POST_SUMColumn {
                get {
                    return this.columnPOST_SUM;
                }
            }

            public global::System.Data.DataColumn POST_SUBDIVColumn {
                get {
                    return this.columnPOST_SUBDIV;
                }
            }

            public global::System.Data.DataColumn POST_CALCColumn {
                get {
                    return this.columnPOST_CALC;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ZRPHBPOSTINGRow this[int index] {
                get {
                    return ((ZRPHBPOSTINGRow)(this.Rows[index]));
                }
            }

            public event ZRPHBPOSTINGRowChangeEventHandler ZRPHBPOSTINGRowChanging;

            public event ZRPHBPOSTINGRowChangeEventHandler ZRPHBPOSTINGRowChanged;

            public event ZRPHBPOSTINGRowChangeEventHandler ZRPHBPOSTINGRowDeleting;

            public event ZRPHBPOSTINGRowChangeEventHandler ZRPHBPOSTINGRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddZRPHBPOSTINGRow(ZRPHBPOSTINGRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPHBPOSTINGRow AddZRPHBPOSTINGRow() {
                ZRPHBPOSTINGRow rowZRPHBPOSTINGRow = ((ZRPHBPOSTINGRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowZRPHBPOSTINGRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowZRPHBPOSTINGRow);
                return rowZRPHBPOSTINGRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ZRPHBPOSTINGDataTable cln = ((ZRPHBPOSTINGDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ZRPHBPOSTINGDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnDEBET = base.Columns["DEBET"];
                this.columnDEBET_NAME = base.Columns["DEBET_NAME"];
                this.columnKREDIT = base.Columns["KREDIT"];
                this.columnKREDIT_NAME = base.Columns["KREDIT_NAME"];
                this.columnNAME = base.Columns["NAME"];
                this.columnPOST_TYPE = base.Columns["POST_TYPE"];
                this.columnPOST_SUM = base.Columns["POST_SUM"];
                this.columnPOST_SUBDIV = base.Columns["POST_SUBDIV"];
                this.columnPOST_CALC = base.Columns["POST_CALC"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnDEBET = new global::System.Data.DataColumn("DEBET", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBET);
                this.columnDEBET_NAME = new global::System.Data.DataColumn("DEBET_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEBET_NAME);
                this.columnKREDIT = new global::System.Data.DataColumn("KREDIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKREDIT);
                this.columnKREDIT_NAME = new global::System.Data.DataColumn("KREDIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKREDIT_NAME);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnPOST_TYPE = new global::System.Data.DataColumn("POST_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_TYPE);
                this.columnPOST_SUM = new global::System.Data.DataColumn("POST_SUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_SUM);
                this.columnPOST_SUBDIV = new global::System.Data.DataColumn("POST_SUBDIV", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_SUBDIV);
                this.columnPOST_CALC = new global::System.Data.DataColumn("POST_CALC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST_CALC);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPHBPOSTINGRow NewZRPHBPOSTINGRow() {
                return ((ZRPHBPOSTINGRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ZRPHBPOSTINGRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ZRPHBPOSTINGRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ZRPHBPOSTINGRowChanged != null)) {
                    this.ZRPHBPOSTINGRowChanged(this, new ZRPHBPOSTINGRowChangeEvent(((ZRPHBPOSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ZRPHBPOSTINGRowChanging != null)) {
                    this.ZRPHBPOSTINGRowChanging(this, new ZRPHBPOSTINGRowChangeEvent(((ZRPHBPOSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ZRPHBPOSTINGRowDeleted != null)) {
                    this.ZRPHBPOSTINGRowDeleted(this, new ZRPHBPOSTINGRowChangeEvent(((ZRPHBPOSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ZRPHBPOSTINGRowDeleting != null)) {
                    this.ZRPHBPOSTINGRowDeleting(this, new ZRPHBPOSTINGRowChangeEvent(((ZRPHBPOSTINGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveZRPHBPOSTINGRow(ZRPHBPOSTINGRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Posting ds = new Posting();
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
                attribute2.FixedValue = "ZRPHBPOSTINGDataTable";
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
        public partial class CALCPOSTRow : global::System.Data.DataRow {

            private CALCPOSTDataTable tableCALCPOST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPOSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCPOST = ((CALCPOSTDataTable)(this.Table));
            }

            public int CD_POST {
                get {
                    try {
                        return ((int)(this[this.tableCALCPOST.CD_POSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CD_POST\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.CD_POSTColumn] = value;
                }
            }

            public string CDVO {
                get {
                    try {
                        return ((string)(this[this.tableCALCPOST.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.CDVOColumn] = value;
                }
            }

            public string DEBET {
                get {
                    try {
                        return ((string)(this[this.tableCALCPOST.DEBETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEBET\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.DEBETColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPOST.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.DT_RPColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableCALCPOST.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.IDPERSColumn] = value;
                }
            }

            public string KREDIT {
                get {
                    try {
                        return ((string)(this[this.tableCALCPOST.KREDITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KREDIT\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.KREDITColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCALCPOST.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.NAMEColumn] = value;
                }
            }

            public decimal RSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCPOST.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.RSUMColumn] = value;
                }
            }

            public string RSUMEXT {
                get {
                    try {
                        return ((string)(this[this.tableCALCPOST.RSUMEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMEXT\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.RSUMEXTColumn] = value;
                }
            }

            public int VO_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableCALCPOST.VO_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VO_TYPE\' в таблице \'CALCPOST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPOST.VO_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCD_POSTNull() {
                return this.IsNull(this.tableCALCPOST.CD_POSTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCD_POSTNull() {
                this[this.tableCALCPOST.CD_POSTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableCALCPOST.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableCALCPOST.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEBETNull() {
                return this.IsNull(this.tableCALCPOST.DEBETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEBETNull() {
                this[this.tableCALCPOST.DEBETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableCALCPOST.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableCALCPOST.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableCALCPOST.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableCALCPOST.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKREDITNull() {
                return this.IsNull(this.tableCALCPOST.KREDITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKREDITNull() {
                this[this.tableCALCPOST.KREDITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCALCPOST.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCALCPOST.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCPOST.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCPOST.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMEXTNull() {
                return this.IsNull(this.tableCALCPOST.RSUMEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMEXTNull() {
                this[this.tableCALCPOST.RSUMEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVO_TYPENull() {
                return this.IsNull(this.tableCALCPOST.VO_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVO_TYPENull() {
                this[this.tableCALCPOST.VO_TYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class POSTINGRow : global::System.Data.DataRow {

            private POSTINGDataTable tablePOSTING;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal POSTINGRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePOSTING = ((POSTINGDataTable)(this.Table));
            }

            public int CDPOSTING {
                get {
                    try {
                        return ((int)(this[this.tablePOSTING.CDPOSTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDPOSTING\' в таблице \'POSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTING.CDPOSTINGColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tablePOSTING.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'POSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTING.CODEColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tablePOSTING.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'POSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTING.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDPOSTINGNull() {
                return this.IsNull(this.tablePOSTING.CDPOSTINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDPOSTINGNull() {
                this[this.tablePOSTING.CDPOSTINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tablePOSTING.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tablePOSTING.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tablePOSTING.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tablePOSTING.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class POSTINGNAMERow : global::System.Data.DataRow {

            private POSTINGNAMEDataTable tablePOSTINGNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal POSTINGNAMERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePOSTINGNAME = ((POSTINGNAMEDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tablePOSTINGNAME.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'POSTINGNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTINGNAME.CODEColumn] = value;
                }
            }

            public string DEBET {
                get {
                    try {
                        return ((string)(this[this.tablePOSTINGNAME.DEBETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEBET\' в таблице \'POSTINGNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTINGNAME.DEBETColumn] = value;
                }
            }

            public string KREDIT {
                get {
                    try {
                        return ((string)(this[this.tablePOSTINGNAME.KREDITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KREDIT\' в таблице \'POSTINGNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTINGNAME.KREDITColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tablePOSTINGNAME.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'POSTINGNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePOSTINGNAME.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tablePOSTINGNAME.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tablePOSTINGNAME.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEBETNull() {
                return this.IsNull(this.tablePOSTINGNAME.DEBETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEBETNull() {
                this[this.tablePOSTINGNAME.DEBETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKREDITNull() {
                return this.IsNull(this.tablePOSTINGNAME.KREDITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKREDITNull() {
                this[this.tablePOSTINGNAME.KREDITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tablePOSTINGNAME.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tablePOSTINGNAME.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ZRPHBPOSTINGRow : global::System.Data.DataRow {

            private ZRPHBPOSTINGDataTable tableZRPHBPOSTING;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ZRPHBPOSTINGRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableZRPHBPOSTING = ((ZRPHBPOSTINGDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableZRPHBPOSTING.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.CODEColumn] = value;
                }
            }

            public bool IsCODENull() {
                return this.IsNull(this.tableZRPHBPOSTING.CODEColumn);
            }

            public void SetCODENull() {
                this[this.tableZRPHBPOSTING.CODEColumn] = global::System.Convert.DBNull;
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableZRPHBPOSTING.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.NUMColumn] = value;
                }
            }

            public bool IsNUMNull() {
                return this.IsNull(this.tableZRPHBPOSTING.NUMColumn);
            }

            public void SetNUMNull() {
                this[this.tableZRPHBPOSTING.NUMColumn] = global::System.Convert.DBNull;
            }

            public int DEBET {
                get {
                    try {
                        return ((int)(this[this.tableZRPHBPOSTING.DEBETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEBET\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.DEBETColumn] = value;
                }
            }

            public bool IsDEBETNull() {
                return this.IsNull(this.tableZRPHBPOSTING.DEBETColumn);
            }

            public void SetDEBETNull() {
                this[this.tableZRPHBPOSTING.DEBETColumn] = global::System.Convert.DBNull;
            }

            public string DEBET_NAME {
                get {
                    try {
                        return ((string)(this[this.tableZRPHBPOSTING.DEBET_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEBET_NAME\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.DEBET_NAMEColumn] = value;
                }
            }

            public bool IsDEBET_NAMENull() {
                return this.IsNull(this.tableZRPHBPOSTING.DEBET_NAMEColumn);
            }

            public void SetDEBET_NAMENull() {
                this[this.tableZRPHBPOSTING.DEBET_NAMEColumn] = global::System.Convert.DBNull;
            }

            public int KREDIT {
                get {
                    try {
                        return ((int)(this[this.tableZRPHBPOSTING.KREDITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KREDIT\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.KREDITColumn] = value;
                }
            }

            public bool IsKREDITNull() {
                return this.IsNull(this.tableZRPHBPOSTING.KREDITColumn);
            }

            public void SetKREDITNull() {
                this[this.tableZRPHBPOSTING.KREDITColumn] = global::System.Convert.DBNull;
            }

            public string KREDIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableZRPHBPOSTING.KREDIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KREDIT_NAME\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.KREDIT_NAMEColumn] = value;
                }
            }

            public bool IsKREDIT_NAMENull() {
                return this.IsNull(this.tableZRPHBPOSTING.KREDIT_NAMEColumn);
            }

            public void SetKREDIT_NAMENull() {
                this[this.tableZRPHBPOSTING.KREDIT_NAMEColumn] = global::System.Convert.DBNull;
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableZRPHBPOSTING.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.NAMEColumn] = value;
                }
            }

            public bool IsNAMENull() {
                return this.IsNull(this.tableZRPHBPOSTING.NAMEColumn);
            }

            public void SetNAMENull() {
                this[this.tableZRPHBPOSTING.NAMEColumn] = global::System.Convert.DBNull;
            }

            public short POST_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableZRPHBPOSTING.POST_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POST_TYPE\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.POST_TYPEColumn] = value;
                }
            }

            public bool IsPOST_TYPENull() {
                return this.IsNull(this.tableZRPHBPOSTING.POST_TYPEColumn);
            }

            public void SetPOST_TYPENull() {
                this[this.tableZRPHBPOSTING.POST_TYPEColumn] = global::System.Convert.DBNull;
            }

            public double POST_SUM {
                get {
                    try {
                        return ((double)(this[this.tableZRPHBPOSTING.POST_SUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POST_SUM\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.POST_SUMColumn] = value;
                }
            }

            public bool IsPOST_SUMNull() {
                return this.IsNull(this.tableZRPHBPOSTING.POST_SUMColumn);
            }

            public void SetPOST_SUMNull() {
                this[this.tableZRPHBPOSTING.POST_SUMColumn] = global::System.Convert.DBNull;
            }

            public short POST_SUBDIV {
                get {
                    try {
                        return ((short)(this[this.tableZRPHBPOSTING.POST_SUBDIVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POST_SUBDIV\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.POST_SUBDIVColumn] = value;
                }
            }

            public bool IsPOST_SUBDIVNull() {
                return this.IsNull(this.tableZRPHBPOSTING.POST_SUBDIVColumn);
            }

            public void SetPOST_SUBDIVNull() {
                this[this.tableZRPHBPOSTING.POST_SUBDIVColumn] = global::System.Convert.DBNull;
            }

            public short POST_CALC {
                get {
                    try {
                        return ((short)(this[this.tableZRPHBPOSTING.POST_CALCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POST_CALC\' в таблице \'ZRPHBPOSTING\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableZRPHBPOSTING.POST_CALCColumn] = value;
                }
            }

            public bool IsPOST_CALCNull() {
                return this.IsNull(this.tableZRPHBPOSTING.POST_CALCColumn);
            }

            public void SetPOST_CALCNull() {
                this[this.tableZRPHBPOSTING.POST_CALCColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CALCPOSTRowChangeEvent : global::System.EventArgs {

            private CALCPOSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPOSTRowChangeEvent(CALCPOSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCPOSTRow Row {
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
        public class POSTINGRowChangeEvent : global::System.EventArgs {

            private POSTINGRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGRowChangeEvent(POSTINGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public POSTINGRow Row {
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
        public class POSTINGNAMERowChangeEvent : global::System.EventArgs {

            private POSTINGNAMERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public POSTINGNAMERowChangeEvent(POSTINGNAMERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public POSTINGNAMERow Row {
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
        public class ZRPHBPOSTINGRowChangeEvent : global::System.EventArgs {

            private ZRPHBPOSTINGRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ZRPHBPOSTINGRowChangeEvent(ZRPHBPOSTINGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ZRPHBPOSTINGRow Row {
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
