namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Graphic")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Graphic : global::System.Data.DataSet {

        private CALENDARDataTable tableCALENDAR;

        private CYCLEDataTable tableCYCLE;

        private GRAPHICDataTable tableGRAPHIC;

        private GRAPHICHANDDataTable tableGRAPHICHAND;

        private PLANTIMEDataTable tablePLANTIME;

        private FACTTIMEDataTable tableFACTTIME;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Graphic() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Graphic(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CALENDARDataTable CALENDAR {
            get {
                return this.tableCALENDAR;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CYCLEDataTable CYCLE {
            get {
                return this.tableCYCLE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GRAPHICDataTable GRAPHIC {
            get {
                return this.tableGRAPHIC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GRAPHICHANDDataTable GRAPHICHAND {
            get {
                return this.tableGRAPHICHAND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PLANTIMEDataTable PLANTIME {
            get {
                return this.tablePLANTIME;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FACTTIMEDataTable FACTTIME {
            get {
                return this.tableFACTTIME;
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
            Graphic cln = ((Graphic)(base.Clone()));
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
            if ((ds.Tables["CALENDAR"] != null)) {
                base.Tables.Add(new CALENDARDataTable(ds.Tables["CALENDAR"]));
            }
            if ((ds.Tables["CYCLE"] != null)) {
                base.Tables.Add(new CYCLEDataTable(ds.Tables["CYCLE"]));
            }
            if ((ds.Tables["GRAPHIC"] != null)) {
                base.Tables.Add(new GRAPHICDataTable(ds.Tables["GRAPHIC"]));
            }
            if ((ds.Tables["GRAPHICHAND"] != null)) {
                base.Tables.Add(new GRAPHICHANDDataTable(ds.Tables["GRAPHICHAND"]));
            }
            if ((ds.Tables["PLANTIME"] != null)) {
                base.Tables.Add(new PLANTIMEDataTable(ds.Tables["PLANTIME"]));
            }
            if ((ds.Tables["FACTTIME"] != null)) {
                base.Tables.Add(new FACTTIMEDataTable(ds.Tables["FACTTIME"]));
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
            this.tableCALENDAR = ((CALENDARDataTable)(base.Tables["CALENDAR"]));
            if ((initTable == true)) {
                if ((this.tableCALENDAR != null)) {
                    this.tableCALENDAR.InitVars();
                }
            }
            this.tableCYCLE = ((CYCLEDataTable)(base.Tables["CYCLE"]));
            if ((initTable == true)) {
                if ((this.tableCYCLE != null)) {
                    this.tableCYCLE.InitVars();
                }
            }
            this.tableGRAPHIC = ((GRAPHICDataTable)(base.Tables["GRAPHIC"]));
            if ((initTable == true)) {
                if ((this.tableGRAPHIC != null)) {
                    this.tableGRAPHIC.InitVars();
                }
            }
            this.tableGRAPHICHAND = ((GRAPHICHANDDataTable)(base.Tables["GRAPHICHAND"]));
            if ((initTable == true)) {
                if ((this.tableGRAPHICHAND != null)) {
                    this.tableGRAPHICHAND.InitVars();
                }
            }
            this.tablePLANTIME = ((PLANTIMEDataTable)(base.Tables["PLANTIME"]));
            if ((initTable == true)) {
                if ((this.tablePLANTIME != null)) {
                    this.tablePLANTIME.InitVars();
                }
            }
            this.tableFACTTIME = ((FACTTIMEDataTable)(base.Tables["FACTTIME"]));
            if ((initTable == true)) {
                if ((this.tableFACTTIME != null)) {
                    this.tableFACTTIME.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Graphic";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Graphic.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCALENDAR = new CALENDARDataTable();
            base.Tables.Add(this.tableCALENDAR);
            this.tableCYCLE = new CYCLEDataTable();
            base.Tables.Add(this.tableCYCLE);
            this.tableGRAPHIC = new GRAPHICDataTable();
            base.Tables.Add(this.tableGRAPHIC);
            this.tableGRAPHICHAND = new GRAPHICHANDDataTable();
            base.Tables.Add(this.tableGRAPHICHAND);
            this.tablePLANTIME = new PLANTIMEDataTable();
            base.Tables.Add(this.tablePLANTIME);
            this.tableFACTTIME = new FACTTIMEDataTable();
            base.Tables.Add(this.tableFACTTIME);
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
            Graphic ds = new Graphic();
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

        public delegate void CALENDARRowChangeEventHandler(object sender, CALENDARRowChangeEvent e);

        public delegate void CYCLERowChangeEventHandler(object sender, CYCLERowChangeEvent e);

        public delegate void GRAPHICRowChangeEventHandler(object sender, GRAPHICRowChangeEvent e);

        public delegate void GRAPHICHANDRowChangeEventHandler(object sender, GRAPHICHANDRowChangeEvent e);

        public delegate void PLANTIMERowChangeEventHandler(object sender, PLANTIMERowChangeEvent e);

        public delegate void FACTTIMERowChangeEventHandler(object sender, FACTTIMERowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CALENDARDataTable : global::System.Data.TypedTableBase<CALENDARRow> {

            private global::System.Data.DataColumn columnDAY_TYPE;

            private global::System.Data.DataColumn columnDAYLEN;

            private global::System.Data.DataColumn columnDT_PER;

            private global::System.Data.DataColumn columnEVENING;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnNIGHTBEG;

            private global::System.Data.DataColumn columnNIGHTEND;

            private global::System.Data.DataColumn columnNORMHOURS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALENDARDataTable() {
                this.TableName = "CALENDAR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALENDARDataTable(global::System.Data.DataTable table) {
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
            protected CALENDARDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DAY_TYPEColumn {
                get {
                    return this.columnDAY_TYPE;
                }
            }

            public global::System.Data.DataColumn DAYLENColumn {
                get {
                    return this.columnDAYLEN;
                }
            }

            public global::System.Data.DataColumn DT_PERColumn {
                get {
                    return this.columnDT_PER;
                }
            }

            public global::System.Data.DataColumn EVENINGColumn {
                get {
                    return this.columnEVENING;
                }
            }

            public global::System.Data.DataColumn HOURSColumn {
                get {
                    return this.columnHOURS;
                }
            }

            public global::System.Data.DataColumn NIGHTBEGColumn {
                get {
                    return this.columnNIGHTBEG;
                }
            }

            public global::System.Data.DataColumn NIGHTENDColumn {
                get {
                    return this.columnNIGHTEND;
                }
            }

            public global::System.Data.DataColumn NORMHOURSColumn {
                get {
                    return this.columnNORMHOURS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALENDARRow this[int index] {
                get {
                    return ((CALENDARRow)(this.Rows[index]));
                }
            }

            public event CALENDARRowChangeEventHandler CALENDARRowChanging;

            public event CALENDARRowChangeEventHandler CALENDARRowChanged;

            public event CALENDARRowChangeEventHandler CALENDARRowDeleting;

            public event CALENDARRowChangeEventHandler CALENDARRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALENDARRow(CALENDARRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALENDARRow AddCALENDARRow(short DAY_TYPE, double DAYLEN, global::System.DateTime DT_PER, double EVENING, double HOURS, double NIGHTBEG, double NIGHTEND, double NORMHOURS) {
                CALENDARRow rowCALENDARRow = ((CALENDARRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DAY_TYPE,
                        DAYLEN,
                        DT_PER,
                        EVENING,
                        HOURS,
                        NIGHTBEG,
                        NIGHTEND,
                        NORMHOURS};
                rowCALENDARRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALENDARRow);
                return rowCALENDARRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALENDARDataTable cln = ((CALENDARDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALENDARDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDAY_TYPE = base.Columns["DAY_TYPE"];
                this.columnDAYLEN = base.Columns["DAYLEN"];
                this.columnDT_PER = base.Columns["DT_PER"];
                this.columnEVENING = base.Columns["EVENING"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnNIGHTBEG = base.Columns["NIGHTBEG"];
                this.columnNIGHTEND = base.Columns["NIGHTEND"];
                this.columnNORMHOURS = base.Columns["NORMHOURS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDAY_TYPE = new global::System.Data.DataColumn("DAY_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAY_TYPE);
                this.columnDAYLEN = new global::System.Data.DataColumn("DAYLEN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYLEN);
                this.columnDT_PER = new global::System.Data.DataColumn("DT_PER", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_PER);
                this.columnEVENING = new global::System.Data.DataColumn("EVENING", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENING);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnNIGHTBEG = new global::System.Data.DataColumn("NIGHTBEG", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTBEG);
                this.columnNIGHTEND = new global::System.Data.DataColumn("NIGHTEND", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTEND);
                this.columnNORMHOURS = new global::System.Data.DataColumn("NORMHOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNORMHOURS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALENDARRow NewCALENDARRow() {
                return ((CALENDARRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALENDARRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALENDARRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALENDARRowChanged != null)) {
                    this.CALENDARRowChanged(this, new CALENDARRowChangeEvent(((CALENDARRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALENDARRowChanging != null)) {
                    this.CALENDARRowChanging(this, new CALENDARRowChangeEvent(((CALENDARRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALENDARRowDeleted != null)) {
                    this.CALENDARRowDeleted(this, new CALENDARRowChangeEvent(((CALENDARRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALENDARRowDeleting != null)) {
                    this.CALENDARRowDeleting(this, new CALENDARRowChangeEvent(((CALENDARRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALENDARRow(CALENDARRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "CALENDARDataTable";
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
        public partial class CYCLEDataTable : global::System.Data.TypedTableBase<CYCLERow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnDAYSWEEK;

            private global::System.Data.DataColumn columnCNT_HOURS;

            private global::System.Data.DataColumn columnNIGHTBEG;

            private global::System.Data.DataColumn columnDAYLEN;

            private global::System.Data.DataColumn columnEVENING;

            private global::System.Data.DataColumn columnNIGHTEND;

            private global::System.Data.DataColumn columnTM_BEG;

            private global::System.Data.DataColumn columnTM_END;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CYCLEDataTable() {
                this.TableName = "CYCLE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CYCLEDataTable(global::System.Data.DataTable table) {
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
            protected CYCLEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn DAYSWEEKColumn {
                get {
                    return this.columnDAYSWEEK;
                }
            }

            public global::System.Data.DataColumn CNT_HOURSColumn {
                get {
                    return this.columnCNT_HOURS;
                }
            }

            public global::System.Data.DataColumn NIGHTBEGColumn {
                get {
                    return this.columnNIGHTBEG;
                }
            }

            public global::System.Data.DataColumn DAYLENColumn {
                get {
                    return this.columnDAYLEN;
                }
            }

            public global::System.Data.DataColumn EVENINGColumn {
                get {
                    return this.columnEVENING;
                }
            }

            public global::System.Data.DataColumn NIGHTENDColumn {
                get {
                    return this.columnNIGHTEND;
                }
            }

            public global::System.Data.DataColumn TM_BEGColumn {
                get {
                    return this.columnTM_BEG;
                }
            }

            public global::System.Data.DataColumn TM_ENDColumn {
                get {
                    return this.columnTM_END;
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

            public CYCLERow this[int index] {
                get {
                    return ((CYCLERow)(this.Rows[index]));
                }
            }

            public event CYCLERowChangeEventHandler CYCLERowChanging;

            public event CYCLERowChangeEventHandler CYCLERowChanged;

            public event CYCLERowChangeEventHandler CYCLERowDeleting;

            public event CYCLERowChangeEventHandler CYCLERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCYCLERow(CYCLERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CYCLERow AddCYCLERow(int CODE, int GRAPHIC, short DAYSWEEK, double CNT_HOURS, double NIGHTBEG, double DAYLEN, double EVENING, double NIGHTEND, global::System.DateTime TM_BEG, global::System.DateTime TM_END, short ISCHANGE) {
                CYCLERow rowCYCLERow = ((CYCLERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        GRAPHIC,
                        DAYSWEEK,
                        CNT_HOURS,
                        NIGHTBEG,
                        DAYLEN,
                        EVENING,
                        NIGHTEND,
                        TM_BEG,
                        TM_END,
                        ISCHANGE};
                rowCYCLERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCYCLERow);
                return rowCYCLERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CYCLEDataTable cln = ((CYCLEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CYCLEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnDAYSWEEK = base.Columns["DAYSWEEK"];
                this.columnCNT_HOURS = base.Columns["CNT_HOURS"];
                this.columnNIGHTBEG = base.Columns["NIGHTBEG"];
                this.columnDAYLEN = base.Columns["DAYLEN"];
                this.columnEVENING = base.Columns["EVENING"];
                this.columnNIGHTEND = base.Columns["NIGHTEND"];
                this.columnTM_BEG = base.Columns["TM_BEG"];
                this.columnTM_END = base.Columns["TM_END"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnDAYSWEEK = new global::System.Data.DataColumn("DAYSWEEK", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYSWEEK);
                this.columnCNT_HOURS = new global::System.Data.DataColumn("CNT_HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT_HOURS);
                this.columnNIGHTBEG = new global::System.Data.DataColumn("NIGHTBEG", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTBEG);
                this.columnDAYLEN = new global::System.Data.DataColumn("DAYLEN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYLEN);
                this.columnEVENING = new global::System.Data.DataColumn("EVENING", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENING);
                this.columnNIGHTEND = new global::System.Data.DataColumn("NIGHTEND", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTEND);
                this.columnTM_BEG = new global::System.Data.DataColumn("TM_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_BEG);
                this.columnTM_END = new global::System.Data.DataColumn("TM_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTM_END);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CYCLERow NewCYCLERow() {
                return ((CYCLERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CYCLERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CYCLERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CYCLERowChanged != null)) {
                    this.CYCLERowChanged(this, new CYCLERowChangeEvent(((CYCLERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CYCLERowChanging != null)) {
                    this.CYCLERowChanging(this, new CYCLERowChangeEvent(((CYCLERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CYCLERowDeleted != null)) {
                    this.CYCLERowDeleted(this, new CYCLERowChangeEvent(((CYCLERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CYCLERowDeleting != null)) {
                    this.CYCLERowDeleting(this, new CYCLERowChangeEvent(((CYCLERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCYCLERow(CYCLERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "CYCLEDataTable";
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
        public partial class GRAPHICDataTable : global::System.Data.TypedTableBase<GRAPHICRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSORTCODE;

            private global::System.Data.DataColumn columnSHORTENDAY;

            private global::System.Data.DataColumn columnLONGDAY;

            private global::System.Data.DataColumn columnSHORTENLONGDAY;

            private global::System.Data.DataColumn columnHOLISWORKDAY;

            private global::System.Data.DataColumn columnDAYCALCULATION;

            private global::System.Data.DataColumn columnTRANSWEEKEND;

            private global::System.Data.DataColumn columnNOTUSEDPLAN;

            private global::System.Data.DataColumn columnUSETRANSDAYS;

            private global::System.Data.DataColumn columnUSEDOP;

            private global::System.Data.DataColumn columnUSEDOPINMAIN;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnGRAPHICPLAN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICDataTable() {
                this.TableName = "GRAPHIC";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GRAPHICDataTable(global::System.Data.DataTable table) {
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
            protected GRAPHICDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn SORTCODEColumn {
                get {
                    return this.columnSORTCODE;
                }
            }

            public global::System.Data.DataColumn SHORTENDAYColumn {
                get {
                    return this.columnSHORTENDAY;
                }
            }

            public global::System.Data.DataColumn LONGDAYColumn {
                get {
                    return this.columnLONGDAY;
                }
            }

            public global::System.Data.DataColumn SHORTENLONGDAYColumn {
                get {
                    return this.columnSHORTENLONGDAY;
                }
            }

            public global::System.Data.DataColumn HOLISWORKDAYColumn {
                get {
                    return this.columnHOLISWORKDAY;
                }
            }

            public global::System.Data.DataColumn DAYCALCULATIONColumn {
                get {
                    return this.columnDAYCALCULATION;
                }
            }

            public global::System.Data.DataColumn TRANSWEEKENDColumn {
                get {
                    return this.columnTRANSWEEKEND;
                }
            }

            public global::System.Data.DataColumn NOTUSEDPLANColumn {
                get {
                    return this.columnNOTUSEDPLAN;
                }
            }

            public global::System.Data.DataColumn USETRANSDAYSColumn {
                get {
                    return this.columnUSETRANSDAYS;
                }
            }

            public global::System.Data.DataColumn USEDOPColumn {
                get {
                    return this.columnUSEDOP;
                }
            }

            public global::System.Data.DataColumn USEDOPINMAINColumn {
                get {
                    return this.columnUSEDOPINMAIN;
                }
            }

            public global::System.Data.DataColumn DT_BEGColumn {
                get {
                    return this.columnDT_BEG;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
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

            public GRAPHICRow this[int index] {
                get {
                    return ((GRAPHICRow)(this.Rows[index]));
                }
            }

            public event GRAPHICRowChangeEventHandler GRAPHICRowChanging;

            public event GRAPHICRowChangeEventHandler GRAPHICRowChanged;

            public event GRAPHICRowChangeEventHandler GRAPHICRowDeleting;

            public event GRAPHICRowChangeEventHandler GRAPHICRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGRAPHICRow(GRAPHICRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICRow AddGRAPHICRow(int CODE, int NUM, string NAME, int SORTCODE, short SHORTENDAY, double LONGDAY, double SHORTENLONGDAY, short HOLISWORKDAY, int DAYCALCULATION, short TRANSWEEKEND, short NOTUSEDPLAN, short USETRANSDAYS, int USEDOP, short USEDOPINMAIN, global::System.DateTime DT_BEG, short ISCHANGE, int GRAPHICPLAN) {
                GRAPHICRow rowGRAPHICRow = ((GRAPHICRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NUM,
                        NAME,
                        SORTCODE,
                        SHORTENDAY,
                        LONGDAY,
                        SHORTENLONGDAY,
                        HOLISWORKDAY,
                        DAYCALCULATION,
                        TRANSWEEKEND,
                        NOTUSEDPLAN,
                        USETRANSDAYS,
                        USEDOP,
                        USEDOPINMAIN,
                        DT_BEG,
                        ISCHANGE,
                        GRAPHICPLAN};
                rowGRAPHICRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGRAPHICRow);
                return rowGRAPHICRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                GRAPHICDataTable cln = ((GRAPHICDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GRAPHICDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSORTCODE = base.Columns["SORTCODE"];
                this.columnSHORTENDAY = base.Columns["SHORTENDAY"];
                this.columnLONGDAY = base.Columns["LONGDAY"];
                this.columnSHORTENLONGDAY = base.Columns["SHORTENLONGDAY"];
                this.columnHOLISWORKDAY = base.Columns["HOLISWORKDAY"];
                this.columnDAYCALCULATION = base.Columns["DAYCALCULATION"];
                this.columnTRANSWEEKEND = base.Columns["TRANSWEEKEND"];
                this.columnNOTUSEDPLAN = base.Columns["NOTUSEDPLAN"];
                this.columnUSETRANSDAYS = base.Columns["USETRANSDAYS"];
                this.columnUSEDOP = base.Columns["USEDOP"];
                this.columnUSEDOPINMAIN = base.Columns["USEDOPINMAIN"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnGRAPHICPLAN = base.Columns["GRAPHICPLAN"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnSORTCODE = new global::System.Data.DataColumn("SORTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSORTCODE);
                this.columnSHORTENDAY = new global::System.Data.DataColumn("SHORTENDAY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTENDAY);
                this.columnLONGDAY = new global::System.Data.DataColumn("LONGDAY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLONGDAY);
                this.columnSHORTENLONGDAY = new global::System.Data.DataColumn("SHORTENLONGDAY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTENLONGDAY);
                this.columnHOLISWORKDAY = new global::System.Data.DataColumn("HOLISWORKDAY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOLISWORKDAY);
                this.columnDAYCALCULATION = new global::System.Data.DataColumn("DAYCALCULATION", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYCALCULATION);
                this.columnTRANSWEEKEND = new global::System.Data.DataColumn("TRANSWEEKEND", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRANSWEEKEND);
                this.columnNOTUSEDPLAN = new global::System.Data.DataColumn("NOTUSEDPLAN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTUSEDPLAN);
                this.columnUSETRANSDAYS = new global::System.Data.DataColumn("USETRANSDAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSETRANSDAYS);
                this.columnUSEDOP = new global::System.Data.DataColumn("USEDOP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEDOP);
                this.columnUSEDOPINMAIN = new global::System.Data.DataColumn("USEDOPINMAIN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEDOPINMAIN);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnGRAPHICPLAN = new global::System.Data.DataColumn("GRAPHICPLAN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHICPLAN);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICRow NewGRAPHICRow() {
                return ((GRAPHICRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GRAPHICRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GRAPHICRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GRAPHICRowChanged != null)) {
                    this.GRAPHICRowChanged(this, new GRAPHICRowChangeEvent(((GRAPHICRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GRAPHICRowChanging != null)) {
                    this.GRAPHICRowChanging(this, new GRAPHICRowChangeEvent(((GRAPHICRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GRAPHICRowDeleted != null)) {
                    this.GRAPHICRowDeleted(this, new GRAPHICRowChangeEvent(((GRAPHICRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GRAPHICRowDeleting != null)) {
                    this.GRAPHICRowDeleting(this, new GRAPHICRowChangeEvent(((GRAPHICRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveGRAPHICRow(GRAPHICRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "GRAPHICDataTable";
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
        public partial class GRAPHICHANDDataTable : global::System.Data.TypedTableBase<GRAPHICHANDRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnCNT_HOURS;

            private global::System.Data.DataColumn columnNIGHTBEG;

            private global::System.Data.DataColumn columnDAYLEN;

            private global::System.Data.DataColumn columnEVENING;

            private global::System.Data.DataColumn columnNIGHTEND;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICHANDDataTable() {
                this.TableName = "GRAPHICHAND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GRAPHICHANDDataTable(global::System.Data.DataTable table) {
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
            protected GRAPHICHANDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn CNT_HOURSColumn {
                get {
                    return this.columnCNT_HOURS;
                }
            }

            public global::System.Data.DataColumn NIGHTBEGColumn {
                get {
                    return this.columnNIGHTBEG;
                }
            }

            public global::System.Data.DataColumn DAYLENColumn {
                get {
                    return this.columnDAYLEN;
                }
            }

            public global::System.Data.DataColumn EVENINGColumn {
                get {
                    return this.columnEVENING;
                }
            }

            public global::System.Data.DataColumn NIGHTENDColumn {
                get {
                    return this.columnNIGHTEND;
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

            public GRAPHICHANDRow this[int index] {
                get {
                    return ((GRAPHICHANDRow)(this.Rows[index]));
                }
            }

            public event GRAPHICHANDRowChangeEventHandler GRAPHICHANDRowChanging;

            public event GRAPHICHANDRowChangeEventHandler GRAPHICHANDRowChanged;

            public event GRAPHICHANDRowChangeEventHandler GRAPHICHANDRowDeleting;

            public event GRAPHICHANDRowChangeEventHandler GRAPHICHANDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGRAPHICHANDRow(GRAPHICHANDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICHANDRow AddGRAPHICHANDRow(int CODE, int GRAPHIC, global::System.DateTime DT_RP, double CNT_HOURS, double NIGHTBEG, double DAYLEN, double EVENING, double NIGHTEND, short ISCHANGE) {
                GRAPHICHANDRow rowGRAPHICHANDRow = ((GRAPHICHANDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        GRAPHIC,
                        DT_RP,
                        CNT_HOURS,
                        NIGHTBEG,
                        DAYLEN,
                        EVENING,
                        NIGHTEND,
                        ISCHANGE};
                rowGRAPHICHANDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGRAPHICHANDRow);
                return rowGRAPHICHANDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                GRAPHICHANDDataTable cln = ((GRAPHICHANDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GRAPHICHANDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnCNT_HOURS = base.Columns["CNT_HOURS"];
                this.columnNIGHTBEG = base.Columns["NIGHTBEG"];
                this.columnDAYLEN = base.Columns["DAYLEN"];
                this.columnEVENING = base.Columns["EVENING"];
                this.columnNIGHTEND = base.Columns["NIGHTEND"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnCNT_HOURS = new global::System.Data.DataColumn("CNT_HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT_HOURS);
                this.columnNIGHTBEG = new global::System.Data.DataColumn("NIGHTBEG", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTBEG);
                this.columnDAYLEN = new global::System.Data.DataColumn("DAYLEN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYLEN);
                this.columnEVENING = new global::System.Data.DataColumn("EVENING", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENING);
                this.columnNIGHTEND = new global::System.Data.DataColumn("NIGHTEND", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNIGHTEND);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICHANDRow NewGRAPHICHANDRow() {
                return ((GRAPHICHANDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GRAPHICHANDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GRAPHICHANDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GRAPHICHANDRowChanged != null)) {
                    this.GRAPHICHANDRowChanged(this, new GRAPHICHANDRowChangeEvent(((GRAPHICHANDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GRAPHICHANDRowChanging != null)) {
                    this.GRAPHICHANDRowChanging(this, new GRAPHICHANDRowChangeEvent(((GRAPHICHANDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GRAPHICHANDRowDeleted != null)) {
                    this.GRAPHICHANDRowDeleted(this, new GRAPHICHANDRowChangeEvent(((GRAPHICHANDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GRAPHICHANDRowDeleting != null)) {
                    this.GRAPHICHANDRowDeleting(this, new GRAPHICHANDRowChangeEvent(((GRAPHICHANDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveGRAPHICHANDRow(GRAPHICHANDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "GRAPHICHANDDataTable";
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
        public partial class PLANTIMEDataTable : global::System.Data.TypedTableBase<PLANTIMERow> {

            private global::System.Data.DataColumn columnMONTH;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnHOURS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PLANTIMEDataTable() {
                this.TableName = "PLANTIME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PLANTIMEDataTable(global::System.Data.DataTable table) {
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
            protected PLANTIMEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn DAYSColumn {
                get {
                    return this.columnDAYS;
                }
            }

            public global::System.Data.DataColumn HOURSColumn {
                get {
                    return this.columnHOURS;
                }
            }

            public global::System.Data.DataColumn MONTHColumn {
                get {
                    return this.columnMONTH;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PLANTIMERow this[int index] {
                get {
                    return ((PLANTIMERow)(this.Rows[index]));
                }
            }

            public event PLANTIMERowChangeEventHandler PLANTIMERowChanging;

            public event PLANTIMERowChangeEventHandler PLANTIMERowChanged;

            public event PLANTIMERowChangeEventHandler PLANTIMERowDeleting;

            public event PLANTIMERowChangeEventHandler PLANTIMERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPLANTIMERow(PLANTIMERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PLANTIMERow AddPLANTIMERow(string GRAPHIC, global::System.DateTime DT_RP, short DAYS, double HOURS) {
                PLANTIMERow rowPLANTIMERow = ((PLANTIMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GRAPHIC,
                        DT_RP,
                        DAYS,
                        HOURS};
                rowPLANTIMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPLANTIMERow);
                return rowPLANTIMERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PLANTIMEDataTable cln = ((PLANTIMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PLANTIMEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnMONTH = base.Columns["MONTH"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnHOURS = base.Columns["HOURS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnMONTH = new global::System.Data.DataColumn("MONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTH);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PLANTIMERow NewPLANTIMERow() {
                return ((PLANTIMERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PLANTIMERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PLANTIMERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PLANTIMERowChanged != null)) {
                    this.PLANTIMERowChanged(this, new PLANTIMERowChangeEvent(((PLANTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PLANTIMERowChanging != null)) {
                    this.PLANTIMERowChanging(this, new PLANTIMERowChangeEvent(((PLANTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PLANTIMERowDeleted != null)) {
                    this.PLANTIMERowDeleted(this, new PLANTIMERowChangeEvent(((PLANTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PLANTIMERowDeleting != null)) {
                    this.PLANTIMERowDeleting(this, new PLANTIMERowChangeEvent(((PLANTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePLANTIMERow(PLANTIMERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "PLANTIMEDataTable";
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
        public partial class FACTTIMEDataTable : global::System.Data.TypedTableBase<FACTTIMERow> {

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnHANDDAYS;

            private global::System.Data.DataColumn columnHANDHOURS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FACTTIMEDataTable() {
                this.TableName = "FACTTIME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FACTTIMEDataTable(global::System.Data.DataTable table) {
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
            protected FACTTIMEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn DAYSColumn {
                get {
                    return this.columnDAYS;
                }
            }

            public global::System.Data.DataColumn HOURSColumn {
                get {
                    return this.columnHOURS;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FACTTIMERow this[int index] {
                get {
                    return ((FACTTIMERow)(this.Rows[index]));
                }
            }

            public event FACTTIMERowChangeEventHandler FACTTIMERowChanging;

            public event FACTTIMERowChangeEventHandler FACTTIMERowChanged;

            public event FACTTIMERowChangeEventHandler FACTTIMERowDeleting;

            public event FACTTIMERowChangeEventHandler FACTTIMERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFACTTIMERow(FACTTIMERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FACTTIMERow AddFACTTIMERow(long IDPERS, global::System.DateTime DT_RP, decimal DAYS, decimal HOURS, decimal HANDDAYS, decimal HANDHOURS) {
                FACTTIMERow rowFACTTIMERow = ((FACTTIMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        IDPERS,
                        DT_RP,
                        DAYS,
                        HOURS,
                        HANDDAYS,
                        HANDHOURS};
                rowFACTTIMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFACTTIMERow);
                return rowFACTTIMERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FACTTIMEDataTable cln = ((FACTTIMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FACTTIMEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnHANDDAYS = base.Columns["HANDDAYS"];
                this.columnHANDHOURS = base.Columns["HANDHOURS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnHANDDAYS = new global::System.Data.DataColumn("HANDDAYS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHANDDAYS);
                this.columnHANDHOURS = new global::System.Data.DataColumn("HANDHOURS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHANDHOURS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FACTTIMERow NewFACTTIMERow() {
                return ((FACTTIMERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FACTTIMERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FACTTIMERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FACTTIMERowChanged != null)) {
                    this.FACTTIMERowChanged(this, new FACTTIMERowChangeEvent(((FACTTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FACTTIMERowChanging != null)) {
                    this.FACTTIMERowChanging(this, new FACTTIMERowChangeEvent(((FACTTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FACTTIMERowDeleted != null)) {
                    this.FACTTIMERowDeleted(this, new FACTTIMERowChangeEvent(((FACTTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FACTTIMERowDeleting != null)) {
                    this.FACTTIMERowDeleting(this, new FACTTIMERowChangeEvent(((FACTTIMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFACTTIMERow(FACTTIMERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Graphic ds = new Graphic();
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
                attribute2.FixedValue = "FACTTIMEDataTable";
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
        public partial class CALENDARRow : global::System.Data.DataRow {

            private CALENDARDataTable tableCALENDAR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALENDARRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALENDAR = ((CALENDARDataTable)(this.Table));
            }

            public short DAY_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableCALENDAR.DAY_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAY_TYPE\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.DAY_TYPEColumn] = value;
                }
            }

            public double DAYLEN {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.DAYLENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYLEN\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.DAYLENColumn] = value;
                }
            }

            public global::System.DateTime DT_PER {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALENDAR.DT_PERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_PER\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.DT_PERColumn] = value;
                }
            }

            public double EVENING {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.EVENINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVENING\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.EVENINGColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.HOURSColumn] = value;
                }
            }

            public double NIGHTBEG {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.NIGHTBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTBEG\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.NIGHTBEGColumn] = value;
                }
            }

            public double NIGHTEND {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.NIGHTENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTEND\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.NIGHTENDColumn] = value;
                }
            }

            public double NORMHOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALENDAR.NORMHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NORMHOURS\' в таблице \'CALENDAR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALENDAR.NORMHOURSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAY_TYPENull() {
                return this.IsNull(this.tableCALENDAR.DAY_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAY_TYPENull() {
                this[this.tableCALENDAR.DAY_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYLENNull() {
                return this.IsNull(this.tableCALENDAR.DAYLENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYLENNull() {
                this[this.tableCALENDAR.DAYLENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_PERNull() {
                return this.IsNull(this.tableCALENDAR.DT_PERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_PERNull() {
                this[this.tableCALENDAR.DT_PERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVENINGNull() {
                return this.IsNull(this.tableCALENDAR.EVENINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVENINGNull() {
                this[this.tableCALENDAR.EVENINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableCALENDAR.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableCALENDAR.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTBEGNull() {
                return this.IsNull(this.tableCALENDAR.NIGHTBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTBEGNull() {
                this[this.tableCALENDAR.NIGHTBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTENDNull() {
                return this.IsNull(this.tableCALENDAR.NIGHTENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTENDNull() {
                this[this.tableCALENDAR.NIGHTENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNORMHOURSNull() {
                return this.IsNull(this.tableCALENDAR.NORMHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNORMHOURSNull() {
                this[this.tableCALENDAR.NORMHOURSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CYCLERow : global::System.Data.DataRow {

            private CYCLEDataTable tableCYCLE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CYCLERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCYCLE = ((CYCLEDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableCYCLE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.CODEColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableCYCLE.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.GRAPHICColumn] = value;
                }
            }

            public short DAYSWEEK {
                get {
                    try {
                        return ((short)(this[this.tableCYCLE.DAYSWEEKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYSWEEK\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.DAYSWEEKColumn] = value;
                }
            }

            public double CNT_HOURS {
                get {
                    try {
                        return ((double)(this[this.tableCYCLE.CNT_HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT_HOURS\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.CNT_HOURSColumn] = value;
                }
            }

            public double NIGHTBEG {
                get {
                    try {
                        return ((double)(this[this.tableCYCLE.NIGHTBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTBEG\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.NIGHTBEGColumn] = value;
                }
            }

            public double DAYLEN {
                get {
                    try {
                        return ((double)(this[this.tableCYCLE.DAYLENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYLEN\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.DAYLENColumn] = value;
                }
            }

            public double EVENING {
                get {
                    try {
                        return ((double)(this[this.tableCYCLE.EVENINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVENING\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.EVENINGColumn] = value;
                }
            }

            public double NIGHTEND {
                get {
                    try {
                        return ((double)(this[this.tableCYCLE.NIGHTENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTEND\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.NIGHTENDColumn] = value;
                }
            }

            public global::System.DateTime TM_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCYCLE.TM_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TM_BEG\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.TM_BEGColumn] = value;
                }
            }

            public global::System.DateTime TM_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCYCLE.TM_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TM_END\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.TM_ENDColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableCYCLE.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'CYCLE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCYCLE.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCYCLE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCYCLE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableCYCLE.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableCYCLE.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSWEEKNull() {
                return this.IsNull(this.tableCYCLE.DAYSWEEKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSWEEKNull() {
                this[this.tableCYCLE.DAYSWEEKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNT_HOURSNull() {
                return this.IsNull(this.tableCYCLE.CNT_HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNT_HOURSNull() {
                this[this.tableCYCLE.CNT_HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTBEGNull() {
                return this.IsNull(this.tableCYCLE.NIGHTBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTBEGNull() {
                this[this.tableCYCLE.NIGHTBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYLENNull() {
                return this.IsNull(this.tableCYCLE.DAYLENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYLENNull() {
                this[this.tableCYCLE.DAYLENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVENINGNull() {
                return this.IsNull(this.tableCYCLE.EVENINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVENINGNull() {
                this[this.tableCYCLE.EVENINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTENDNull() {
                return this.IsNull(this.tableCYCLE.NIGHTENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTENDNull() {
                this[this.tableCYCLE.NIGHTENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTM_BEGNull() {
                return this.IsNull(this.tableCYCLE.TM_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTM_BEGNull() {
                this[this.tableCYCLE.TM_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTM_ENDNull() {
                return this.IsNull(this.tableCYCLE.TM_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTM_ENDNull() {
                this[this.tableCYCLE.TM_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableCYCLE.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableCYCLE.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GRAPHICRow : global::System.Data.DataRow {

            private GRAPHICDataTable tableGRAPHIC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GRAPHICRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableGRAPHIC = ((GRAPHICDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableGRAPHIC.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.CODEColumn] = value;
                }
            }

            public short NUM {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.NUMColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableGRAPHIC.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.NAMEColumn] = value;
                }
            }

            public int SORTCODE {
                get {
                    try {
                        return ((int)(this[this.tableGRAPHIC.SORTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SORTCODE\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.SORTCODEColumn] = value;
                }
            }

            public short SHORTENDAY {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.SHORTENDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTENDAY\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.SHORTENDAYColumn] = value;
                }
            }

            public double LONGDAY {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHIC.LONGDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LONGDAY\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.LONGDAYColumn] = value;
                }
            }

            public double SHORTENLONGDAY {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHIC.SHORTENLONGDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTENLONGDAY\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.SHORTENLONGDAYColumn] = value;
                }
            }

            public short HOLISWORKDAY {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.HOLISWORKDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOLISWORKDAY\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.HOLISWORKDAYColumn] = value;
                }
            }

            public short DAYCALCULATION {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.DAYCALCULATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYCALCULATION\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.DAYCALCULATIONColumn] = value;
                }
            }

            public short TRANSWEEKEND {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.TRANSWEEKENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TRANSWEEKEND\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.TRANSWEEKENDColumn] = value;
                }
            }

            public short NOTUSEDPLAN {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.NOTUSEDPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTUSEDPLAN\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.NOTUSEDPLANColumn] = value;
                }
            }

            public short USETRANSDAYS {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.USETRANSDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USETRANSDAYS\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.USETRANSDAYSColumn] = value;
                }
            }

            public short USEDOP {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.USEDOPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEDOP\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.USEDOPColumn] = value;
                }
            }

            public short USEDOPINMAIN {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.USEDOPINMAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEDOPINMAIN\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.USEDOPINMAINColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGRAPHIC.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.DT_BEGColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHIC.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.ISCHANGEColumn] = value;
                }
            }

            public int GRAPHICPLAN {
                get {
                    try {
                        return ((int)(this[this.tableGRAPHIC.GRAPHICPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHICPLAN\' в таблице \'GRAPHIC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHIC.GRAPHICPLANColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableGRAPHIC.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableGRAPHIC.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableGRAPHIC.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableGRAPHIC.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableGRAPHIC.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableGRAPHIC.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSORTCODENull() {
                return this.IsNull(this.tableGRAPHIC.SORTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSORTCODENull() {
                this[this.tableGRAPHIC.SORTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTENDAYNull() {
                return this.IsNull(this.tableGRAPHIC.SHORTENDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTENDAYNull() {
                this[this.tableGRAPHIC.SHORTENDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLONGDAYNull() {
                return this.IsNull(this.tableGRAPHIC.LONGDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLONGDAYNull() {
                this[this.tableGRAPHIC.LONGDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTENLONGDAYNull() {
                return this.IsNull(this.tableGRAPHIC.SHORTENLONGDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTENLONGDAYNull() {
                this[this.tableGRAPHIC.SHORTENLONGDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOLISWORKDAYNull() {
                return this.IsNull(this.tableGRAPHIC.HOLISWORKDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOLISWORKDAYNull() {
                this[this.tableGRAPHIC.HOLISWORKDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYCALCULATIONNull() {
                return this.IsNull(this.tableGRAPHIC.DAYCALCULATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYCALCULATIONNull() {
                this[this.tableGRAPHIC.DAYCALCULATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTRANSWEEKENDNull() {
                return this.IsNull(this.tableGRAPHIC.TRANSWEEKENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTRANSWEEKENDNull() {
                this[this.tableGRAPHIC.TRANSWEEKENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTUSEDPLANNull() {
                return this.IsNull(this.tableGRAPHIC.NOTUSEDPLANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTUSEDPLANNull() {
                this[this.tableGRAPHIC.NOTUSEDPLANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSETRANSDAYSNull() {
                return this.IsNull(this.tableGRAPHIC.USETRANSDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSETRANSDAYSNull() {
                this[this.tableGRAPHIC.USETRANSDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEDOPNull() {
                return this.IsNull(this.tableGRAPHIC.USEDOPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEDOPNull() {
                this[this.tableGRAPHIC.USEDOPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEDOPINMAINNull() {
                return this.IsNull(this.tableGRAPHIC.USEDOPINMAINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEDOPINMAINNull() {
                this[this.tableGRAPHIC.USEDOPINMAINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableGRAPHIC.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableGRAPHIC.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableGRAPHIC.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableGRAPHIC.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICPLANNull() {
                return this.IsNull(this.tableGRAPHIC.GRAPHICPLANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICPLANNull() {
                this[this.tableGRAPHIC.GRAPHICPLANColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GRAPHICHANDRow : global::System.Data.DataRow {

            private GRAPHICHANDDataTable tableGRAPHICHAND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GRAPHICHANDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableGRAPHICHAND = ((GRAPHICHANDDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableGRAPHICHAND.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.CODEColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableGRAPHICHAND.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.GRAPHICColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGRAPHICHAND.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.DT_RPColumn] = value;
                }
            }

            public double CNT_HOURS {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHICHAND.CNT_HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT_HOURS\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.CNT_HOURSColumn] = value;
                }
            }

            public double NIGHTBEG {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHICHAND.NIGHTBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTBEG\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.NIGHTBEGColumn] = value;
                }
            }

            public double DAYLEN {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHICHAND.DAYLENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYLEN\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.DAYLENColumn] = value;
                }
            }

            public double EVENING {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHICHAND.EVENINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVENING\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.EVENINGColumn] = value;
                }
            }

            public double NIGHTEND {
                get {
                    try {
                        return ((double)(this[this.tableGRAPHICHAND.NIGHTENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NIGHTEND\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.NIGHTENDColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableGRAPHICHAND.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'GRAPHICHAND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGRAPHICHAND.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableGRAPHICHAND.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableGRAPHICHAND.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableGRAPHICHAND.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableGRAPHICHAND.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableGRAPHICHAND.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableGRAPHICHAND.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNT_HOURSNull() {
                return this.IsNull(this.tableGRAPHICHAND.CNT_HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNT_HOURSNull() {
                this[this.tableGRAPHICHAND.CNT_HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTBEGNull() {
                return this.IsNull(this.tableGRAPHICHAND.NIGHTBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTBEGNull() {
                this[this.tableGRAPHICHAND.NIGHTBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYLENNull() {
                return this.IsNull(this.tableGRAPHICHAND.DAYLENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYLENNull() {
                this[this.tableGRAPHICHAND.DAYLENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVENINGNull() {
                return this.IsNull(this.tableGRAPHICHAND.EVENINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVENINGNull() {
                this[this.tableGRAPHICHAND.EVENINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNIGHTENDNull() {
                return this.IsNull(this.tableGRAPHICHAND.NIGHTENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNIGHTENDNull() {
                this[this.tableGRAPHICHAND.NIGHTENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableGRAPHICHAND.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableGRAPHICHAND.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PLANTIMERow : global::System.Data.DataRow {

            private PLANTIMEDataTable tablePLANTIME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PLANTIMERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePLANTIME = ((PLANTIMEDataTable)(this.Table));
            }

            public string MONTH {
                get {
                    try {
                        return ((string)(this[this.tablePLANTIME.MONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MONTH\' в таблице \'PLANTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLANTIME.MONTHColumn] = value;
                }
            }

            public bool IsMONTHNull() {
                return this.IsNull(this.tablePLANTIME.MONTHColumn);
            }

            public void SetMONTHNull() {
                this[this.tablePLANTIME.MONTHColumn] = global::System.Convert.DBNull;
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tablePLANTIME.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'PLANTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLANTIME.GRAPHICColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePLANTIME.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'PLANTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLANTIME.DT_RPColumn] = value;
                }
            }

            public short DAYS {
                get {
                    try {
                        return ((short)(this[this.tablePLANTIME.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'PLANTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLANTIME.DAYSColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tablePLANTIME.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'PLANTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLANTIME.HOURSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tablePLANTIME.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tablePLANTIME.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tablePLANTIME.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tablePLANTIME.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tablePLANTIME.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tablePLANTIME.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tablePLANTIME.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tablePLANTIME.HOURSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FACTTIMERow : global::System.Data.DataRow {

            private FACTTIMEDataTable tableFACTTIME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FACTTIMERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFACTTIME = ((FACTTIMEDataTable)(this.Table));
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableFACTTIME.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.IDPERSColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFACTTIME.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.DT_RPColumn] = value;
                }
            }

            public decimal DAYS {
                get {
                    try {
                        return ((decimal)(this[this.tableFACTTIME.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.DAYSColumn] = value;
                }
            }

            public decimal HOURS {
                get {
                    try {
                        return ((decimal)(this[this.tableFACTTIME.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.HOURSColumn] = value;
                }
            }

            public decimal HANDDAYS {
                get {
                    try {
                        return ((decimal)(this[this.tableFACTTIME.HANDDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HANDDAYS\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.HANDDAYSColumn] = value;
                }
            }

            public decimal HANDHOURS {
                get {
                    try {
                        return ((decimal)(this[this.tableFACTTIME.HANDHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HANDHOURS\' в таблице \'FACTTIME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFACTTIME.HANDHOURSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableFACTTIME.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableFACTTIME.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableFACTTIME.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableFACTTIME.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableFACTTIME.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableFACTTIME.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableFACTTIME.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableFACTTIME.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDDAYSNull() {
                return this.IsNull(this.tableFACTTIME.HANDDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDDAYSNull() {
                this[this.tableFACTTIME.HANDDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDHOURSNull() {
                return this.IsNull(this.tableFACTTIME.HANDHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDHOURSNull() {
                this[this.tableFACTTIME.HANDHOURSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CALENDARRowChangeEvent : global::System.EventArgs {

            private CALENDARRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALENDARRowChangeEvent(CALENDARRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALENDARRow Row {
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
        public class CYCLERowChangeEvent : global::System.EventArgs {

            private CYCLERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CYCLERowChangeEvent(CYCLERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CYCLERow Row {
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
        public class GRAPHICRowChangeEvent : global::System.EventArgs {

            private GRAPHICRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICRowChangeEvent(GRAPHICRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GRAPHICRow Row {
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
        public class GRAPHICHANDRowChangeEvent : global::System.EventArgs {

            private GRAPHICHANDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GRAPHICHANDRowChangeEvent(GRAPHICHANDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GRAPHICHANDRow Row {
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
        public class PLANTIMERowChangeEvent : global::System.EventArgs {

            private PLANTIMERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PLANTIMERowChangeEvent(PLANTIMERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PLANTIMERow Row {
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
        public class FACTTIMERowChangeEvent : global::System.EventArgs {

            private FACTTIMERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FACTTIMERowChangeEvent(FACTTIMERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FACTTIMERow Row {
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
