namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Calculate")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class Calculate : global::System.Data.DataSet {

        private CALCEVDataTable tableCALCEV;

        private CALCPAPERDataTable tableCALCPAPER;

        private CALCPAPEREXTDataTable tableCALCPAPEREXT;

        private CALCPERIODDataTable tableCALCPERIOD;

        private CALCTAXDataTable tableCALCTAX;

        private JOBSDataTable tableJOBS;

        private JOBSPREMIUMDataTable tableJOBSPREMIUM;

        private LICDIVDataTable tableLICDIV;

        private NOTPAYDataTable tableNOTPAY;

        private OTHERPERIODSDataTable tableOTHERPERIODS;

        private RESTDataTable tableREST;

        private REST_ALLDataTable tableREST_ALL;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public Calculate() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected Calculate(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CALCEVDataTable CALCEV {
            get {
                return this.tableCALCEV;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CALCPAPERDataTable CALCPAPER {
            get {
                return this.tableCALCPAPER;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CALCPAPEREXTDataTable CALCPAPEREXT {
            get {
                return this.tableCALCPAPEREXT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CALCPERIODDataTable CALCPERIOD {
            get {
                return this.tableCALCPERIOD;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CALCTAXDataTable CALCTAX {
            get {
                return this.tableCALCTAX;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public JOBSDataTable JOBS {
            get {
                return this.tableJOBS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public JOBSPREMIUMDataTable JOBSPREMIUM {
            get {
                return this.tableJOBSPREMIUM;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICDIVDataTable LICDIV {
            get {
                return this.tableLICDIV;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NOTPAYDataTable NOTPAY {
            get {
                return this.tableNOTPAY;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OTHERPERIODSDataTable OTHERPERIODS {
            get {
                return this.tableOTHERPERIODS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RESTDataTable REST {
            get {
                return this.tableREST;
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
            Calculate cln = ((Calculate)(base.Clone()));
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
            if ((ds.Tables["REST_ALL"] != null)) {
                base.Tables.Add(new REST_ALLDataTable(ds.Tables["REST_ALL"]));
            }
            if ((ds.Tables["CALCEV"] != null)) {
                base.Tables.Add(new CALCEVDataTable(ds.Tables["CALCEV"]));
            }
            if ((ds.Tables["CALCPAPER"] != null)) {
                base.Tables.Add(new CALCPAPERDataTable(ds.Tables["CALCPAPER"]));
            }
            if ((ds.Tables["CALCPAPEREXT"] != null)) {
                base.Tables.Add(new CALCPAPEREXTDataTable(ds.Tables["CALCPAPEREXT"]));
            }
            if ((ds.Tables["CALCPERIOD"] != null)) {
                base.Tables.Add(new CALCPERIODDataTable(ds.Tables["CALCPERIOD"]));
            }
            if ((ds.Tables["CALCTAX"] != null)) {
                base.Tables.Add(new CALCTAXDataTable(ds.Tables["CALCTAX"]));
            }
            if ((ds.Tables["JOBS"] != null)) {
                base.Tables.Add(new JOBSDataTable(ds.Tables["JOBS"]));
            }
            if ((ds.Tables["JOBSPREMIUM"] != null)) {
                base.Tables.Add(new JOBSPREMIUMDataTable(ds.Tables["JOBSPREMIUM"]));
            }
            if ((ds.Tables["LICDIV"] != null)) {
                base.Tables.Add(new LICDIVDataTable(ds.Tables["LICDIV"]));
            }
            if ((ds.Tables["NOTPAY"] != null)) {
                base.Tables.Add(new NOTPAYDataTable(ds.Tables["NOTPAY"]));
            }
            if ((ds.Tables["OTHERPERIODS"] != null)) {
                base.Tables.Add(new OTHERPERIODSDataTable(ds.Tables["OTHERPERIODS"]));
            }
            if ((ds.Tables["REST"] != null)) {
                base.Tables.Add(new RESTDataTable(ds.Tables["REST"]));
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
            this.tableREST_ALL = ((REST_ALLDataTable)(base.Tables["REST_ALL"]));
            if ((initTable == true)) {
                if ((this.tableREST_ALL != null)) {
                    this.tableREST_ALL.InitVars();
                }
            }
            this.tableCALCEV = ((CALCEVDataTable)(base.Tables["CALCEV"]));
            if ((initTable == true)) {
                if ((this.tableCALCEV != null)) {
                    this.tableCALCEV.InitVars();
                }
            }
            this.tableCALCPAPER = ((CALCPAPERDataTable)(base.Tables["CALCPAPER"]));
            if ((initTable == true)) {
                if ((this.tableCALCPAPER != null)) {
                    this.tableCALCPAPER.InitVars();
                }
            }
            this.tableCALCPAPEREXT = ((CALCPAPEREXTDataTable)(base.Tables["CALCPAPEREXT"]));
            if ((initTable == true)) {
                if ((this.tableCALCPAPEREXT != null)) {
                    this.tableCALCPAPEREXT.InitVars();
                }
            }
            this.tableCALCPERIOD = ((CALCPERIODDataTable)(base.Tables["CALCPERIOD"]));
            if ((initTable == true)) {
                if ((this.tableCALCPERIOD != null)) {
                    this.tableCALCPERIOD.InitVars();
                }
            }
            this.tableCALCTAX = ((CALCTAXDataTable)(base.Tables["CALCTAX"]));
            if ((initTable == true)) {
                if ((this.tableCALCTAX != null)) {
                    this.tableCALCTAX.InitVars();
                }
            }
            this.tableJOBS = ((JOBSDataTable)(base.Tables["JOBS"]));
            if ((initTable == true)) {
                if ((this.tableJOBS != null)) {
                    this.tableJOBS.InitVars();
                }
            }
            this.tableJOBSPREMIUM = ((JOBSPREMIUMDataTable)(base.Tables["JOBSPREMIUM"]));
            if ((initTable == true)) {
                if ((this.tableJOBSPREMIUM != null)) {
                    this.tableJOBSPREMIUM.InitVars();
                }
            }
            this.tableLICDIV = ((LICDIVDataTable)(base.Tables["LICDIV"]));
            if ((initTable == true)) {
                if ((this.tableLICDIV != null)) {
                    this.tableLICDIV.InitVars();
                }
            }
            this.tableNOTPAY = ((NOTPAYDataTable)(base.Tables["NOTPAY"]));
            if ((initTable == true)) {
                if ((this.tableNOTPAY != null)) {
                    this.tableNOTPAY.InitVars();
                }
            }
            this.tableOTHERPERIODS = ((OTHERPERIODSDataTable)(base.Tables["OTHERPERIODS"]));
            if ((initTable == true)) {
                if ((this.tableOTHERPERIODS != null)) {
                    this.tableOTHERPERIODS.InitVars();
                }
            }
            this.tableREST = ((RESTDataTable)(base.Tables["REST"]));
            if ((initTable == true)) {
                if ((this.tableREST != null)) {
                    this.tableREST.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Calculate";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Calculate.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableREST_ALL = new REST_ALLDataTable();
            base.Tables.Add(this.tableREST_ALL);
            this.tableCALCEV = new CALCEVDataTable();
            base.Tables.Add(this.tableCALCEV);
            this.tableCALCPAPER = new CALCPAPERDataTable();
            base.Tables.Add(this.tableCALCPAPER);
            this.tableCALCPAPEREXT = new CALCPAPEREXTDataTable();
            base.Tables.Add(this.tableCALCPAPEREXT);
            this.tableCALCPERIOD = new CALCPERIODDataTable();
            base.Tables.Add(this.tableCALCPERIOD);
            this.tableCALCTAX = new CALCTAXDataTable();
            base.Tables.Add(this.tableCALCTAX);
            this.tableJOBS = new JOBSDataTable();
            base.Tables.Add(this.tableJOBS);
            this.tableJOBSPREMIUM = new JOBSPREMIUMDataTable();
            base.Tables.Add(this.tableJOBSPREMIUM);
            this.tableLICDIV = new LICDIVDataTable();
            base.Tables.Add(this.tableLICDIV);
            this.tableNOTPAY = new NOTPAYDataTable();
            base.Tables.Add(this.tableNOTPAY);
            this.tableOTHERPERIODS = new OTHERPERIODSDataTable();
            base.Tables.Add(this.tableOTHERPERIODS);
            this.tableREST = new RESTDataTable();
            base.Tables.Add(this.tableREST);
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
            Calculate ds = new Calculate();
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

        public delegate void CALCEVRowChangeEventHandler(object sender, CALCEVRowChangeEvent e);

        public delegate void CALCPAPERRowChangeEventHandler(object sender, CALCPAPERRowChangeEvent e);

        public delegate void CALCPAPEREXTRowChangeEventHandler(object sender, CALCPAPEREXTRowChangeEvent e);

        public delegate void CALCPERIODRowChangeEventHandler(object sender, CALCPERIODRowChangeEvent e);

        public delegate void CALCTAXRowChangeEventHandler(object sender, CALCTAXRowChangeEvent e);

        public delegate void JOBSRowChangeEventHandler(object sender, JOBSRowChangeEvent e);

        public delegate void JOBSPREMIUMRowChangeEventHandler(object sender, JOBSPREMIUMRowChangeEvent e);

        public delegate void LICDIVRowChangeEventHandler(object sender, LICDIVRowChangeEvent e);

        public delegate void NOTPAYRowChangeEventHandler(object sender, NOTPAYRowChangeEvent e);

        public delegate void OTHERPERIODSRowChangeEventHandler(object sender, OTHERPERIODSRowChangeEvent e);

        public delegate void RESTRowChangeEventHandler(object sender, RESTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CALCEVDataTable : global::System.Data.TypedTableBase<CALCEVRow> {
            private global::System.Data.DataColumn columnEVNUT;

            private global::System.Data.DataColumn columnEVYUT;

            private global::System.Data.DataColumn columnEVZUT;

            private global::System.Data.DataColumn columnDT_RP;


            private global::System.Data.DataColumn columnEVN;

            private global::System.Data.DataColumn columnEVY;

            private global::System.Data.DataColumn columnEVZ;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCEVDataTable() {
                this.TableName = "CALCEV";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCEVDataTable(global::System.Data.DataTable table) {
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
            protected CALCEVDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn EVNColumn {
                get {
                    return this.columnEVN;
                }
            }

            public global::System.Data.DataColumn EVYColumn {
                get {
                    return this.columnEVY;
                }
            }

            public global::System.Data.DataColumn EVZColumn {
                get {
                    return this.columnEVZ;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn EVZUTColumn {
                get {
                    return this.columnEVZUT;
                }
            }

            public global::System.Data.DataColumn EVYUTColumn {
                get {
                    return this.columnEVYUT;
                }
            }

            public global::System.Data.DataColumn EVNUTColumn {
                get {
                    return this.columnEVNUT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCEVRow this[int index] {
                get {
                    return ((CALCEVRow)(this.Rows[index]));
                }
            }

            public event CALCEVRowChangeEventHandler CALCEVRowChanging;

            public event CALCEVRowChangeEventHandler CALCEVRowChanged;

            public event CALCEVRowChangeEventHandler CALCEVRowDeleting;

            public event CALCEVRowChangeEventHandler CALCEVRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCEVRow(CALCEVRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCEVRow AddCALCEVRow(double EVN, double EVY, double EVZ) {
                CALCEVRow rowCALCEVRow = ((CALCEVRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EVN,
                        EVY,
                        EVZ};
                rowCALCEVRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCEVRow);
                return rowCALCEVRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCEVDataTable cln = ((CALCEVDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCEVDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnEVNUT = base.Columns["EVNUT"];
                this.columnEVYUT = base.Columns["EVYUT"];
                this.columnEVZUT = base.Columns["EVZUT"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnEVN = base.Columns["EVN"];
                this.columnEVY = base.Columns["EVY"];
                this.columnEVZ = base.Columns["EVZ"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnEVNUT = new global::System.Data.DataColumn("EVNUT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVNUT);
                this.columnEVYUT = new global::System.Data.DataColumn("EVYUT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVYUT);
                this.columnEVZUT = new global::System.Data.DataColumn("EVZUT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVZUT);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnEVN = new global::System.Data.DataColumn("EVN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVN);
                this.columnEVY = new global::System.Data.DataColumn("EVY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVY);
                this.columnEVZ = new global::System.Data.DataColumn("EVZ", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVZ);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCEVRow NewCALCEVRow() {
                return ((CALCEVRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCEVRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCEVRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCEVRowChanged != null)) {
                    this.CALCEVRowChanged(this, new CALCEVRowChangeEvent(((CALCEVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCEVRowChanging != null)) {
                    this.CALCEVRowChanging(this, new CALCEVRowChangeEvent(((CALCEVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCEVRowDeleted != null)) {
                    this.CALCEVRowDeleted(this, new CALCEVRowChangeEvent(((CALCEVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCEVRowDeleting != null)) {
                    this.CALCEVRowDeleting(this, new CALCEVRowChangeEvent(((CALCEVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCEVRow(CALCEVRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "CALCEVDataTable";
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
        public partial class CALCPAPERDataTable : global::System.Data.TypedTableBase<CALCPAPERRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDT_UP;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnPLANDAYS;

            private global::System.Data.DataColumn columnPLANHOURS;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnRSUMCALC;

            private global::System.Data.DataColumn columnNEXTMONTH;

            private global::System.Data.DataColumn columnDT_BEGNEXT;

            private global::System.Data.DataColumn columnDT_ENDNEXT;

            private global::System.Data.DataColumn columnHAND;

            private global::System.Data.DataColumn columnASSOCIATED;

            private global::System.Data.DataColumn columnCLASSVO;

            private global::System.Data.DataColumn columnEXPLAN;

            private global::System.Data.DataColumn columnTMPDAYS;

            private global::System.Data.DataColumn columnTMPHOURS;

            private global::System.Data.DataColumn columnSTATUSIMPORT;

            private global::System.Data.DataColumn columnCODEPOSTVO;

            private global::System.Data.DataColumn columnPLANREVENUE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPERDataTable() {
                this.TableName = "CALCPAPER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPAPERDataTable(global::System.Data.DataTable table) {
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
            protected CALCPAPERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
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

            public global::System.Data.DataColumn DT_UPColumn {
                get {
                    return this.columnDT_UP;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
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

            public global::System.Data.DataColumn PLANDAYSColumn {
                get {
                    return this.columnPLANDAYS;
                }
            }

            public global::System.Data.DataColumn PLANHOURSColumn {
                get {
                    return this.columnPLANHOURS;
                }
            }

            public global::System.Data.DataColumn RPERCENTColumn {
                get {
                    return this.columnRPERCENT;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn RSUMCALCColumn {
                get {
                    return this.columnRSUMCALC;
                }
            }

            public global::System.Data.DataColumn NEXTMONTHColumn {
                get {
                    return this.columnNEXTMONTH;
                }
            }

            public global::System.Data.DataColumn DT_BEGNEXTColumn {
                get {
                    return this.columnDT_BEGNEXT;
                }
            }

            public global::System.Data.DataColumn DT_ENDNEXTColumn {
                get {
                    return this.columnDT_ENDNEXT;
                }
            }

            public global::System.Data.DataColumn HANDColumn {
                get {
                    return this.columnHAND;
                }
            }

            public global::System.Data.DataColumn ASSOCIATEDColumn {
                get {
                    return this.columnASSOCIATED;
                }
            }

            public global::System.Data.DataColumn CLASSVOColumn {
                get {
                    return this.columnCLASSVO;
                }
            }

            public global::System.Data.DataColumn EXPLANColumn {
                get {
                    return this.columnEXPLAN;
                }
            }

            public global::System.Data.DataColumn TMPDAYSColumn {
                get {
                    return this.columnTMPDAYS;
                }
            }

            public global::System.Data.DataColumn TMPHOURSColumn {
                get {
                    return this.columnTMPHOURS;
                }
            }

            public global::System.Data.DataColumn STATUSIMPORTColumn {
                get {
                    return this.columnSTATUSIMPORT;
                }
            }

            public global::System.Data.DataColumn CODEPOSTVOColumn {
                get {
                    return this.columnCODEPOSTVO;
                }
            }

            public global::System.Data.DataColumn PLANREVENUEColumn {
                get {
                    return this.columnPLANREVENUE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCPAPERRow this[int index] {
                get {
                    return ((CALCPAPERRow)(this.Rows[index]));
                }
            }

            public event CALCPAPERRowChangeEventHandler CALCPAPERRowChanging;

            public event CALCPAPERRowChangeEventHandler CALCPAPERRowChanged;

            public event CALCPAPERRowChangeEventHandler CALCPAPERRowDeleting;

            public event CALCPAPERRowChangeEventHandler CALCPAPERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCPAPERRow(CALCPAPERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPERRow AddCALCPAPERRow(long CODE, long IDPERS, global::System.DateTime DT_RP, global::System.DateTime DT_UP, string CDVO, global::System.DateTime DT_BEG, global::System.DateTime DT_END, decimal DAYS, decimal HOURS, decimal PLANDAYS, decimal PLANHOURS, string RPERCENT, decimal RSUM, string RSUMCALC, string NEXTMONTH, global::System.DateTime DT_BEGNEXT, global::System.DateTime DT_ENDNEXT, string HAND, string ASSOCIATED, string CLASSVO, string EXPLAN, decimal TMPDAYS, decimal TMPHOURS, string STATUSIMPORT, long CODEPOSTVO, string PLANREVENUE) {
                CALCPAPERRow rowCALCPAPERRow = ((CALCPAPERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPERS,
                        DT_RP,
                        DT_UP,
                        CDVO,
                        DT_BEG,
                        DT_END,
                        DAYS,
                        HOURS,
                        PLANDAYS,
                        PLANHOURS,
                        RPERCENT,
                        RSUM,
                        RSUMCALC,
                        NEXTMONTH,
                        DT_BEGNEXT,
                        DT_ENDNEXT,
                        HAND,
                        ASSOCIATED,
                        CLASSVO,
                        EXPLAN,
                        TMPDAYS,
                        TMPHOURS,
                        STATUSIMPORT,
                        CODEPOSTVO,
                        PLANREVENUE};
                rowCALCPAPERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCPAPERRow);
                return rowCALCPAPERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCPAPERDataTable cln = ((CALCPAPERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCPAPERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDT_UP = base.Columns["DT_UP"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnPLANDAYS = base.Columns["PLANDAYS"];
                this.columnPLANHOURS = base.Columns["PLANHOURS"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnRSUMCALC = base.Columns["RSUMCALC"];
                this.columnNEXTMONTH = base.Columns["NEXTMONTH"];
                this.columnDT_BEGNEXT = base.Columns["DT_BEGNEXT"];
                this.columnDT_ENDNEXT = base.Columns["DT_ENDNEXT"];
                this.columnHAND = base.Columns["HAND"];
                this.columnASSOCIATED = base.Columns["ASSOCIATED"];
                this.columnCLASSVO = base.Columns["CLASSVO"];
                this.columnEXPLAN = base.Columns["EXPLAN"];
                this.columnTMPDAYS = base.Columns["TMPDAYS"];
                this.columnTMPHOURS = base.Columns["TMPHOURS"];
                this.columnSTATUSIMPORT = base.Columns["STATUSIMPORT"];
                this.columnCODEPOSTVO = base.Columns["CODEPOSTVO"];
                this.columnPLANREVENUE = base.Columns["PLANREVENUE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDT_UP = new global::System.Data.DataColumn("DT_UP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UP);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnPLANDAYS = new global::System.Data.DataColumn("PLANDAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANDAYS);
                this.columnPLANHOURS = new global::System.Data.DataColumn("PLANHOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANHOURS);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnRSUMCALC = new global::System.Data.DataColumn("RSUMCALC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMCALC);
                this.columnNEXTMONTH = new global::System.Data.DataColumn("NEXTMONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEXTMONTH);
                this.columnDT_BEGNEXT = new global::System.Data.DataColumn("DT_BEGNEXT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEGNEXT);
                this.columnDT_ENDNEXT = new global::System.Data.DataColumn("DT_ENDNEXT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_ENDNEXT);
                this.columnHAND = new global::System.Data.DataColumn("HAND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHAND);
                this.columnASSOCIATED = new global::System.Data.DataColumn("ASSOCIATED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSOCIATED);
                this.columnCLASSVO = new global::System.Data.DataColumn("CLASSVO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLASSVO);
                this.columnEXPLAN = new global::System.Data.DataColumn("EXPLAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPLAN);
                this.columnTMPDAYS = new global::System.Data.DataColumn("TMPDAYS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPDAYS);
                this.columnTMPHOURS = new global::System.Data.DataColumn("TMPHOURS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPHOURS);
                this.columnSTATUSIMPORT = new global::System.Data.DataColumn("STATUSIMPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSIMPORT);
                this.columnCODEPOSTVO = new global::System.Data.DataColumn("CODEPOSTVO", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODEPOSTVO);
                this.columnPLANREVENUE = new global::System.Data.DataColumn("PLANREVENUE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANREVENUE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPERRow NewCALCPAPERRow() {
                return ((CALCPAPERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCPAPERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCPAPERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCPAPERRowChanged != null)) {
                    this.CALCPAPERRowChanged(this, new CALCPAPERRowChangeEvent(((CALCPAPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCPAPERRowChanging != null)) {
                    this.CALCPAPERRowChanging(this, new CALCPAPERRowChangeEvent(((CALCPAPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCPAPERRowDeleted != null)) {
                    this.CALCPAPERRowDeleted(this, new CALCPAPERRowChangeEvent(((CALCPAPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCPAPERRowDeleting != null)) {
                    this.CALCPAPERRowDeleting(this, new CALCPAPERRowChangeEvent(((CALCPAPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCPAPERRow(CALCPAPERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "CALCPAPERDataTable";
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
        public partial class CALCPAPEREXTDataTable : global::System.Data.TypedTableBase<CALCPAPEREXTRow> {

            private global::System.Data.DataColumn columnASSOCIATED;

            private global::System.Data.DataColumn columnBOARD;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCLASSVO;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCODEGROUP;

            private global::System.Data.DataColumn columnCODEPOSTVO;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_BEGNEXT;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnDT_ENDNEXT;

            private global::System.Data.DataColumn columnDT_PAY;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDT_UP;

            private global::System.Data.DataColumn columnEXPLAN;

            private global::System.Data.DataColumn columnGROUPPAY;

            private global::System.Data.DataColumn columnHAND;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnINTT;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNEXTMONTH;

            private global::System.Data.DataColumn columnNUMMEDCERTIF;

            private global::System.Data.DataColumn columnPLANDAYS;

            private global::System.Data.DataColumn columnPLANHOURS;

            private global::System.Data.DataColumn columnPLANREVENUE;

            private global::System.Data.DataColumn columnPRIVILAGE;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM1;

            private global::System.Data.DataColumn columnRSUM2;

            private global::System.Data.DataColumn columnRSUMCALC;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnRSUMPRIVILAGE;

            private global::System.Data.DataColumn columnSTATUSIMPORT;

            private global::System.Data.DataColumn columnSTORNOREC;

            private global::System.Data.DataColumn columnTMPDAYS;

            private global::System.Data.DataColumn columnTMPHOURS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPEREXTDataTable() {
                this.TableName = "CALCPAPEREXT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPAPEREXTDataTable(global::System.Data.DataTable table) {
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
            protected CALCPAPEREXTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ASSOCIATEDColumn {
                get {
                    return this.columnASSOCIATED;
                }
            }

            public global::System.Data.DataColumn BOARDColumn {
                get {
                    return this.columnBOARD;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CLASSVOColumn {
                get {
                    return this.columnCLASSVO;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CODEGROUPColumn {
                get {
                    return this.columnCODEGROUP;
                }
            }

            public global::System.Data.DataColumn CODEPOSTVOColumn {
                get {
                    return this.columnCODEPOSTVO;
                }
            }

            public global::System.Data.DataColumn DAYSColumn {
                get {
                    return this.columnDAYS;
                }
            }

            public global::System.Data.DataColumn DT_BEGColumn {
                get {
                    return this.columnDT_BEG;
                }
            }

            public global::System.Data.DataColumn DT_BEGNEXTColumn {
                get {
                    return this.columnDT_BEGNEXT;
                }
            }

            public global::System.Data.DataColumn DT_ENDColumn {
                get {
                    return this.columnDT_END;
                }
            }

            public global::System.Data.DataColumn DT_ENDNEXTColumn {
                get {
                    return this.columnDT_ENDNEXT;
                }
            }

            public global::System.Data.DataColumn DT_PAYColumn {
                get {
                    return this.columnDT_PAY;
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

            public global::System.Data.DataColumn EXPLANColumn {
                get {
                    return this.columnEXPLAN;
                }
            }

            public global::System.Data.DataColumn GROUPPAYColumn {
                get {
                    return this.columnGROUPPAY;
                }
            }

            public global::System.Data.DataColumn HANDColumn {
                get {
                    return this.columnHAND;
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

            public global::System.Data.DataColumn INTTColumn {
                get {
                    return this.columnINTT;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn NEXTMONTHColumn {
                get {
                    return this.columnNEXTMONTH;
                }
            }

            public global::System.Data.DataColumn NUMMEDCERTIFColumn {
                get {
                    return this.columnNUMMEDCERTIF;
                }
            }

            public global::System.Data.DataColumn PLANDAYSColumn {
                get {
                    return this.columnPLANDAYS;
                }
            }

            public global::System.Data.DataColumn PLANHOURSColumn {
                get {
                    return this.columnPLANHOURS;
                }
            }

            public global::System.Data.DataColumn PLANREVENUEColumn {
                get {
                    return this.columnPLANREVENUE;
                }
            }

            public global::System.Data.DataColumn PRIVILAGEColumn {
                get {
                    return this.columnPRIVILAGE;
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

            public global::System.Data.DataColumn RSUM2Column {
                get {
                    return this.columnRSUM2;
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

            public global::System.Data.DataColumn RSUMPRIVILAGEColumn {
                get {
                    return this.columnRSUMPRIVILAGE;
                }
            }

            public global::System.Data.DataColumn STATUSIMPORTColumn {
                get {
                    return this.columnSTATUSIMPORT;
                }
            }

            public global::System.Data.DataColumn STORNORECColumn {
                get {
                    return this.columnSTORNOREC;
                }
            }

            public global::System.Data.DataColumn TMPDAYSColumn {
                get {
                    return this.columnTMPDAYS;
                }
            }

            public global::System.Data.DataColumn TMPHOURSColumn {
                get {
                    return this.columnTMPHOURS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCPAPEREXTRow this[int index] {
                get {
                    return ((CALCPAPEREXTRow)(this.Rows[index]));
                }
            }

            public event CALCPAPEREXTRowChangeEventHandler CALCPAPEREXTRowChanging;

            public event CALCPAPEREXTRowChangeEventHandler CALCPAPEREXTRowChanged;

            public event CALCPAPEREXTRowChangeEventHandler CALCPAPEREXTRowDeleting;

            public event CALCPAPEREXTRowChangeEventHandler CALCPAPEREXTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCPAPEREXTRow(CALCPAPEREXTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPEREXTRow AddCALCPAPEREXTRow(int ASSOCIATED, string BOARD, int CDVO, string CHARCODE, string CLASSVO, long CODE, long CODEGROUP, int CODEPOSTVO, short DAYS, global::System.DateTime DT_BEG, global::System.DateTime DT_BEGNEXT, global::System.DateTime DT_END, global::System.DateTime DT_ENDNEXT, global::System.DateTime DT_PAY, global::System.DateTime DT_RP, global::System.DateTime DT_UP, string EXPLAN, int GROUPPAY, string HAND, int HOURS, long IDPERS, int INTT, string NAME, string NEXTMONTH, string NUMMEDCERTIF, int PLANDAYS, double PLANHOURS, double PLANREVENUE, int PRIVILAGE, double RPERCENT, double RSUM1, double RSUM2, double RSUMCALC, int RSUM, double RSUMPRIVILAGE, string STATUSIMPORT, string STORNOREC, decimal TMPDAYS, decimal TMPHOURS) {
                CALCPAPEREXTRow rowCALCPAPEREXTRow = ((CALCPAPEREXTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ASSOCIATED,
                        BOARD,
                        CDVO,
                        CHARCODE,
                        CLASSVO,
                        CODE,
                        CODEGROUP,
                        CODEPOSTVO,
                        DAYS,
                        DT_BEG,
                        DT_BEGNEXT,
                        DT_END,
                        DT_ENDNEXT,
                        DT_PAY,
                        DT_RP,
                        DT_UP,
                        EXPLAN,
                        GROUPPAY,
                        HAND,
                        HOURS,
                        IDPERS,
                        INTT,
                        NAME,
                        NEXTMONTH,
                        NUMMEDCERTIF,
                        PLANDAYS,
                        PLANHOURS,
                        PLANREVENUE,
                        PRIVILAGE,
                        RPERCENT,
                        RSUM1,
                        RSUM2,
                        RSUMCALC,
                        RSUM,
                        RSUMPRIVILAGE,
                        STATUSIMPORT,
                        STORNOREC,
                        TMPDAYS,
                        TMPHOURS};
                rowCALCPAPEREXTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCPAPEREXTRow);
                return rowCALCPAPEREXTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCPAPEREXTDataTable cln = ((CALCPAPEREXTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCPAPEREXTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnASSOCIATED = base.Columns["ASSOCIATED"];
                this.columnBOARD = base.Columns["BOARD"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCLASSVO = base.Columns["CLASSVO"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCODEGROUP = base.Columns["CODEGROUP"];
                this.columnCODEPOSTVO = base.Columns["CODEPOSTVO"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_BEGNEXT = base.Columns["DT_BEGNEXT"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnDT_ENDNEXT = base.Columns["DT_ENDNEXT"];
                this.columnDT_PAY = base.Columns["DT_PAY"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDT_UP = base.Columns["DT_UP"];
                this.columnEXPLAN = base.Columns["EXPLAN"];
                this.columnGROUPPAY = base.Columns["GROUPPAY"];
                this.columnHAND = base.Columns["HAND"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnINTT = base.Columns["INTT"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNEXTMONTH = base.Columns["NEXTMONTH"];
                this.columnNUMMEDCERTIF = base.Columns["NUMMEDCERTIF"];
                this.columnPLANDAYS = base.Columns["PLANDAYS"];
                this.columnPLANHOURS = base.Columns["PLANHOURS"];
                this.columnPLANREVENUE = base.Columns["PLANREVENUE"];
                this.columnPRIVILAGE = base.Columns["PRIVILAGE"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM1 = base.Columns["RSUM1"];
                this.columnRSUM2 = base.Columns["RSUM2"];
                this.columnRSUMCALC = base.Columns["RSUMCALC"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnRSUMPRIVILAGE = base.Columns["RSUMPRIVILAGE"];
                this.columnSTATUSIMPORT = base.Columns["STATUSIMPORT"];
                this.columnSTORNOREC = base.Columns["STORNOREC"];
                this.columnTMPDAYS = base.Columns["TMPDAYS"];
                this.columnTMPHOURS = base.Columns["TMPHOURS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnASSOCIATED = new global::System.Data.DataColumn("ASSOCIATED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSOCIATED);
                this.columnBOARD = new global::System.Data.DataColumn("BOARD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBOARD);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCLASSVO = new global::System.Data.DataColumn("CLASSVO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLASSVO);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCODEGROUP = new global::System.Data.DataColumn("CODEGROUP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODEGROUP);
                this.columnCODEPOSTVO = new global::System.Data.DataColumn("CODEPOSTVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODEPOSTVO);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_BEGNEXT = new global::System.Data.DataColumn("DT_BEGNEXT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEGNEXT);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnDT_ENDNEXT = new global::System.Data.DataColumn("DT_ENDNEXT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_ENDNEXT);
                this.columnDT_PAY = new global::System.Data.DataColumn("DT_PAY", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_PAY);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDT_UP = new global::System.Data.DataColumn("DT_UP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UP);
                this.columnEXPLAN = new global::System.Data.DataColumn("EXPLAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPLAN);
                this.columnGROUPPAY = new global::System.Data.DataColumn("GROUPPAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPPAY);
                this.columnHAND = new global::System.Data.DataColumn("HAND", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHAND);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnINTT = new global::System.Data.DataColumn("INTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTT);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNEXTMONTH = new global::System.Data.DataColumn("NEXTMONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEXTMONTH);
                this.columnNUMMEDCERTIF = new global::System.Data.DataColumn("NUMMEDCERTIF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMMEDCERTIF);
                this.columnPLANDAYS = new global::System.Data.DataColumn("PLANDAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANDAYS);
                this.columnPLANHOURS = new global::System.Data.DataColumn("PLANHOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANHOURS);
                this.columnPLANREVENUE = new global::System.Data.DataColumn("PLANREVENUE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLANREVENUE);
                this.columnPRIVILAGE = new global::System.Data.DataColumn("PRIVILAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIVILAGE);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM1 = new global::System.Data.DataColumn("RSUM1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM1);
                this.columnRSUM2 = new global::System.Data.DataColumn("RSUM2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM2);
                this.columnRSUMCALC = new global::System.Data.DataColumn("RSUMCALC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMCALC);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnRSUMPRIVILAGE = new global::System.Data.DataColumn("RSUMPRIVILAGE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMPRIVILAGE);
                this.columnSTATUSIMPORT = new global::System.Data.DataColumn("STATUSIMPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSIMPORT);
                this.columnSTORNOREC = new global::System.Data.DataColumn("STORNOREC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTORNOREC);
                this.columnTMPDAYS = new global::System.Data.DataColumn("TMPDAYS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPDAYS);
                this.columnTMPHOURS = new global::System.Data.DataColumn("TMPHOURS", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPHOURS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPEREXTRow NewCALCPAPEREXTRow() {
                return ((CALCPAPEREXTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCPAPEREXTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCPAPEREXTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCPAPEREXTRowChanged != null)) {
                    this.CALCPAPEREXTRowChanged(this, new CALCPAPEREXTRowChangeEvent(((CALCPAPEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCPAPEREXTRowChanging != null)) {
                    this.CALCPAPEREXTRowChanging(this, new CALCPAPEREXTRowChangeEvent(((CALCPAPEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCPAPEREXTRowDeleted != null)) {
                    this.CALCPAPEREXTRowDeleted(this, new CALCPAPEREXTRowChangeEvent(((CALCPAPEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCPAPEREXTRowDeleting != null)) {
                    this.CALCPAPEREXTRowDeleting(this, new CALCPAPEREXTRowChangeEvent(((CALCPAPEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCPAPEREXTRow(CALCPAPEREXTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "CALCPAPEREXTDataTable";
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
        public partial class CALCPERIODDataTable : global::System.Data.TypedTableBase<CALCPERIODRow> {
            private global::System.Data.DataColumn columnCODEPOSTVO;

            private global::System.Data.DataColumn columnEXPLAN;

            private global::System.Data.DataColumn columnTMPHOURS;

            private global::System.Data.DataColumn columnTMPDAYS;

            private global::System.Data.DataColumn columnPERIOD;

            private global::System.Data.DataColumn columnDT_UP;


            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnRSUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPERIODDataTable() {
                this.TableName = "CALCPERIOD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPERIODDataTable(global::System.Data.DataTable table) {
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
            protected CALCPERIODDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn DT_UPColumn {
                get {
                    return this.columnDT_UP;
                }
            }

            public global::System.Data.DataColumn PERIODColumn {
                get {
                    return this.columnPERIOD;
                }
            }

            public global::System.Data.DataColumn TMPDAYSColumn {
                get {
                    return this.columnTMPDAYS;
                }
            }

            public global::System.Data.DataColumn TMPHOURSColumn {
                get {
                    return this.columnTMPHOURS;
                }
            }

            public global::System.Data.DataColumn EXPLANColumn {
                get {
                    return this.columnEXPLAN;
                }
            }

            public global::System.Data.DataColumn CODEPOSTVOColumn {
                get {
                    return this.columnCODEPOSTVO;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CALCPERIODRow this[int index] {
                get {
                    return ((CALCPERIODRow)(this.Rows[index]));
                }
            }

            public event CALCPERIODRowChangeEventHandler CALCPERIODRowChanging;

            public event CALCPERIODRowChangeEventHandler CALCPERIODRowChanged;

            public event CALCPERIODRowChangeEventHandler CALCPERIODRowDeleting;

            public event CALCPERIODRowChangeEventHandler CALCPERIODRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCPERIODRow(CALCPERIODRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPERIODRow AddCALCPERIODRow(int DAYS, int HOURS, int RSUM) {
                CALCPERIODRow rowCALCPERIODRow = ((CALCPERIODRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DAYS,
                        HOURS,
                        RSUM};
                rowCALCPERIODRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCPERIODRow);
                return rowCALCPERIODRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCPERIODDataTable cln = ((CALCPERIODDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCPERIODDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODEPOSTVO = base.Columns["CODEPOSTVO"];
                this.columnEXPLAN = base.Columns["EXPLAN"];
                this.columnTMPHOURS = base.Columns["TMPHOURS"];
                this.columnTMPDAYS = base.Columns["TMPDAYS"];
                this.columnPERIOD = base.Columns["PERIOD"];
                this.columnDT_UP = base.Columns["DT_UP"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnRSUM = base.Columns["RSUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODEPOSTVO = new global::System.Data.DataColumn("CODEPOSTVO", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODEPOSTVO);
                this.columnEXPLAN = new global::System.Data.DataColumn("EXPLAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPLAN);
                this.columnTMPHOURS = new global::System.Data.DataColumn("TMPHOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPHOURS);
                this.columnTMPDAYS = new global::System.Data.DataColumn("TMPDAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPDAYS);
                this.columnPERIOD = new global::System.Data.DataColumn("PERIOD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIOD);
                this.columnDT_UP = new global::System.Data.DataColumn("DT_UP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UP);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPERIODRow NewCALCPERIODRow() {
                return ((CALCPERIODRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCPERIODRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCPERIODRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCPERIODRowChanged != null)) {
                    this.CALCPERIODRowChanged(this, new CALCPERIODRowChangeEvent(((CALCPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCPERIODRowChanging != null)) {
                    this.CALCPERIODRowChanging(this, new CALCPERIODRowChangeEvent(((CALCPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCPERIODRowDeleted != null)) {
                    this.CALCPERIODRowDeleted(this, new CALCPERIODRowChangeEvent(((CALCPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCPERIODRowDeleting != null)) {
                    this.CALCPERIODRowDeleting(this, new CALCPERIODRowChangeEvent(((CALCPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCPERIODRow(CALCPERIODRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "CALCPERIODDataTable";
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
        public partial class CALCTAXDataTable : global::System.Data.TypedTableBase<CALCTAXRow> {

            private global::System.Data.DataColumn columnCDREC;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnRSUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCTAXDataTable() {
                this.TableName = "CALCTAX";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCTAXDataTable(global::System.Data.DataTable table) {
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
            protected CALCTAXDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDRECColumn {
                get {
                    return this.columnCDREC;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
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

            public CALCTAXRow this[int index] {
                get {
                    return ((CALCTAXRow)(this.Rows[index]));
                }
            }

            public event CALCTAXRowChangeEventHandler CALCTAXRowChanging;

            public event CALCTAXRowChangeEventHandler CALCTAXRowChanged;

            public event CALCTAXRowChangeEventHandler CALCTAXRowDeleting;

            public event CALCTAXRowChangeEventHandler CALCTAXRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCALCTAXRow(CALCTAXRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCTAXRow AddCALCTAXRow(long CDREC, long CDVO, double RSUM) {
                CALCTAXRow rowCALCTAXRow = ((CALCTAXRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDREC,
                        CDVO,
                        RSUM};
                rowCALCTAXRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCALCTAXRow);
                return rowCALCTAXRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CALCTAXDataTable cln = ((CALCTAXDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CALCTAXDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCDREC = base.Columns["CDREC"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnRSUM = base.Columns["RSUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDREC = new global::System.Data.DataColumn("CDREC", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDREC);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCTAXRow NewCALCTAXRow() {
                return ((CALCTAXRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CALCTAXRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CALCTAXRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CALCTAXRowChanged != null)) {
                    this.CALCTAXRowChanged(this, new CALCTAXRowChangeEvent(((CALCTAXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CALCTAXRowChanging != null)) {
                    this.CALCTAXRowChanging(this, new CALCTAXRowChangeEvent(((CALCTAXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CALCTAXRowDeleted != null)) {
                    this.CALCTAXRowDeleted(this, new CALCTAXRowChangeEvent(((CALCTAXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CALCTAXRowDeleting != null)) {
                    this.CALCTAXRowDeleting(this, new CALCTAXRowChangeEvent(((CALCTAXRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCALCTAXRow(CALCTAXRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "CALCTAXDataTable";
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
        public partial class JOBSDataTable : global::System.Data.TypedTableBase<JOBSRow> {
            private global::System.Data.DataColumn columnCHECK;

            private global::System.Data.DataColumn columnOP_CHAR;

            private global::System.Data.DataColumn columnOP_NAME;

            private global::System.Data.DataColumn columnSCHETNAME;


            private global::System.Data.DataColumn columnCD_OP;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDT_ORDER;

            private global::System.Data.DataColumn columnNORMTIME;

            private global::System.Data.DataColumn columnNUM_ORDER;

            private global::System.Data.DataColumn columnPRICE;

            private global::System.Data.DataColumn columnQUANTITY;

            private global::System.Data.DataColumn columnRKOEF;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnSCHET;

            private global::System.Data.DataColumn columnSTTIME;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSDataTable() {
                this.TableName = "JOBS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal JOBSDataTable(global::System.Data.DataTable table) {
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
            protected JOBSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CD_OPColumn {
                get {
                    return this.columnCD_OP;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DT_ORDERColumn {
                get {
                    return this.columnDT_ORDER;
                }
            }

            public global::System.Data.DataColumn NORMTIMEColumn {
                get {
                    return this.columnNORMTIME;
                }
            }

            public global::System.Data.DataColumn NUM_ORDERColumn {
                get {
                    return this.columnNUM_ORDER;
                }
            }

            public global::System.Data.DataColumn PRICEColumn {
                get {
                    return this.columnPRICE;
                }
            }

            public global::System.Data.DataColumn QUANTITYColumn {
                get {
                    return this.columnQUANTITY;
                }
            }

            public global::System.Data.DataColumn RKOEFColumn {
                get {
                    return this.columnRKOEF;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn SCHETColumn {
                get {
                    return this.columnSCHET;
                }
            }

            public global::System.Data.DataColumn STTIMEColumn {
                get {
                    return this.columnSTTIME;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn OP_CHARColumn {
                get {
                    return this.columnOP_CHAR;
                }
            }

            public global::System.Data.DataColumn OP_NAMEColumn {
                get {
                    return this.columnOP_NAME;
                }
            }

            public global::System.Data.DataColumn SCHETNAMEColumn {
                get {
                    return this.columnSCHETNAME;
                }
            }

            public global::System.Data.DataColumn CHECKColumn {
                get {
                    return this.columnCHECK;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public JOBSRow this[int index] {
                get {
                    return ((JOBSRow)(this.Rows[index]));
                }
            }

            public event JOBSRowChangeEventHandler JOBSRowChanging;

            public event JOBSRowChangeEventHandler JOBSRowChanged;

            public event JOBSRowChangeEventHandler JOBSRowDeleting;

            public event JOBSRowChangeEventHandler JOBSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddJOBSRow(JOBSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSRow AddJOBSRow(int CD_OP, long CODE, global::System.DateTime DT_ORDER, int NORMTIME, string NUM_ORDER, double PRICE, double QUANTITY, double RKOEF, int RSUM, int SCHET, double STTIME, short ISCHANGE) {
                JOBSRow rowJOBSRow = ((JOBSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CD_OP,
                        CODE,
                        DT_ORDER,
                        NORMTIME,
                        NUM_ORDER,
                        PRICE,
                        QUANTITY,
                        RKOEF,
                        RSUM,
                        SCHET,
                        STTIME,
                        ISCHANGE};
                rowJOBSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowJOBSRow);
                return rowJOBSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                JOBSDataTable cln = ((JOBSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new JOBSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHECK = base.Columns["CHECK"];
                this.columnOP_CHAR = base.Columns["OP_CHAR"];
                this.columnOP_NAME = base.Columns["OP_NAME"];
                this.columnSCHETNAME = base.Columns["SCHETNAME"];
                this.columnCD_OP = base.Columns["CD_OP"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDT_ORDER = base.Columns["DT_ORDER"];
                this.columnNORMTIME = base.Columns["NORMTIME"];
                this.columnNUM_ORDER = base.Columns["NUM_ORDER"];
                this.columnPRICE = base.Columns["PRICE"];
                this.columnQUANTITY = base.Columns["QUANTITY"];
                this.columnRKOEF = base.Columns["RKOEF"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnSCHET = base.Columns["SCHET"];
                this.columnSTTIME = base.Columns["STTIME"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHECK = new global::System.Data.DataColumn("CHECK", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECK);
                this.columnOP_CHAR = new global::System.Data.DataColumn("OP_CHAR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_CHAR);
                this.columnOP_NAME = new global::System.Data.DataColumn("OP_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOP_NAME);
                this.columnSCHETNAME = new global::System.Data.DataColumn("SCHETNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHETNAME);
                this.columnCD_OP = new global::System.Data.DataColumn("CD_OP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCD_OP);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDT_ORDER = new global::System.Data.DataColumn("DT_ORDER", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_ORDER);
                this.columnNORMTIME = new global::System.Data.DataColumn("NORMTIME", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNORMTIME);
                this.columnNUM_ORDER = new global::System.Data.DataColumn("NUM_ORDER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_ORDER);
                this.columnPRICE = new global::System.Data.DataColumn("PRICE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRICE);
                this.columnQUANTITY = new global::System.Data.DataColumn("QUANTITY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUANTITY);
                this.columnRKOEF = new global::System.Data.DataColumn("RKOEF", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRKOEF);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnSCHET = new global::System.Data.DataColumn("SCHET", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHET);
                this.columnSTTIME = new global::System.Data.DataColumn("STTIME", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTTIME);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSRow NewJOBSRow() {
                return ((JOBSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new JOBSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(JOBSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.JOBSRowChanged != null)) {
                    this.JOBSRowChanged(this, new JOBSRowChangeEvent(((JOBSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.JOBSRowChanging != null)) {
                    this.JOBSRowChanging(this, new JOBSRowChangeEvent(((JOBSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.JOBSRowDeleted != null)) {
                    this.JOBSRowDeleted(this, new JOBSRowChangeEvent(((JOBSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.JOBSRowDeleting != null)) {
                    this.JOBSRowDeleting(this, new JOBSRowChangeEvent(((JOBSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveJOBSRow(JOBSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "JOBSDataTable";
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
        public partial class JOBSPREMIUMDataTable : global::System.Data.TypedTableBase<JOBSPREMIUMRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnCDVO;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSPREMIUMDataTable() {
                this.TableName = "JOBSPREMIUM";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal JOBSPREMIUMDataTable(global::System.Data.DataTable table) {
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
            protected JOBSPREMIUMDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn RPERCENTColumn {
                get {
                    return this.columnRPERCENT;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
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

            public JOBSPREMIUMRow this[int index] {
                get {
                    return ((JOBSPREMIUMRow)(this.Rows[index]));
                }
            }

            public event JOBSPREMIUMRowChangeEventHandler JOBSPREMIUMRowChanging;

            public event JOBSPREMIUMRowChangeEventHandler JOBSPREMIUMRowChanged;

            public event JOBSPREMIUMRowChangeEventHandler JOBSPREMIUMRowDeleting;

            public event JOBSPREMIUMRowChangeEventHandler JOBSPREMIUMRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddJOBSPREMIUMRow(JOBSPREMIUMRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                JOBSPREMIUMDataTable cln = ((JOBSPREMIUMDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new JOBSPREMIUMDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnCDVO = base.Columns["CDVO"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSPREMIUMRow NewJOBSPREMIUMRow() {
                return ((JOBSPREMIUMRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new JOBSPREMIUMRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(JOBSPREMIUMRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.JOBSPREMIUMRowChanged != null)) {
                    this.JOBSPREMIUMRowChanged(this, new JOBSPREMIUMRowChangeEvent(((JOBSPREMIUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.JOBSPREMIUMRowChanging != null)) {
                    this.JOBSPREMIUMRowChanging(this, new JOBSPREMIUMRowChangeEvent(((JOBSPREMIUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.JOBSPREMIUMRowDeleted != null)) {
                    this.JOBSPREMIUMRowDeleted(this, new JOBSPREMIUMRowChangeEvent(((JOBSPREMIUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.JOBSPREMIUMRowDeleting != null)) {
                    this.JOBSPREMIUMRowDeleting(this, new JOBSPREMIUMRowChangeEvent(((JOBSPREMIUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveJOBSPREMIUMRow(JOBSPREMIUMRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "JOBSPREMIUMDataTable";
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
        public partial class LICDIVDataTable : global::System.Data.TypedTableBase<LICDIVRow> {

            private global::System.Data.DataColumn columnDAYS_PP;

            private global::System.Data.DataColumn columnHOURS_PP;

            private global::System.Data.DataColumn columnRSUM_PP;

            private global::System.Data.DataColumn columnDAYS_SS;

            private global::System.Data.DataColumn columnHOURS_SS;

            private global::System.Data.DataColumn columnRSUM_SS;

            private global::System.Data.DataColumn columnRSUMEV_SS;

            private global::System.Data.DataColumn columnRSUMPDFO_SS;

            private global::System.Data.DataColumn columnRSUMVZB_SS;

            private global::System.Data.DataColumn columnRSUMPAY_SS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDIVDataTable() {
                this.TableName = "LICDIV";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICDIVDataTable(global::System.Data.DataTable table) {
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
            protected LICDIVDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICDIVRow this[int index] {
                get {
                    return ((LICDIVRow)(this.Rows[index]));
                }
            }

            public event LICDIVRowChangeEventHandler LICDIVRowChanging;

            public event LICDIVRowChangeEventHandler LICDIVRowChanged;

            public event LICDIVRowChangeEventHandler LICDIVRowDeleting;

            public event LICDIVRowChangeEventHandler LICDIVRowDeleted;

            public global::System.Data.DataColumn DAYS_PPColumn {
                get {
                    return this.columnDAYS_PP;
                }
            }

            public global::System.Data.DataColumn HOURS_PPColumn {
                get {
                    return this.columnHOURS_PP;
                }
            }

            public global::System.Data.DataColumn RSUM_PPColumn {
                get {
                    return this.columnRSUM_PP;
                }
            }

            public global::System.Data.DataColumn DAYS_SSColumn {
                get {
                    return this.columnDAYS_SS;
                }
            }

            public global::System.Data.DataColumn HOURS_SSColumn {
                get {
                    return this.columnHOURS_SS;
                }
            }

            public global::System.Data.DataColumn RSUM_SSColumn {
                get {
                    return this.columnRSUM_SS;
                }
            }

            public global::System.Data.DataColumn RSUMEV_SSColumn {
                get {
                    return this.columnRSUMEV_SS;
                }
            }

            public global::System.Data.DataColumn RSUMPDFO_SSColumn {
                get {
                    return this.columnRSUMPDFO_SS;
                }
            }

            public global::System.Data.DataColumn RSUMVZB_SSColumn {
                get {
                    return this.columnRSUMVZB_SS;
                }
            }

            public global::System.Data.DataColumn RSUMPAY_SSColumn {
                get {
                    return this.columnRSUMPAY_SS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICDIVRow(LICDIVRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDIVRow AddLICDIVRow() {
                LICDIVRow rowLICDIVRow = ((LICDIVRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowLICDIVRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICDIVRow);
                return rowLICDIVRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICDIVDataTable cln = ((LICDIVDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICDIVDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDAYS_PP = base.Columns["DAYS_PP"];
                this.columnHOURS_PP = base.Columns["HOURS_PP"];
                this.columnRSUM_PP = base.Columns["RSUM_PP"];
                this.columnDAYS_SS = base.Columns["DAYS_SS"];
                this.columnHOURS_SS = base.Columns["HOURS_SS"];
                this.columnRSUM_SS = base.Columns["RSUM_SS"];
                this.columnRSUMEV_SS = base.Columns["RSUMEV_SS"];
                this.columnRSUMPDFO_SS = base.Columns["RSUMPDFO_SS"];
                this.columnRSUMVZB_SS = base.Columns["RSUMVZB_SS"];
                this.columnRSUMPAY_SS = base.Columns["RSUMPAY_SS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDAYS_PP = new global::System.Data.DataColumn("DAYS_PP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS_PP);
                this.columnHOURS_PP = new global::System.Data.DataColumn("HOURS_PP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS_PP);
                this.columnRSUM_PP = new global::System.Data.DataColumn("RSUM_PP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM_PP);
                this.columnDAYS_SS = new global::System.Data.DataColumn("DAYS_SS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS_SS);
                this.columnHOURS_SS = new global::System.Data.DataColumn("HOURS_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS_SS);
                this.columnRSUM_SS = new global::System.Data.DataColumn("RSUM_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM_SS);
                this.columnRSUMEV_SS = new global::System.Data.DataColumn("RSUMEV_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMEV_SS);
                this.columnRSUMPDFO_SS = new global::System.Data.DataColumn("RSUMPDFO_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMPDFO_SS);
                this.columnRSUMVZB_SS = new global::System.Data.DataColumn("RSUMVZB_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMVZB_SS);
                this.columnRSUMPAY_SS = new global::System.Data.DataColumn("RSUMPAY_SS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUMPAY_SS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDIVRow NewLICDIVRow() {
                return ((LICDIVRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICDIVRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICDIVRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICDIVRowChanged != null)) {
                    this.LICDIVRowChanged(this, new LICDIVRowChangeEvent(((LICDIVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICDIVRowChanging != null)) {
                    this.LICDIVRowChanging(this, new LICDIVRowChangeEvent(((LICDIVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICDIVRowDeleted != null)) {
                    this.LICDIVRowDeleted(this, new LICDIVRowChangeEvent(((LICDIVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICDIVRowDeleting != null)) {
                    this.LICDIVRowDeleting(this, new LICDIVRowChangeEvent(((LICDIVRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICDIVRow(LICDIVRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "LICDIVDataTable";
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
        public partial class NOTPAYDataTable : global::System.Data.TypedTableBase<NOTPAYRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnASSOCIATED;

            private global::System.Data.DataColumn columnGROUPPAY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NOTPAYDataTable() {
                this.TableName = "NOTPAY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NOTPAYDataTable(global::System.Data.DataTable table) {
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
            protected NOTPAYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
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

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn ASSOCIATEDColumn {
                get {
                    return this.columnASSOCIATED;
                }
            }

            public global::System.Data.DataColumn GROUPPAYColumn {
                get {
                    return this.columnGROUPPAY;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NOTPAYRow this[int index] {
                get {
                    return ((NOTPAYRow)(this.Rows[index]));
                }
            }

            public event NOTPAYRowChangeEventHandler NOTPAYRowChanging;

            public event NOTPAYRowChangeEventHandler NOTPAYRowChanged;

            public event NOTPAYRowChangeEventHandler NOTPAYRowDeleting;

            public event NOTPAYRowChangeEventHandler NOTPAYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddNOTPAYRow(NOTPAYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NOTPAYRow AddNOTPAYRow(long CODE, global::System.DateTime DT_RP, int CDVO, string CHARCODE, string NAME, int DAYS, int HOURS, int RSUM, string ASSOCIATED, string GROUPPAY) {
                NOTPAYRow rowNOTPAYRow = ((NOTPAYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DT_RP,
                        CDVO,
                        CHARCODE,
                        NAME,
                        DAYS,
                        HOURS,
                        RSUM,
                        ASSOCIATED,
                        GROUPPAY};
                rowNOTPAYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNOTPAYRow);
                return rowNOTPAYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                NOTPAYDataTable cln = ((NOTPAYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NOTPAYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnASSOCIATED = base.Columns["ASSOCIATED"];
                this.columnGROUPPAY = base.Columns["GROUPPAY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnASSOCIATED = new global::System.Data.DataColumn("ASSOCIATED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSOCIATED);
                this.columnGROUPPAY = new global::System.Data.DataColumn("GROUPPAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPPAY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NOTPAYRow NewNOTPAYRow() {
                return ((NOTPAYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NOTPAYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(NOTPAYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NOTPAYRowChanged != null)) {
                    this.NOTPAYRowChanged(this, new NOTPAYRowChangeEvent(((NOTPAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NOTPAYRowChanging != null)) {
                    this.NOTPAYRowChanging(this, new NOTPAYRowChangeEvent(((NOTPAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NOTPAYRowDeleted != null)) {
                    this.NOTPAYRowDeleted(this, new NOTPAYRowChangeEvent(((NOTPAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NOTPAYRowDeleting != null)) {
                    this.NOTPAYRowDeleting(this, new NOTPAYRowChangeEvent(((NOTPAYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveNOTPAYRow(NOTPAYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "NOTPAYDataTable";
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
        public partial class OTHERPERIODSDataTable : global::System.Data.TypedTableBase<OTHERPERIODSRow> {

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnDT_UP;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnRSUM1;

            private global::System.Data.DataColumn columnTYPE_PAY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OTHERPERIODSDataTable() {
                this.TableName = "OTHERPERIODS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OTHERPERIODSDataTable(global::System.Data.DataTable table) {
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
            protected OTHERPERIODSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn RSUM1Column {
                get {
                    return this.columnRSUM1;
                }
            }

            public global::System.Data.DataColumn TYPE_PAYColumn {
                get {
                    return this.columnTYPE_PAY;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public OTHERPERIODSRow this[int index] {
                get {
                    return ((OTHERPERIODSRow)(this.Rows[index]));
                }
            }

            public event OTHERPERIODSRowChangeEventHandler OTHERPERIODSRowChanging;

            public event OTHERPERIODSRowChangeEventHandler OTHERPERIODSRowChanged;

            public event OTHERPERIODSRowChangeEventHandler OTHERPERIODSRowDeleting;

            public event OTHERPERIODSRowChangeEventHandler OTHERPERIODSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddOTHERPERIODSRow(OTHERPERIODSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OTHERPERIODSRow AddOTHERPERIODSRow(global::System.DateTime DT_RP, global::System.DateTime DT_UP, string NAME, double RSUM, double RSUM1, int TYPE_PAY) {
                OTHERPERIODSRow rowOTHERPERIODSRow = ((OTHERPERIODSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DT_RP,
                        DT_UP,
                        NAME,
                        RSUM,
                        RSUM1,
                        TYPE_PAY};
                rowOTHERPERIODSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOTHERPERIODSRow);
                return rowOTHERPERIODSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                OTHERPERIODSDataTable cln = ((OTHERPERIODSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OTHERPERIODSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnDT_UP = base.Columns["DT_UP"];
                this.columnNAME = base.Columns["NAME"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnRSUM1 = base.Columns["RSUM1"];
                this.columnTYPE_PAY = base.Columns["TYPE_PAY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnDT_UP = new global::System.Data.DataColumn("DT_UP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_UP);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnRSUM1 = new global::System.Data.DataColumn("RSUM1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM1);
                this.columnTYPE_PAY = new global::System.Data.DataColumn("TYPE_PAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPE_PAY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OTHERPERIODSRow NewOTHERPERIODSRow() {
                return ((OTHERPERIODSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OTHERPERIODSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(OTHERPERIODSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OTHERPERIODSRowChanged != null)) {
                    this.OTHERPERIODSRowChanged(this, new OTHERPERIODSRowChangeEvent(((OTHERPERIODSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OTHERPERIODSRowChanging != null)) {
                    this.OTHERPERIODSRowChanging(this, new OTHERPERIODSRowChangeEvent(((OTHERPERIODSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OTHERPERIODSRowDeleted != null)) {
                    this.OTHERPERIODSRowDeleted(this, new OTHERPERIODSRowChangeEvent(((OTHERPERIODSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OTHERPERIODSRowDeleting != null)) {
                    this.OTHERPERIODSRowDeleting(this, new OTHERPERIODSRowChangeEvent(((OTHERPERIODSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveOTHERPERIODSRow(OTHERPERIODSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "OTHERPERIODSDataTable";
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
        public partial class RESTDataTable : global::System.Data.TypedTableBase<RESTRow> {
            private global::System.Data.DataColumn columnDT_RP;


            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnHAND;

            private global::System.Data.DataColumn columnRSUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RESTDataTable() {
                this.TableName = "REST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RESTDataTable(global::System.Data.DataTable table) {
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
            protected RESTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn HANDColumn {
                get {
                    return this.columnHAND;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
                }
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RESTRow this[int index] {
                get {
                    return ((RESTRow)(this.Rows[index]));
                }
            }

            public event RESTRowChangeEventHandler RESTRowChanging;

            public event RESTRowChangeEventHandler RESTRowChanged;

            public event RESTRowChangeEventHandler RESTRowDeleting;

            public event RESTRowChangeEventHandler RESTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRESTRow(RESTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RESTRow AddRESTRow(int CDVO, int CODE, bool HAND, double RSUM) {
                RESTRow rowRESTRow = ((RESTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDVO,
                        CODE,
                        HAND,
                        RSUM};
                rowRESTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRESTRow);
                return rowRESTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RESTDataTable cln = ((RESTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RESTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCODE = base.Columns["CODE"];
                this.columnHAND = base.Columns["HAND"];
                this.columnRSUM = base.Columns["RSUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnHAND = new global::System.Data.DataColumn("HAND", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHAND);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RESTRow NewRESTRow() {
                return ((RESTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RESTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RESTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RESTRowChanged != null)) {
                    this.RESTRowChanged(this, new RESTRowChangeEvent(((RESTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RESTRowChanging != null)) {
                    this.RESTRowChanging(this, new RESTRowChangeEvent(((RESTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RESTRowDeleted != null)) {
                    this.RESTRowDeleted(this, new RESTRowChangeEvent(((RESTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RESTRowDeleting != null)) {
                    this.RESTRowDeleting(this, new RESTRowChangeEvent(((RESTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRESTRow(RESTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "RESTDataTable";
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
        public partial class CALCEVRow : global::System.Data.DataRow {

            private CALCEVDataTable tableCALCEV;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCEVRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCEV = ((CALCEVDataTable)(this.Table));
            }

            public double EVNUT {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVNUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVNUT\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVNUTColumn] = value;
                }
            }

            public bool IsEVNUTNull() {
                return this.IsNull(this.tableCALCEV.EVNUTColumn);
            }

            public void SetEVNUTNull() {
                this[this.tableCALCEV.EVNUTColumn] = global::System.Convert.DBNull;
            }

            public double EVYUT {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVYUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVYUT\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVYUTColumn] = value;
                }
            }

            public bool IsEVYUTNull() {
                return this.IsNull(this.tableCALCEV.EVYUTColumn);
            }

            public void SetEVYUTNull() {
                this[this.tableCALCEV.EVYUTColumn] = global::System.Convert.DBNull;
            }

            public double EVZUT {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVZUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVZUT\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVZUTColumn] = value;
                }
            }

            public bool IsEVZUTNull() {
                return this.IsNull(this.tableCALCEV.EVZUTColumn);
            }

            public void SetEVZUTNull() {
                this[this.tableCALCEV.EVZUTColumn] = global::System.Convert.DBNull;
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCEV.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.DT_RPColumn] = value;
                }
            }

            public bool IsDT_RPNull() {
                return this.IsNull(this.tableCALCEV.DT_RPColumn);
            }

            public void SetDT_RPNull() {
                this[this.tableCALCEV.DT_RPColumn] = global::System.Convert.DBNull;
            }

            public double EVN {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVN\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVNColumn] = value;
                }
            }

            public double EVY {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVY\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVYColumn] = value;
                }
            }

            public double EVZ {
                get {
                    try {
                        return ((double)(this[this.tableCALCEV.EVZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVZ\' в таблице \'CALCEV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCEV.EVZColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVNNull() {
                return this.IsNull(this.tableCALCEV.EVNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVNNull() {
                this[this.tableCALCEV.EVNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVYNull() {
                return this.IsNull(this.tableCALCEV.EVYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVYNull() {
                this[this.tableCALCEV.EVYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVZNull() {
                return this.IsNull(this.tableCALCEV.EVZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVZNull() {
                this[this.tableCALCEV.EVZColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CALCPAPERRow : global::System.Data.DataRow {

            private CALCPAPERDataTable tableCALCPAPER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPAPERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCPAPER = ((CALCPAPERDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPER.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.CODEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPER.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.IDPERSColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_RPColumn] = value;
                }
            }

            public global::System.DateTime DT_UP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UP\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_UPColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPER.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.CDVOColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_ENDColumn] = value;
                }
            }

            public int DAYS {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPER.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DAYSColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.HOURSColumn] = value;
                }
            }

            public int PLANDAYS {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPER.PLANDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANDAYS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.PLANDAYSColumn] = value;
                }
            }

            public double PLANHOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.PLANHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANHOURS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.PLANHOURSColumn] = value;
                }
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.RPERCENTColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.RSUMColumn] = value;
                }
            }

            public double RSUMCALC {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.RSUMCALCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMCALC\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.RSUMCALCColumn] = value;
                }
            }

            public string NEXTMONTH {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.NEXTMONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEXTMONTH\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.NEXTMONTHColumn] = value;
                }
            }

            public global::System.DateTime DT_BEGNEXT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_BEGNEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEGNEXT\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_BEGNEXTColumn] = value;
                }
            }

            public global::System.DateTime DT_ENDNEXT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPER.DT_ENDNEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_ENDNEXT\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.DT_ENDNEXTColumn] = value;
                }
            }

            public string HAND {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.HANDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HAND\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.HANDColumn] = value;
                }
            }

            public string ASSOCIATED {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.ASSOCIATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSOCIATED\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.ASSOCIATEDColumn] = value;
                }
            }

            public string CLASSVO {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.CLASSVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLASSVO\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.CLASSVOColumn] = value;
                }
            }

            public string EXPLAN {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.EXPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPLAN\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.EXPLANColumn] = value;
                }
            }

            public decimal TMPDAYS {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCPAPER.TMPDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPDAYS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.TMPDAYSColumn] = value;
                }
            }

            public decimal TMPHOURS {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCPAPER.TMPHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPHOURS\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.TMPHOURSColumn] = value;
                }
            }

            public string STATUSIMPORT {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPER.STATUSIMPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUSIMPORT\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.STATUSIMPORTColumn] = value;
                }
            }

            public long CODEPOSTVO {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPER.CODEPOSTVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODEPOSTVO\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.CODEPOSTVOColumn] = value;
                }
            }

            public double PLANREVENUE {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPER.PLANREVENUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANREVENUE\' в таблице \'CALCPAPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPER.PLANREVENUEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCALCPAPER.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCALCPAPER.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableCALCPAPER.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableCALCPAPER.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableCALCPAPER.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableCALCPAPER.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_UPNull() {
                return this.IsNull(this.tableCALCPAPER.DT_UPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_UPNull() {
                this[this.tableCALCPAPER.DT_UPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableCALCPAPER.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableCALCPAPER.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableCALCPAPER.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableCALCPAPER.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableCALCPAPER.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableCALCPAPER.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableCALCPAPER.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableCALCPAPER.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableCALCPAPER.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableCALCPAPER.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANDAYSNull() {
                return this.IsNull(this.tableCALCPAPER.PLANDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANDAYSNull() {
                this[this.tableCALCPAPER.PLANDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANHOURSNull() {
                return this.IsNull(this.tableCALCPAPER.PLANHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANHOURSNull() {
                this[this.tableCALCPAPER.PLANHOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableCALCPAPER.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableCALCPAPER.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCPAPER.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCPAPER.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMCALCNull() {
                return this.IsNull(this.tableCALCPAPER.RSUMCALCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMCALCNull() {
                this[this.tableCALCPAPER.RSUMCALCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEXTMONTHNull() {
                return this.IsNull(this.tableCALCPAPER.NEXTMONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEXTMONTHNull() {
                this[this.tableCALCPAPER.NEXTMONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNEXTNull() {
                return this.IsNull(this.tableCALCPAPER.DT_BEGNEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNEXTNull() {
                this[this.tableCALCPAPER.DT_BEGNEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNEXTNull() {
                return this.IsNull(this.tableCALCPAPER.DT_ENDNEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNEXTNull() {
                this[this.tableCALCPAPER.DT_ENDNEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDNull() {
                return this.IsNull(this.tableCALCPAPER.HANDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDNull() {
                this[this.tableCALCPAPER.HANDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsASSOCIATEDNull() {
                return this.IsNull(this.tableCALCPAPER.ASSOCIATEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetASSOCIATEDNull() {
                this[this.tableCALCPAPER.ASSOCIATEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLASSVONull() {
                return this.IsNull(this.tableCALCPAPER.CLASSVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLASSVONull() {
                this[this.tableCALCPAPER.CLASSVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXPLANNull() {
                return this.IsNull(this.tableCALCPAPER.EXPLANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXPLANNull() {
                this[this.tableCALCPAPER.EXPLANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPDAYSNull() {
                return this.IsNull(this.tableCALCPAPER.TMPDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPDAYSNull() {
                this[this.tableCALCPAPER.TMPDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPHOURSNull() {
                return this.IsNull(this.tableCALCPAPER.TMPHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPHOURSNull() {
                this[this.tableCALCPAPER.TMPHOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSIMPORTNull() {
                return this.IsNull(this.tableCALCPAPER.STATUSIMPORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSIMPORTNull() {
                this[this.tableCALCPAPER.STATUSIMPORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODEPOSTVONull() {
                return this.IsNull(this.tableCALCPAPER.CODEPOSTVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODEPOSTVONull() {
                this[this.tableCALCPAPER.CODEPOSTVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANREVENUENull() {
                return this.IsNull(this.tableCALCPAPER.PLANREVENUEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANREVENUENull() {
                this[this.tableCALCPAPER.PLANREVENUEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CALCPAPEREXTRow : global::System.Data.DataRow {

            private CALCPAPEREXTDataTable tableCALCPAPEREXT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPAPEREXTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCPAPEREXT = ((CALCPAPEREXTDataTable)(this.Table));
            }

            public int ASSOCIATED {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.ASSOCIATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSOCIATED\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.ASSOCIATEDColumn] = value;
                }
            }

            public string BOARD {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.BOARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BOARD\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.BOARDColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CDVOColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CHARCODEColumn] = value;
                }
            }

            public string CLASSVO {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.CLASSVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLASSVO\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CLASSVOColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPEREXT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CODEColumn] = value;
                }
            }

            public long CODEGROUP {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPEREXT.CODEGROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODEGROUP\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CODEGROUPColumn] = value;
                }
            }

            public int CODEPOSTVO {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.CODEPOSTVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODEPOSTVO\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.CODEPOSTVOColumn] = value;
                }
            }

            public short DAYS {
                get {
                    try {
                        return ((short)(this[this.tableCALCPAPEREXT.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DAYSColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_BEGNEXT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_BEGNEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEGNEXT\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_BEGNEXTColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_ENDColumn] = value;
                }
            }

            public global::System.DateTime DT_ENDNEXT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_ENDNEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_ENDNEXT\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_ENDNEXTColumn] = value;
                }
            }

            public global::System.DateTime DT_PAY {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_PAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_PAY\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_PAYColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_RPColumn] = value;
                }
            }

            public global::System.DateTime DT_UP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCALCPAPEREXT.DT_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UP\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.DT_UPColumn] = value;
                }
            }

            public string EXPLAN {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.EXPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPLAN\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.EXPLANColumn] = value;
                }
            }

            public int GROUPPAY {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.GROUPPAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPPAY\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.GROUPPAYColumn] = value;
                }
            }

            public bool HAND {
                get {
                    try {
                        return ((bool)(this[this.tableCALCPAPEREXT.HANDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HAND\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.HANDColumn] = value;
                }
            }

            public int HOURS {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.HOURSColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableCALCPAPEREXT.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.IDPERSColumn] = value;
                }
            }

            public int INTT {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.INTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTT\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.INTTColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.NAMEColumn] = value;
                }
            }

            public string NEXTMONTH {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.NEXTMONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEXTMONTH\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.NEXTMONTHColumn] = value;
                }
            }

            public string NUMMEDCERTIF {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.NUMMEDCERTIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMMEDCERTIF\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.NUMMEDCERTIFColumn] = value;
                }
            }

            public int PLANDAYS {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.PLANDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANDAYS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.PLANDAYSColumn] = value;
                }
            }

            public double PLANHOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.PLANHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANHOURS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.PLANHOURSColumn] = value;
                }
            }

            public double PLANREVENUE {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.PLANREVENUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLANREVENUE\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.PLANREVENUEColumn] = value;
                }
            }

            public int PRIVILAGE {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.PRIVILAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRIVILAGE\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.PRIVILAGEColumn] = value;
                }
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RPERCENTColumn] = value;
                }
            }

            public double RSUM1 {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.RSUM1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM1\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RSUM1Column] = value;
                }
            }

            public double RSUM2 {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.RSUM2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM2\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RSUM2Column] = value;
                }
            }

            public double RSUMCALC {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.RSUMCALCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMCALC\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RSUMCALCColumn] = value;
                }
            }

            public int RSUM {
                get {
                    try {
                        return ((int)(this[this.tableCALCPAPEREXT.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RSUMColumn] = value;
                }
            }

            public double RSUMPRIVILAGE {
                get {
                    try {
                        return ((double)(this[this.tableCALCPAPEREXT.RSUMPRIVILAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMPRIVILAGE\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.RSUMPRIVILAGEColumn] = value;
                }
            }

            public string STATUSIMPORT {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.STATUSIMPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUSIMPORT\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.STATUSIMPORTColumn] = value;
                }
            }

            public string STORNOREC {
                get {
                    try {
                        return ((string)(this[this.tableCALCPAPEREXT.STORNORECColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STORNOREC\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.STORNORECColumn] = value;
                }
            }

            public decimal TMPDAYS {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCPAPEREXT.TMPDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPDAYS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.TMPDAYSColumn] = value;
                }
            }

            public decimal TMPHOURS {
                get {
                    try {
                        return ((decimal)(this[this.tableCALCPAPEREXT.TMPHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPHOURS\' в таблице \'CALCPAPEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPAPEREXT.TMPHOURSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsASSOCIATEDNull() {
                return this.IsNull(this.tableCALCPAPEREXT.ASSOCIATEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetASSOCIATEDNull() {
                this[this.tableCALCPAPEREXT.ASSOCIATEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBOARDNull() {
                return this.IsNull(this.tableCALCPAPEREXT.BOARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBOARDNull() {
                this[this.tableCALCPAPEREXT.BOARDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableCALCPAPEREXT.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableCALCPAPEREXT.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableCALCPAPEREXT.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableCALCPAPEREXT.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLASSVONull() {
                return this.IsNull(this.tableCALCPAPEREXT.CLASSVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLASSVONull() {
                this[this.tableCALCPAPEREXT.CLASSVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCALCPAPEREXT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCALCPAPEREXT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODEGROUPNull() {
                return this.IsNull(this.tableCALCPAPEREXT.CODEGROUPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODEGROUPNull() {
                this[this.tableCALCPAPEREXT.CODEGROUPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODEPOSTVONull() {
                return this.IsNull(this.tableCALCPAPEREXT.CODEPOSTVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODEPOSTVONull() {
                this[this.tableCALCPAPEREXT.CODEPOSTVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableCALCPAPEREXT.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableCALCPAPEREXT.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNEXTNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_BEGNEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNEXTNull() {
                this[this.tableCALCPAPEREXT.DT_BEGNEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableCALCPAPEREXT.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNEXTNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_ENDNEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNEXTNull() {
                this[this.tableCALCPAPEREXT.DT_ENDNEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_PAYNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_PAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_PAYNull() {
                this[this.tableCALCPAPEREXT.DT_PAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableCALCPAPEREXT.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_UPNull() {
                return this.IsNull(this.tableCALCPAPEREXT.DT_UPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_UPNull() {
                this[this.tableCALCPAPEREXT.DT_UPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXPLANNull() {
                return this.IsNull(this.tableCALCPAPEREXT.EXPLANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXPLANNull() {
                this[this.tableCALCPAPEREXT.EXPLANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGROUPPAYNull() {
                return this.IsNull(this.tableCALCPAPEREXT.GROUPPAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGROUPPAYNull() {
                this[this.tableCALCPAPEREXT.GROUPPAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDNull() {
                return this.IsNull(this.tableCALCPAPEREXT.HANDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDNull() {
                this[this.tableCALCPAPEREXT.HANDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableCALCPAPEREXT.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableCALCPAPEREXT.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTTNull() {
                return this.IsNull(this.tableCALCPAPEREXT.INTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTTNull() {
                this[this.tableCALCPAPEREXT.INTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCALCPAPEREXT.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCALCPAPEREXT.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEXTMONTHNull() {
                return this.IsNull(this.tableCALCPAPEREXT.NEXTMONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEXTMONTHNull() {
                this[this.tableCALCPAPEREXT.NEXTMONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMMEDCERTIFNull() {
                return this.IsNull(this.tableCALCPAPEREXT.NUMMEDCERTIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMMEDCERTIFNull() {
                this[this.tableCALCPAPEREXT.NUMMEDCERTIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANDAYSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.PLANDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANDAYSNull() {
                this[this.tableCALCPAPEREXT.PLANDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANHOURSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.PLANHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANHOURSNull() {
                this[this.tableCALCPAPEREXT.PLANHOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLANREVENUENull() {
                return this.IsNull(this.tableCALCPAPEREXT.PLANREVENUEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLANREVENUENull() {
                this[this.tableCALCPAPEREXT.PLANREVENUEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRIVILAGENull() {
                return this.IsNull(this.tableCALCPAPEREXT.PRIVILAGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRIVILAGENull() {
                this[this.tableCALCPAPEREXT.PRIVILAGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableCALCPAPEREXT.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableCALCPAPEREXT.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUM1Null() {
                return this.IsNull(this.tableCALCPAPEREXT.RSUM1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUM1Null() {
                this[this.tableCALCPAPEREXT.RSUM1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUM2Null() {
                return this.IsNull(this.tableCALCPAPEREXT.RSUM2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUM2Null() {
                this[this.tableCALCPAPEREXT.RSUM2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMCALCNull() {
                return this.IsNull(this.tableCALCPAPEREXT.RSUMCALCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMCALCNull() {
                this[this.tableCALCPAPEREXT.RSUMCALCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCPAPEREXT.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCPAPEREXT.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMPRIVILAGENull() {
                return this.IsNull(this.tableCALCPAPEREXT.RSUMPRIVILAGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMPRIVILAGENull() {
                this[this.tableCALCPAPEREXT.RSUMPRIVILAGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSIMPORTNull() {
                return this.IsNull(this.tableCALCPAPEREXT.STATUSIMPORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSIMPORTNull() {
                this[this.tableCALCPAPEREXT.STATUSIMPORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTORNORECNull() {
                return this.IsNull(this.tableCALCPAPEREXT.STORNORECColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTORNORECNull() {
                this[this.tableCALCPAPEREXT.STORNORECColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPDAYSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.TMPDAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPDAYSNull() {
                this[this.tableCALCPAPEREXT.TMPDAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPHOURSNull() {
                return this.IsNull(this.tableCALCPAPEREXT.TMPHOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPHOURSNull() {
                this[this.tableCALCPAPEREXT.TMPHOURSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CALCPERIODRow : global::System.Data.DataRow {

            private CALCPERIODDataTable tableCALCPERIOD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCPERIODRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCPERIOD = ((CALCPERIODDataTable)(this.Table));
            }

            public long CODEPOSTVO {
                get {
                    try {
                        return ((long)(this[this.tableCALCPERIOD.CODEPOSTVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODEPOSTVO\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.CODEPOSTVOColumn] = value;
                }
            }

            public bool IsCODEPOSTVONull() {
                return this.IsNull(this.tableCALCPERIOD.CODEPOSTVOColumn);
            }

            public void SetCODEPOSTVONull() {
                this[this.tableCALCPERIOD.CODEPOSTVOColumn] = global::System.Convert.DBNull;
            }

            public string EXPLAN {
                get {
                    try {
                        return ((string)(this[this.tableCALCPERIOD.EXPLANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPLAN\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.EXPLANColumn] = value;
                }
            }

            public bool IsEXPLANNull() {
                return this.IsNull(this.tableCALCPERIOD.EXPLANColumn);
            }

            public void SetEXPLANNull() {
                this[this.tableCALCPERIOD.EXPLANColumn] = global::System.Convert.DBNull;
            }

            public double TMPHOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALCPERIOD.TMPHOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPHOURS\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.TMPHOURSColumn] = value;
                }
            }

            public bool IsTMPHOURSNull() {
                return this.IsNull(this.tableCALCPERIOD.TMPHOURSColumn);
            }

            public void SetTMPHOURSNull() {
                this[this.tableCALCPERIOD.TMPHOURSColumn] = global::System.Convert.DBNull;
            }

            public short TMPDAYS {
                get {
                    try {
                        return ((short)(this[this.tableCALCPERIOD.TMPDAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPDAYS\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.TMPDAYSColumn] = value;
                }
            }

            public bool IsTMPDAYSNull() {
                return this.IsNull(this.tableCALCPERIOD.TMPDAYSColumn);
            }

            public void SetTMPDAYSNull() {
                this[this.tableCALCPERIOD.TMPDAYSColumn] = global::System.Convert.DBNull;
            }

            public string PERIOD {
                get {
                    try {
                        return ((string)(this[this.tableCALCPERIOD.PERIODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIOD\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.PERIODColumn] = value;
                }
            }

            public bool IsPERIODNull() {
                return this.IsNull(this.tableCALCPERIOD.PERIODColumn);
            }

            public void SetPERIODNull() {
                this[this.tableCALCPERIOD.PERIODColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_UP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableCALCPERIOD.DT_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UP\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.DT_UPColumn] = value;
                }
            }

            public bool IsDT_UPNull() {
                return this.IsNull(this.tableCALCPERIOD.DT_UPColumn);
            }

            public void SetDT_UPNull() {
                this[this.tableCALCPERIOD.DT_UPColumn] = global::System.Convert.DBNull;
            }

            public int DAYS {
                get {
                    try {
                        return ((int)(this[this.tableCALCPERIOD.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.DAYSColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableCALCPERIOD.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.HOURSColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableCALCPERIOD.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCPERIOD.RSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableCALCPERIOD.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableCALCPERIOD.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableCALCPERIOD.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableCALCPERIOD.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCPERIOD.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCPERIOD.RSUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CALCTAXRow : global::System.Data.DataRow {

            private CALCTAXDataTable tableCALCTAX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CALCTAXRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCALCTAX = ((CALCTAXDataTable)(this.Table));
            }

            public long CDREC {
                get {
                    try {
                        return ((long)(this[this.tableCALCTAX.CDRECColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDREC\' в таблице \'CALCTAX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCTAX.CDRECColumn] = value;
                }
            }

            public long CDVO {
                get {
                    try {
                        return ((long)(this[this.tableCALCTAX.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'CALCTAX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCTAX.CDVOColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableCALCTAX.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'CALCTAX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCALCTAX.RSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDRECNull() {
                return this.IsNull(this.tableCALCTAX.CDRECColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDRECNull() {
                this[this.tableCALCTAX.CDRECColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableCALCTAX.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableCALCTAX.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableCALCTAX.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableCALCTAX.RSUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class JOBSRow : global::System.Data.DataRow {

            private JOBSDataTable tableJOBS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal JOBSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableJOBS = ((JOBSDataTable)(this.Table));
            }

            public bool CHECK {
                get {
                    try {
                        return ((bool)(this[this.tableJOBS.CHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECK\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.CHECKColumn] = value;
                }
            }

            public bool IsCHECKNull() {
                return this.IsNull(this.tableJOBS.CHECKColumn);
            }

            public void SetCHECKNull() {
                this[this.tableJOBS.CHECKColumn] = global::System.Convert.DBNull;
            }

            public string OP_CHAR {
                get {
                    try {
                        return ((string)(this[this.tableJOBS.OP_CHARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OP_CHAR\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.OP_CHARColumn] = value;
                }
            }

            public bool IsOP_CHARNull() {
                return this.IsNull(this.tableJOBS.OP_CHARColumn);
            }

            public void SetOP_CHARNull() {
                this[this.tableJOBS.OP_CHARColumn] = global::System.Convert.DBNull;
            }

            public string OP_NAME {
                get {
                    try {
                        return ((string)(this[this.tableJOBS.OP_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OP_NAME\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.OP_NAMEColumn] = value;
                }
            }

            public bool IsOP_NAMENull() {
                return this.IsNull(this.tableJOBS.OP_NAMEColumn);
            }

            public void SetOP_NAMENull() {
                this[this.tableJOBS.OP_NAMEColumn] = global::System.Convert.DBNull;
            }

            public string SCHETNAME {
                get {
                    try {
                        return ((string)(this[this.tableJOBS.SCHETNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SCHETNAME\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.SCHETNAMEColumn] = value;
                }
            }

            public bool IsSCHETNAMENull() {
                return this.IsNull(this.tableJOBS.SCHETNAMEColumn);
            }

            public void SetSCHETNAMENull() {
                this[this.tableJOBS.SCHETNAMEColumn] = global::System.Convert.DBNull;
            }

            public long CD_OP {
                get {
                    try {
                        return ((long)(this[this.tableJOBS.CD_OPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CD_OP\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.CD_OPColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableJOBS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.CODEColumn] = value;
                }
            }

            public global::System.DateTime DT_ORDER {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableJOBS.DT_ORDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_ORDER\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.DT_ORDERColumn] = value;
                }
            }

            public double NORMTIME {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.NORMTIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NORMTIME\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.NORMTIMEColumn] = value;
                }
            }

            public string NUM_ORDER {
                get {
                    try {
                        return ((string)(this[this.tableJOBS.NUM_ORDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_ORDER\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.NUM_ORDERColumn] = value;
                }
            }

            public double PRICE {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.PRICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRICE\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.PRICEColumn] = value;
                }
            }

            public double QUANTITY {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.QUANTITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QUANTITY\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.QUANTITYColumn] = value;
                }
            }

            public double RKOEF {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.RKOEFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RKOEF\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.RKOEFColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.RSUMColumn] = value;
                }
            }

            public int SCHET {
                get {
                    try {
                        return ((int)(this[this.tableJOBS.SCHETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SCHET\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.SCHETColumn] = value;
                }
            }

            public double STTIME {
                get {
                    try {
                        return ((double)(this[this.tableJOBS.STTIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STTIME\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.STTIMEColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableJOBS.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'JOBS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBS.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCD_OPNull() {
                return this.IsNull(this.tableJOBS.CD_OPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCD_OPNull() {
                this[this.tableJOBS.CD_OPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableJOBS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableJOBS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ORDERNull() {
                return this.IsNull(this.tableJOBS.DT_ORDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ORDERNull() {
                this[this.tableJOBS.DT_ORDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNORMTIMENull() {
                return this.IsNull(this.tableJOBS.NORMTIMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNORMTIMENull() {
                this[this.tableJOBS.NORMTIMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_ORDERNull() {
                return this.IsNull(this.tableJOBS.NUM_ORDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUM_ORDERNull() {
                this[this.tableJOBS.NUM_ORDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRICENull() {
                return this.IsNull(this.tableJOBS.PRICEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRICENull() {
                this[this.tableJOBS.PRICEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQUANTITYNull() {
                return this.IsNull(this.tableJOBS.QUANTITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQUANTITYNull() {
                this[this.tableJOBS.QUANTITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRKOEFNull() {
                return this.IsNull(this.tableJOBS.RKOEFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRKOEFNull() {
                this[this.tableJOBS.RKOEFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableJOBS.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableJOBS.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSCHETNull() {
                return this.IsNull(this.tableJOBS.SCHETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSCHETNull() {
                this[this.tableJOBS.SCHETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTTIMENull() {
                return this.IsNull(this.tableJOBS.STTIMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTTIMENull() {
                this[this.tableJOBS.STTIMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableJOBS.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableJOBS.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class JOBSPREMIUMRow : global::System.Data.DataRow {

            private JOBSPREMIUMDataTable tableJOBSPREMIUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal JOBSPREMIUMRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableJOBSPREMIUM = ((JOBSPREMIUMDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableJOBSPREMIUM.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'JOBSPREMIUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBSPREMIUM.CODEColumn] = value;
                }
            }

            public bool IsCODENull() {
                return this.IsNull(this.tableJOBSPREMIUM.CODEColumn);
            }

            public void SetCODENull() {
                this[this.tableJOBSPREMIUM.CODEColumn] = global::System.Convert.DBNull;
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableJOBSPREMIUM.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'JOBSPREMIUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBSPREMIUM.RSUMColumn] = value;
                }
            }

            public bool IsRSUMNull() {
                return this.IsNull(this.tableJOBSPREMIUM.RSUMColumn);
            }

            public void SetRSUMNull() {
                this[this.tableJOBSPREMIUM.RSUMColumn] = global::System.Convert.DBNull;
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableJOBSPREMIUM.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'JOBSPREMIUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBSPREMIUM.RPERCENTColumn] = value;
                }
            }

            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableJOBSPREMIUM.RPERCENTColumn);
            }

            public void SetRPERCENTNull() {
                this[this.tableJOBSPREMIUM.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableJOBSPREMIUM.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'JOBSPREMIUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableJOBSPREMIUM.CDVOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableJOBSPREMIUM.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableJOBSPREMIUM.CDVOColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICDIVRow : global::System.Data.DataRow {

            private LICDIVDataTable tableLICDIV;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICDIVRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICDIV = ((LICDIVDataTable)(this.Table));
            }

            public int DAYS_PP {
                get {
                    try {
                        return ((int)(this[this.tableLICDIV.DAYS_PPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS_PP\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.DAYS_PPColumn] = value;
                }
            }

            public double HOURS_PP {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.HOURS_PPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS_PP\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.HOURS_PPColumn] = value;
                }
            }

            public double RSUM_PP {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUM_PPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM_PP\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUM_PPColumn] = value;
                }
            }

            public int DAYS_SS {
                get {
                    try {
                        return ((int)(this[this.tableLICDIV.DAYS_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.DAYS_SSColumn] = value;
                }
            }

            public double HOURS_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.HOURS_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.HOURS_SSColumn] = value;
                }
            }

            public double RSUM_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUM_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUM_SSColumn] = value;
                }
            }

            public double RSUMEV_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUMEV_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMEV_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUMEV_SSColumn] = value;
                }
            }

            public double RSUMPDFO_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUMPDFO_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMPDFO_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUMPDFO_SSColumn] = value;
                }
            }

            public double RSUMVZB_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUMVZB_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMVZB_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUMVZB_SSColumn] = value;
                }
            }

            public double RSUMPAY_SS {
                get {
                    try {
                        return ((double)(this[this.tableLICDIV.RSUMPAY_SSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUMPAY_SS\' в таблице \'LICDIV\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDIV.RSUMPAY_SSColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NOTPAYRow : global::System.Data.DataRow {

            private NOTPAYDataTable tableNOTPAY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NOTPAYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableNOTPAY = ((NOTPAYDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableNOTPAY.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.CODEColumn] = value;
                }
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNOTPAY.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.DT_RPColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableNOTPAY.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.CDVOColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableNOTPAY.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.CHARCODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableNOTPAY.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.NAMEColumn] = value;
                }
            }

            public int DAYS {
                get {
                    try {
                        return ((int)(this[this.tableNOTPAY.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.DAYSColumn] = value;
                }
            }

            public int HOURS {
                get {
                    try {
                        return ((int)(this[this.tableNOTPAY.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.HOURSColumn] = value;
                }
            }

            public int RSUM {
                get {
                    try {
                        return ((int)(this[this.tableNOTPAY.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.RSUMColumn] = value;
                }
            }

            public string ASSOCIATED {
                get {
                    try {
                        return ((string)(this[this.tableNOTPAY.ASSOCIATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSOCIATED\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.ASSOCIATEDColumn] = value;
                }
            }

            public string GROUPPAY {
                get {
                    try {
                        return ((string)(this[this.tableNOTPAY.GROUPPAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPPAY\' в таблице \'NOTPAY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNOTPAY.GROUPPAYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableNOTPAY.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableNOTPAY.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableNOTPAY.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableNOTPAY.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableNOTPAY.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableNOTPAY.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableNOTPAY.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableNOTPAY.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableNOTPAY.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableNOTPAY.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableNOTPAY.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableNOTPAY.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableNOTPAY.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableNOTPAY.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableNOTPAY.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableNOTPAY.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsASSOCIATEDNull() {
                return this.IsNull(this.tableNOTPAY.ASSOCIATEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetASSOCIATEDNull() {
                this[this.tableNOTPAY.ASSOCIATEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGROUPPAYNull() {
                return this.IsNull(this.tableNOTPAY.GROUPPAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGROUPPAYNull() {
                this[this.tableNOTPAY.GROUPPAYColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OTHERPERIODSRow : global::System.Data.DataRow {

            private OTHERPERIODSDataTable tableOTHERPERIODS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OTHERPERIODSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableOTHERPERIODS = ((OTHERPERIODSDataTable)(this.Table));
            }

            public global::System.DateTime DT_RP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOTHERPERIODS.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.DT_RPColumn] = value;
                }
            }

            public global::System.DateTime DT_UP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOTHERPERIODS.DT_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_UP\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.DT_UPColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableOTHERPERIODS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.NAMEColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableOTHERPERIODS.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.RSUMColumn] = value;
                }
            }

            public double RSUM1 {
                get {
                    try {
                        return ((double)(this[this.tableOTHERPERIODS.RSUM1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM1\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.RSUM1Column] = value;
                }
            }

            public int TYPE_PAY {
                get {
                    try {
                        return ((int)(this[this.tableOTHERPERIODS.TYPE_PAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPE_PAY\' в таблице \'OTHERPERIODS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOTHERPERIODS.TYPE_PAYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableOTHERPERIODS.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableOTHERPERIODS.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_UPNull() {
                return this.IsNull(this.tableOTHERPERIODS.DT_UPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_UPNull() {
                this[this.tableOTHERPERIODS.DT_UPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableOTHERPERIODS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableOTHERPERIODS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableOTHERPERIODS.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableOTHERPERIODS.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUM1Null() {
                return this.IsNull(this.tableOTHERPERIODS.RSUM1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUM1Null() {
                this[this.tableOTHERPERIODS.RSUM1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPE_PAYNull() {
                return this.IsNull(this.tableOTHERPERIODS.TYPE_PAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPE_PAYNull() {
                this[this.tableOTHERPERIODS.TYPE_PAYColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RESTRow : global::System.Data.DataRow {

            private RESTDataTable tableREST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RESTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREST = ((RESTDataTable)(this.Table));
            }

            public System.DateTime DT_RP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableREST.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'REST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST.DT_RPColumn] = value;
                }
            }

            public bool IsDT_RPNull() {
                return this.IsNull(this.tableREST.DT_RPColumn);
            }

            public void SetDT_RPNull() {
                this[this.tableREST.DT_RPColumn] = global::System.Convert.DBNull;
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableREST.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'REST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST.CDVOColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableREST.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'REST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST.CODEColumn] = value;
                }
            }

            public bool HAND {
                get {
                    try {
                        return ((bool)(this[this.tableREST.HANDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HAND\' в таблице \'REST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST.HANDColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableREST.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'REST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST.RSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableREST.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableREST.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableREST.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableREST.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHANDNull() {
                return this.IsNull(this.tableREST.HANDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHANDNull() {
                this[this.tableREST.HANDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableREST.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableREST.RSUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CALCEVRowChangeEvent : global::System.EventArgs {

            private CALCEVRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCEVRowChangeEvent(CALCEVRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCEVRow Row {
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
        public class CALCPAPERRowChangeEvent : global::System.EventArgs {

            private CALCPAPERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPERRowChangeEvent(CALCPAPERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCPAPERRow Row {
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
        public class CALCPAPEREXTRowChangeEvent : global::System.EventArgs {

            private CALCPAPEREXTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPAPEREXTRowChangeEvent(CALCPAPEREXTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCPAPEREXTRow Row {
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
        public class CALCPERIODRowChangeEvent : global::System.EventArgs {

            private CALCPERIODRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCPERIODRowChangeEvent(CALCPERIODRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCPERIODRow Row {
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
        public class CALCTAXRowChangeEvent : global::System.EventArgs {

            private CALCTAXRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CALCTAXRowChangeEvent(CALCTAXRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CALCTAXRow Row {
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
        public class JOBSRowChangeEvent : global::System.EventArgs {

            private JOBSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSRowChangeEvent(JOBSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public JOBSRow Row {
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
        public class JOBSPREMIUMRowChangeEvent : global::System.EventArgs {

            private JOBSPREMIUMRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public JOBSPREMIUMRowChangeEvent(JOBSPREMIUMRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public JOBSPREMIUMRow Row {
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
        public class LICDIVRowChangeEvent : global::System.EventArgs {

            private LICDIVRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDIVRowChangeEvent(LICDIVRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICDIVRow Row {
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
        public class NOTPAYRowChangeEvent : global::System.EventArgs {

            private NOTPAYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NOTPAYRowChangeEvent(NOTPAYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public NOTPAYRow Row {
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
        public class OTHERPERIODSRowChangeEvent : global::System.EventArgs {

            private OTHERPERIODSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OTHERPERIODSRowChangeEvent(OTHERPERIODSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OTHERPERIODSRow Row {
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
        public class RESTRowChangeEvent : global::System.EventArgs {

            private RESTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RESTRowChangeEvent(RESTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RESTRow Row {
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REST_ALLDataTable REST_ALL {
            get {
                return this.tableREST_ALL;
            }
        }

        public delegate void REST_ALLRowChangeEventHandler(object sender, REST_ALLRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class REST_ALLDataTable : global::System.Data.TypedTableBase<REST_ALLRow> {

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnREST_IN;

            private global::System.Data.DataColumn columnREST_OUT;

            private global::System.Data.DataColumn columnALL_CHARGE;

            private global::System.Data.DataColumn columnALL_DEDUCATE;

            private global::System.Data.DataColumn columnSALDO;

            private global::System.Data.DataColumn columnTO_PAY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REST_ALLDataTable() {
                this.TableName = "REST_ALL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REST_ALLDataTable(global::System.Data.DataTable table) {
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
            protected REST_ALLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
                }
            }

            public global::System.Data.DataColumn REST_INColumn {
                get {
                    return this.columnREST_IN;
                }
            }

            public global::System.Data.DataColumn REST_OUTColumn {
                get {
                    return this.columnREST_OUT;
                }
            }

            public global::System.Data.DataColumn ALL_CHARGEColumn {
                get {
                    return this.columnALL_CHARGE;
                }
            }

            public global::System.Data.DataColumn ALL_DEDUCATEColumn {
                get {
                    return this.columnALL_DEDUCATE;
                }
            }

            public global::System.Data.DataColumn SALDOColumn {
                get {
                    return this.columnSALDO;
                }
            }

            public global::System.Data.DataColumn TO_PAYColumn {
                get {
                    return this.columnTO_PAY;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public REST_ALLRow this[int index] {
                get {
                    return ((REST_ALLRow)(this.Rows[index]));
                }
            }

            public event REST_ALLRowChangeEventHandler REST_ALLRowChanging;

            public event REST_ALLRowChangeEventHandler REST_ALLRowChanged;

            public event REST_ALLRowChangeEventHandler REST_ALLRowDeleting;

            public event REST_ALLRowChangeEventHandler REST_ALLRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREST_ALLRow(REST_ALLRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REST_ALLRow AddREST_ALLRow(System.DateTime DT_RP, double REST_IN, double REST_OUT, double ALL_CHARGE, double ALL_DEDUCATE, double SALDO, double TO_PAY) {
                REST_ALLRow rowREST_ALLRow = ((REST_ALLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DT_RP,
                        REST_IN,
                        REST_OUT,
                        ALL_CHARGE,
                        ALL_DEDUCATE,
                        SALDO,
                        TO_PAY};
                rowREST_ALLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREST_ALLRow);
                return rowREST_ALLRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REST_ALLDataTable cln = ((REST_ALLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REST_ALLDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnREST_IN = base.Columns["REST_IN"];
                this.columnREST_OUT = base.Columns["REST_OUT"];
                this.columnALL_CHARGE = base.Columns["ALL_CHARGE"];
                this.columnALL_DEDUCATE = base.Columns["ALL_DEDUCATE"];
                this.columnSALDO = base.Columns["SALDO"];
                this.columnTO_PAY = base.Columns["TO_PAY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnREST_IN = new global::System.Data.DataColumn("REST_IN", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREST_IN);
                this.columnREST_OUT = new global::System.Data.DataColumn("REST_OUT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREST_OUT);
                this.columnALL_CHARGE = new global::System.Data.DataColumn("ALL_CHARGE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnALL_CHARGE);
                this.columnALL_DEDUCATE = new global::System.Data.DataColumn("ALL_DEDUCATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnALL_DEDUCATE);
                this.columnSALDO = new global::System.Data.DataColumn("SALDO", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALDO);
                this.columnTO_PAY = new global::System.Data.DataColumn("TO_PAY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTO_PAY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REST_ALLRow NewREST_ALLRow() {
                return ((REST_ALLRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REST_ALLRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REST_ALLRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REST_ALLRowChanged != null)) {
                    this.REST_ALLRowChanged(this, new REST_ALLRowChangeEvent(((REST_ALLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REST_ALLRowChanging != null)) {
                    this.REST_ALLRowChanging(this, new REST_ALLRowChangeEvent(((REST_ALLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REST_ALLRowDeleted != null)) {
                    this.REST_ALLRowDeleted(this, new REST_ALLRowChangeEvent(((REST_ALLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REST_ALLRowDeleting != null)) {
                    this.REST_ALLRowDeleting(this, new REST_ALLRowChangeEvent(((REST_ALLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREST_ALLRow(REST_ALLRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                Calculate ds = new Calculate();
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
                attribute2.FixedValue = "REST_ALLDataTable";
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
        public partial class REST_ALLRow : global::System.Data.DataRow {

            private REST_ALLDataTable tableREST_ALL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REST_ALLRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREST_ALL = ((REST_ALLDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime DT_RP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableREST_ALL.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.DT_RPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double REST_IN {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.REST_INColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REST_IN\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.REST_INColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double REST_OUT {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.REST_OUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REST_OUT\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.REST_OUTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double ALL_CHARGE {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.ALL_CHARGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALL_CHARGE\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.ALL_CHARGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double ALL_DEDUCATE {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.ALL_DEDUCATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALL_DEDUCATE\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.ALL_DEDUCATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double SALDO {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.SALDOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SALDO\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.SALDOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double TO_PAY {
                get {
                    try {
                        return ((double)(this[this.tableREST_ALL.TO_PAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TO_PAY\' в таблице \'REST_ALL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREST_ALL.TO_PAYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableREST_ALL.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableREST_ALL.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREST_INNull() {
                return this.IsNull(this.tableREST_ALL.REST_INColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREST_INNull() {
                this[this.tableREST_ALL.REST_INColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREST_OUTNull() {
                return this.IsNull(this.tableREST_ALL.REST_OUTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREST_OUTNull() {
                this[this.tableREST_ALL.REST_OUTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALL_CHARGENull() {
                return this.IsNull(this.tableREST_ALL.ALL_CHARGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALL_CHARGENull() {
                this[this.tableREST_ALL.ALL_CHARGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALL_DEDUCATENull() {
                return this.IsNull(this.tableREST_ALL.ALL_DEDUCATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALL_DEDUCATENull() {
                this[this.tableREST_ALL.ALL_DEDUCATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSALDONull() {
                return this.IsNull(this.tableREST_ALL.SALDOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSALDONull() {
                this[this.tableREST_ALL.SALDOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTO_PAYNull() {
                return this.IsNull(this.tableREST_ALL.TO_PAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTO_PAYNull() {
                this[this.tableREST_ALL.TO_PAYColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class REST_ALLRowChangeEvent : global::System.EventArgs {

            private REST_ALLRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REST_ALLRowChangeEvent(REST_ALLRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REST_ALLRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
