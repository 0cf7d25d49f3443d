namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PFUDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class PFUDS : global::System.Data.DataSet {

        private FFPEN5_MAINDataTable tableFFPEN5_MAIN;

        private FFPEN5_TAB1DataTable tableFFPEN5_TAB1;

        private FFPEN6_MAINDataTable tableFFPEN6_MAIN;

        private FFPEN6_TAB1DataTable tableFFPEN6_TAB1;

        private FINDANI2DataTable tableFINDANI2;

        private FINDANIDataTable tableFINDANI;

        private FSPP_MAINDataTable tableFSPP_MAIN;

        private FSPP_SRCDataTable tableFSPP_SRC;

        private FSPP_TAB1DataTable tableFSPP_TAB1;

        private FYR_ROZ_MAINDataTable tableFYR_ROZ_MAIN;

        private PHYSPERSDataTable tablePHYSPERS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public PFUDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected PFUDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public FFPEN5_MAINDataTable FFPEN5_MAIN {
            get {
                return this.tableFFPEN5_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FFPEN5_TAB1DataTable FFPEN5_TAB1 {
            get {
                return this.tableFFPEN5_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FFPEN6_MAINDataTable FFPEN6_MAIN {
            get {
                return this.tableFFPEN6_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FFPEN6_TAB1DataTable FFPEN6_TAB1 {
            get {
                return this.tableFFPEN6_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FINDANI2DataTable FINDANI2 {
            get {
                return this.tableFINDANI2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FINDANIDataTable FINDANI {
            get {
                return this.tableFINDANI;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FSPP_MAINDataTable FSPP_MAIN {
            get {
                return this.tableFSPP_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FSPP_SRCDataTable FSPP_SRC {
            get {
                return this.tableFSPP_SRC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FSPP_TAB1DataTable FSPP_TAB1 {
            get {
                return this.tableFSPP_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FYR_ROZ_MAINDataTable FYR_ROZ_MAIN {
            get {
                return this.tableFYR_ROZ_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PHYSPERSDataTable PHYSPERS {
            get {
                return this.tablePHYSPERS;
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
            PFUDS cln = ((PFUDS)(base.Clone()));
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
            if ((ds.Tables["FFPEN5_MAIN"] != null)) {
                base.Tables.Add(new FFPEN5_MAINDataTable(ds.Tables["FFPEN5_MAIN"]));
            }
            if ((ds.Tables["FFPEN5_TAB1"] != null)) {
                base.Tables.Add(new FFPEN5_TAB1DataTable(ds.Tables["FFPEN5_TAB1"]));
            }
            if ((ds.Tables["FFPEN6_MAIN"] != null)) {
                base.Tables.Add(new FFPEN6_MAINDataTable(ds.Tables["FFPEN6_MAIN"]));
            }
            if ((ds.Tables["FFPEN6_TAB1"] != null)) {
                base.Tables.Add(new FFPEN6_TAB1DataTable(ds.Tables["FFPEN6_TAB1"]));
            }
            if ((ds.Tables["FINDANI2"] != null)) {
                base.Tables.Add(new FINDANI2DataTable(ds.Tables["FINDANI2"]));
            }
            if ((ds.Tables["FINDANI"] != null)) {
                base.Tables.Add(new FINDANIDataTable(ds.Tables["FINDANI"]));
            }
            if ((ds.Tables["FSPP_MAIN"] != null)) {
                base.Tables.Add(new FSPP_MAINDataTable(ds.Tables["FSPP_MAIN"]));
            }
            if ((ds.Tables["FSPP_SRC"] != null)) {
                base.Tables.Add(new FSPP_SRCDataTable(ds.Tables["FSPP_SRC"]));
            }
            if ((ds.Tables["FSPP_TAB1"] != null)) {
                base.Tables.Add(new FSPP_TAB1DataTable(ds.Tables["FSPP_TAB1"]));
            }
            if ((ds.Tables["FYR_ROZ_MAIN"] != null)) {
                base.Tables.Add(new FYR_ROZ_MAINDataTable(ds.Tables["FYR_ROZ_MAIN"]));
            }
            if ((ds.Tables["PHYSPERS"] != null)) {
                base.Tables.Add(new PHYSPERSDataTable(ds.Tables["PHYSPERS"]));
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
            this.tableFFPEN5_MAIN = ((FFPEN5_MAINDataTable)(base.Tables["FFPEN5_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFFPEN5_MAIN != null)) {
                    this.tableFFPEN5_MAIN.InitVars();
                }
            }
            this.tableFFPEN5_TAB1 = ((FFPEN5_TAB1DataTable)(base.Tables["FFPEN5_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFFPEN5_TAB1 != null)) {
                    this.tableFFPEN5_TAB1.InitVars();
                }
            }
            this.tableFFPEN6_MAIN = ((FFPEN6_MAINDataTable)(base.Tables["FFPEN6_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFFPEN6_MAIN != null)) {
                    this.tableFFPEN6_MAIN.InitVars();
                }
            }
            this.tableFFPEN6_TAB1 = ((FFPEN6_TAB1DataTable)(base.Tables["FFPEN6_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFFPEN6_TAB1 != null)) {
                    this.tableFFPEN6_TAB1.InitVars();
                }
            }
            this.tableFINDANI2 = ((FINDANI2DataTable)(base.Tables["FINDANI2"]));
            if ((initTable == true)) {
                if ((this.tableFINDANI2 != null)) {
                    this.tableFINDANI2.InitVars();
                }
            }
            this.tableFINDANI = ((FINDANIDataTable)(base.Tables["FINDANI"]));
            if ((initTable == true)) {
                if ((this.tableFINDANI != null)) {
                    this.tableFINDANI.InitVars();
                }
            }
            this.tableFSPP_MAIN = ((FSPP_MAINDataTable)(base.Tables["FSPP_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFSPP_MAIN != null)) {
                    this.tableFSPP_MAIN.InitVars();
                }
            }
            this.tableFSPP_SRC = ((FSPP_SRCDataTable)(base.Tables["FSPP_SRC"]));
            if ((initTable == true)) {
                if ((this.tableFSPP_SRC != null)) {
                    this.tableFSPP_SRC.InitVars();
                }
            }
            this.tableFSPP_TAB1 = ((FSPP_TAB1DataTable)(base.Tables["FSPP_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFSPP_TAB1 != null)) {
                    this.tableFSPP_TAB1.InitVars();
                }
            }
            this.tableFYR_ROZ_MAIN = ((FYR_ROZ_MAINDataTable)(base.Tables["FYR_ROZ_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFYR_ROZ_MAIN != null)) {
                    this.tableFYR_ROZ_MAIN.InitVars();
                }
            }
            this.tablePHYSPERS = ((PHYSPERSDataTable)(base.Tables["PHYSPERS"]));
            if ((initTable == true)) {
                if ((this.tablePHYSPERS != null)) {
                    this.tablePHYSPERS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "PFUDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PFUDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableFFPEN5_MAIN = new FFPEN5_MAINDataTable();
            base.Tables.Add(this.tableFFPEN5_MAIN);
            this.tableFFPEN5_TAB1 = new FFPEN5_TAB1DataTable();
            base.Tables.Add(this.tableFFPEN5_TAB1);
            this.tableFFPEN6_MAIN = new FFPEN6_MAINDataTable();
            base.Tables.Add(this.tableFFPEN6_MAIN);
            this.tableFFPEN6_TAB1 = new FFPEN6_TAB1DataTable();
            base.Tables.Add(this.tableFFPEN6_TAB1);
            this.tableFINDANI2 = new FINDANI2DataTable();
            base.Tables.Add(this.tableFINDANI2);
            this.tableFINDANI = new FINDANIDataTable();
            base.Tables.Add(this.tableFINDANI);
            this.tableFSPP_MAIN = new FSPP_MAINDataTable();
            base.Tables.Add(this.tableFSPP_MAIN);
            this.tableFSPP_SRC = new FSPP_SRCDataTable();
            base.Tables.Add(this.tableFSPP_SRC);
            this.tableFSPP_TAB1 = new FSPP_TAB1DataTable();
            base.Tables.Add(this.tableFSPP_TAB1);
            this.tableFYR_ROZ_MAIN = new FYR_ROZ_MAINDataTable();
            base.Tables.Add(this.tableFYR_ROZ_MAIN);
            this.tablePHYSPERS = new PHYSPERSDataTable();
            base.Tables.Add(this.tablePHYSPERS);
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
            PFUDS ds = new PFUDS();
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

        public delegate void FFPEN5_MAINRowChangeEventHandler(object sender, FFPEN5_MAINRowChangeEvent e);

        public delegate void FFPEN5_TAB1RowChangeEventHandler(object sender, FFPEN5_TAB1RowChangeEvent e);

        public delegate void FFPEN6_MAINRowChangeEventHandler(object sender, FFPEN6_MAINRowChangeEvent e);

        public delegate void FFPEN6_TAB1RowChangeEventHandler(object sender, FFPEN6_TAB1RowChangeEvent e);

        public delegate void FINDANI2RowChangeEventHandler(object sender, FINDANI2RowChangeEvent e);

        public delegate void FINDANIRowChangeEventHandler(object sender, FINDANIRowChangeEvent e);

        public delegate void FSPP_MAINRowChangeEventHandler(object sender, FSPP_MAINRowChangeEvent e);

        public delegate void FSPP_SRCRowChangeEventHandler(object sender, FSPP_SRCRowChangeEvent e);

        public delegate void FSPP_TAB1RowChangeEventHandler(object sender, FSPP_TAB1RowChangeEvent e);

        public delegate void FYR_ROZ_MAINRowChangeEventHandler(object sender, FYR_ROZ_MAINRowChangeEvent e);

        public delegate void PHYSPERSRowChangeEventHandler(object sender, PHYSPERSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FFPEN5_MAINDataTable : global::System.Data.TypedTableBase<FFPEN5_MAINRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnFIRM_EDRPOU;

            private global::System.Data.DataColumn columnFIRM_NAME;

            private global::System.Data.DataColumn columnFIRM_RUK;

            private global::System.Data.DataColumn columnPN;

            private global::System.Data.DataColumn columnREP_DATE;

            private global::System.Data.DataColumn columnREP_PERDAT;

            private global::System.Data.DataColumn columnREP_PERTYP;

            private global::System.Data.DataColumn columnREPPAGES;

            private global::System.Data.DataColumn columnTABLINES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_MAINDataTable() {
                this.TableName = "FFPEN5_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN5_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FFPEN5_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn FIRM_EDRPOUColumn {
                get {
                    return this.columnFIRM_EDRPOU;
                }
            }

            public global::System.Data.DataColumn FIRM_NAMEColumn {
                get {
                    return this.columnFIRM_NAME;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKColumn {
                get {
                    return this.columnFIRM_RUK;
                }
            }

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            public global::System.Data.DataColumn REP_DATEColumn {
                get {
                    return this.columnREP_DATE;
                }
            }

            public global::System.Data.DataColumn REP_PERDATColumn {
                get {
                    return this.columnREP_PERDAT;
                }
            }

            public global::System.Data.DataColumn REP_PERTYPColumn {
                get {
                    return this.columnREP_PERTYP;
                }
            }

            public global::System.Data.DataColumn REPPAGESColumn {
                get {
                    return this.columnREPPAGES;
                }
            }

            public global::System.Data.DataColumn TABLINESColumn {
                get {
                    return this.columnTABLINES;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FFPEN5_MAINRow this[int index] {
                get {
                    return ((FFPEN5_MAINRow)(this.Rows[index]));
                }
            }

            public event FFPEN5_MAINRowChangeEventHandler FFPEN5_MAINRowChanging;

            public event FFPEN5_MAINRowChangeEventHandler FFPEN5_MAINRowChanged;

            public event FFPEN5_MAINRowChangeEventHandler FFPEN5_MAINRowDeleting;

            public event FFPEN5_MAINRowChangeEventHandler FFPEN5_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFFPEN5_MAINRow(FFPEN5_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_MAINRow AddFFPEN5_MAINRow(long CARDCODE, int CODE, string FIRM_EDRPOU, string FIRM_NAME, string FIRM_RUK, int PN, global::System.DateTime REP_DATE, global::System.DateTime REP_PERDAT, int REP_PERTYP, int REPPAGES, int TABLINES) {
                FFPEN5_MAINRow rowFFPEN5_MAINRow = ((FFPEN5_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE,
                        FIRM_EDRPOU,
                        FIRM_NAME,
                        FIRM_RUK,
                        PN,
                        REP_DATE,
                        REP_PERDAT,
                        REP_PERTYP,
                        REPPAGES,
                        TABLINES};
                rowFFPEN5_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFFPEN5_MAINRow);
                return rowFFPEN5_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FFPEN5_MAINDataTable cln = ((FFPEN5_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FFPEN5_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnFIRM_EDRPOU = base.Columns["FIRM_EDRPOU"];
                this.columnFIRM_NAME = base.Columns["FIRM_NAME"];
                this.columnFIRM_RUK = base.Columns["FIRM_RUK"];
                this.columnPN = base.Columns["PN"];
                this.columnREP_DATE = base.Columns["REP_DATE"];
                this.columnREP_PERDAT = base.Columns["REP_PERDAT"];
                this.columnREP_PERTYP = base.Columns["REP_PERTYP"];
                this.columnREPPAGES = base.Columns["REPPAGES"];
                this.columnTABLINES = base.Columns["TABLINES"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnFIRM_EDRPOU = new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_EDRPOU);
                this.columnFIRM_NAME = new global::System.Data.DataColumn("FIRM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NAME);
                this.columnFIRM_RUK = new global::System.Data.DataColumn("FIRM_RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUK);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
                this.columnREP_DATE = new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_DATE);
                this.columnREP_PERDAT = new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERDAT);
                this.columnREP_PERTYP = new global::System.Data.DataColumn("REP_PERTYP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERTYP);
                this.columnREPPAGES = new global::System.Data.DataColumn("REPPAGES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPPAGES);
                this.columnTABLINES = new global::System.Data.DataColumn("TABLINES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLINES);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_MAINRow NewFFPEN5_MAINRow() {
                return ((FFPEN5_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FFPEN5_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FFPEN5_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FFPEN5_MAINRowChanged != null)) {
                    this.FFPEN5_MAINRowChanged(this, new FFPEN5_MAINRowChangeEvent(((FFPEN5_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FFPEN5_MAINRowChanging != null)) {
                    this.FFPEN5_MAINRowChanging(this, new FFPEN5_MAINRowChangeEvent(((FFPEN5_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FFPEN5_MAINRowDeleted != null)) {
                    this.FFPEN5_MAINRowDeleted(this, new FFPEN5_MAINRowChangeEvent(((FFPEN5_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FFPEN5_MAINRowDeleting != null)) {
                    this.FFPEN5_MAINRowDeleting(this, new FFPEN5_MAINRowChangeEvent(((FFPEN5_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFFPEN5_MAINRow(FFPEN5_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FFPEN5_MAINDataTable";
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
        public partial class FFPEN5_TAB1DataTable : global::System.Data.TypedTableBase<FFPEN5_TAB1Row> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnKPU_FAM;

            private global::System.Data.DataColumn columnKPU_IMJ;

            private global::System.Data.DataColumn columnKPU_INN;

            private global::System.Data.DataColumn columnKPU_OTC;

            private global::System.Data.DataColumn columnSTAT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_TAB1DataTable() {
                this.TableName = "FFPEN5_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN5_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FFPEN5_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn KPU_FAMColumn {
                get {
                    return this.columnKPU_FAM;
                }
            }

            public global::System.Data.DataColumn KPU_IMJColumn {
                get {
                    return this.columnKPU_IMJ;
                }
            }

            public global::System.Data.DataColumn KPU_INNColumn {
                get {
                    return this.columnKPU_INN;
                }
            }

            public global::System.Data.DataColumn KPU_OTCColumn {
                get {
                    return this.columnKPU_OTC;
                }
            }

            public global::System.Data.DataColumn STATColumn {
                get {
                    return this.columnSTAT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FFPEN5_TAB1Row this[int index] {
                get {
                    return ((FFPEN5_TAB1Row)(this.Rows[index]));
                }
            }

            public event FFPEN5_TAB1RowChangeEventHandler FFPEN5_TAB1RowChanging;

            public event FFPEN5_TAB1RowChangeEventHandler FFPEN5_TAB1RowChanged;

            public event FFPEN5_TAB1RowChangeEventHandler FFPEN5_TAB1RowDeleting;

            public event FFPEN5_TAB1RowChangeEventHandler FFPEN5_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFFPEN5_TAB1Row(FFPEN5_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_TAB1Row AddFFPEN5_TAB1Row(long CARDCODE, string KPU_FAM, string KPU_IMJ, string KPU_INN, string KPU_OTC, string STAT) {
                FFPEN5_TAB1Row rowFFPEN5_TAB1Row = ((FFPEN5_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        KPU_FAM,
                        KPU_IMJ,
                        KPU_INN,
                        KPU_OTC,
                        STAT};
                rowFFPEN5_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFFPEN5_TAB1Row);
                return rowFFPEN5_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FFPEN5_TAB1DataTable cln = ((FFPEN5_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FFPEN5_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnKPU_FAM = base.Columns["KPU_FAM"];
                this.columnKPU_IMJ = base.Columns["KPU_IMJ"];
                this.columnKPU_INN = base.Columns["KPU_INN"];
                this.columnKPU_OTC = base.Columns["KPU_OTC"];
                this.columnSTAT = base.Columns["STAT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnKPU_FAM = new global::System.Data.DataColumn("KPU_FAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_FAM);
                this.columnKPU_IMJ = new global::System.Data.DataColumn("KPU_IMJ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_IMJ);
                this.columnKPU_INN = new global::System.Data.DataColumn("KPU_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_INN);
                this.columnKPU_OTC = new global::System.Data.DataColumn("KPU_OTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_OTC);
                this.columnSTAT = new global::System.Data.DataColumn("STAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTAT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_TAB1Row NewFFPEN5_TAB1Row() {
                return ((FFPEN5_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FFPEN5_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FFPEN5_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FFPEN5_TAB1RowChanged != null)) {
                    this.FFPEN5_TAB1RowChanged(this, new FFPEN5_TAB1RowChangeEvent(((FFPEN5_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FFPEN5_TAB1RowChanging != null)) {
                    this.FFPEN5_TAB1RowChanging(this, new FFPEN5_TAB1RowChangeEvent(((FFPEN5_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FFPEN5_TAB1RowDeleted != null)) {
                    this.FFPEN5_TAB1RowDeleted(this, new FFPEN5_TAB1RowChangeEvent(((FFPEN5_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FFPEN5_TAB1RowDeleting != null)) {
                    this.FFPEN5_TAB1RowDeleting(this, new FFPEN5_TAB1RowChangeEvent(((FFPEN5_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFFPEN5_TAB1Row(FFPEN5_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FFPEN5_TAB1DataTable";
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
        public partial class FFPEN6_MAINDataTable : global::System.Data.TypedTableBase<FFPEN6_MAINRow> {

            private global::System.Data.DataColumn columnREP_DATE;

            private global::System.Data.DataColumn columnREPPAGES;

            private global::System.Data.DataColumn columnTABLINES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_MAINDataTable() {
                this.TableName = "FFPEN6_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN6_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FFPEN6_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn REP_DATEColumn {
                get {
                    return this.columnREP_DATE;
                }
            }

            public global::System.Data.DataColumn REPPAGESColumn {
                get {
                    return this.columnREPPAGES;
                }
            }

            public global::System.Data.DataColumn TABLINESColumn {
                get {
                    return this.columnTABLINES;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FFPEN6_MAINRow this[int index] {
                get {
                    return ((FFPEN6_MAINRow)(this.Rows[index]));
                }
            }

            public event FFPEN6_MAINRowChangeEventHandler FFPEN6_MAINRowChanging;

            public event FFPEN6_MAINRowChangeEventHandler FFPEN6_MAINRowChanged;

            public event FFPEN6_MAINRowChangeEventHandler FFPEN6_MAINRowDeleting;

            public event FFPEN6_MAINRowChangeEventHandler FFPEN6_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFFPEN6_MAINRow(FFPEN6_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_MAINRow AddFFPEN6_MAINRow(global::System.DateTime REP_DATE, int REPPAGES, int TABLINES) {
                FFPEN6_MAINRow rowFFPEN6_MAINRow = ((FFPEN6_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        REP_DATE,
                        REPPAGES,
                        TABLINES};
                rowFFPEN6_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFFPEN6_MAINRow);
                return rowFFPEN6_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FFPEN6_MAINDataTable cln = ((FFPEN6_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FFPEN6_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnREP_DATE = base.Columns["REP_DATE"];
                this.columnREPPAGES = base.Columns["REPPAGES"];
                this.columnTABLINES = base.Columns["TABLINES"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare), and the card.
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnREP_DATE = new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_DATE);
                this.columnREPPAGES = new global::System.Data.DataColumn("REPPAGES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPPAGES);
                this.columnTABLINES = new global::System.Data.DataColumn("TABLINES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLINES);
                // the header that Додати запис of the insurance records' tab writes (its kind K1-K4 marked, the year, the firm)
                // and the data layers' adapters bind
                foreach (string name in new[] { "FIRM_EDRPOU", "FIRM_NAME", "K1", "K2", "K3", "K4", "FIRM_RUK", "REP_KS", "FIRM_ZIP", "REP_NAZV" })
                    base.Columns.Add(name, typeof(string));
                foreach (string name in new[] { "RECNO", "PN", "REP_NYEAR", "REP_PERTYP" })
                    base.Columns.Add(name, typeof(int));
                base.Columns.Add("REP_PERDAT", typeof(global::System.DateTime));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_MAINRow NewFFPEN6_MAINRow() {
                return ((FFPEN6_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FFPEN6_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FFPEN6_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FFPEN6_MAINRowChanged != null)) {
                    this.FFPEN6_MAINRowChanged(this, new FFPEN6_MAINRowChangeEvent(((FFPEN6_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FFPEN6_MAINRowChanging != null)) {
                    this.FFPEN6_MAINRowChanging(this, new FFPEN6_MAINRowChangeEvent(((FFPEN6_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FFPEN6_MAINRowDeleted != null)) {
                    this.FFPEN6_MAINRowDeleted(this, new FFPEN6_MAINRowChangeEvent(((FFPEN6_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FFPEN6_MAINRowDeleting != null)) {
                    this.FFPEN6_MAINRowDeleting(this, new FFPEN6_MAINRowChangeEvent(((FFPEN6_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFFPEN6_MAINRow(FFPEN6_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FFPEN6_MAINDataTable";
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
        public partial class FFPEN6_TAB1DataTable : global::System.Data.TypedTableBase<FFPEN6_TAB1Row> {

            private global::System.Data.DataColumn columnKPU_FAM;

            private global::System.Data.DataColumn columnKPU_IMJ;

            private global::System.Data.DataColumn columnKPU_INN;

            private global::System.Data.DataColumn columnTAB1_A10;

            private global::System.Data.DataColumn columnTAB1_A11;

            private global::System.Data.DataColumn columnTAB1_A6;

            private global::System.Data.DataColumn columnTAB1_A7;

            private global::System.Data.DataColumn columnTAB1_A8;

            private global::System.Data.DataColumn columnTAB1_A9;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnTAB1_A1;

            private global::System.Data.DataColumn columnKPU_OTC;

            private global::System.Data.DataColumn columnREPYEAR;

            private global::System.Data.DataColumn columnPN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_TAB1DataTable() {
                this.TableName = "FFPEN6_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN6_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FFPEN6_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn KPU_FAMColumn {
                get {
                    return this.columnKPU_FAM;
                }
            }

            public global::System.Data.DataColumn KPU_IMJColumn {
                get {
                    return this.columnKPU_IMJ;
                }
            }

            public global::System.Data.DataColumn KPU_INNColumn {
                get {
                    return this.columnKPU_INN;
                }
            }

            public global::System.Data.DataColumn TAB1_A10Column {
                get {
                    return this.columnTAB1_A10;
                }
            }

            public global::System.Data.DataColumn TAB1_A11Column {
                get {
                    return this.columnTAB1_A11;
                }
            }

            public global::System.Data.DataColumn TAB1_A6Column {
                get {
                    return this.columnTAB1_A6;
                }
            }

            public global::System.Data.DataColumn TAB1_A7Column {
                get {
                    return this.columnTAB1_A7;
                }
            }

            public global::System.Data.DataColumn TAB1_A8Column {
                get {
                    return this.columnTAB1_A8;
                }
            }

            public global::System.Data.DataColumn TAB1_A9Column {
                get {
                    return this.columnTAB1_A9;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn TAB1_A1Column {
                get {
                    return this.columnTAB1_A1;
                }
            }

            public global::System.Data.DataColumn KPU_OTCColumn {
                get {
                    return this.columnKPU_OTC;
                }
            }

            public global::System.Data.DataColumn REPYEARColumn {
                get {
                    return this.columnREPYEAR;
                }
            }

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FFPEN6_TAB1Row this[int index] {
                get {
                    return ((FFPEN6_TAB1Row)(this.Rows[index]));
                }
            }

            public event FFPEN6_TAB1RowChangeEventHandler FFPEN6_TAB1RowChanging;

            public event FFPEN6_TAB1RowChangeEventHandler FFPEN6_TAB1RowChanged;

            public event FFPEN6_TAB1RowChangeEventHandler FFPEN6_TAB1RowDeleting;

            public event FFPEN6_TAB1RowChangeEventHandler FFPEN6_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFFPEN6_TAB1Row(FFPEN6_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_TAB1Row AddFFPEN6_TAB1Row(string KPU_FAM, string KPU_IMJ, string KPU_INN, string TAB1_A10, string TAB1_A11, string TAB1_A6, string TAB1_A7, string TAB1_A8, string TAB1_A9, long CODE, long CARDCODE, string RECNO, string TAB1_A1, string KPU_OTC, string REPYEAR, string PN) {
                FFPEN6_TAB1Row rowFFPEN6_TAB1Row = ((FFPEN6_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        KPU_FAM,
                        KPU_IMJ,
                        KPU_INN,
                        TAB1_A10,
                        TAB1_A11,
                        TAB1_A6,
                        TAB1_A7,
                        TAB1_A8,
                        TAB1_A9,
                        CODE,
                        CARDCODE,
                        RECNO,
                        TAB1_A1,
                        KPU_OTC,
                        REPYEAR,
                        PN};
                rowFFPEN6_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFFPEN6_TAB1Row);
                return rowFFPEN6_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FFPEN6_TAB1DataTable cln = ((FFPEN6_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FFPEN6_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnKPU_FAM = base.Columns["KPU_FAM"];
                this.columnKPU_IMJ = base.Columns["KPU_IMJ"];
                this.columnKPU_INN = base.Columns["KPU_INN"];
                this.columnTAB1_A10 = base.Columns["TAB1_A10"];
                this.columnTAB1_A11 = base.Columns["TAB1_A11"];
                this.columnTAB1_A6 = base.Columns["TAB1_A6"];
                this.columnTAB1_A7 = base.Columns["TAB1_A7"];
                this.columnTAB1_A8 = base.Columns["TAB1_A8"];
                this.columnTAB1_A9 = base.Columns["TAB1_A9"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnTAB1_A1 = base.Columns["TAB1_A1"];
                this.columnKPU_OTC = base.Columns["KPU_OTC"];
                this.columnREPYEAR = base.Columns["REPYEAR"];
                this.columnPN = base.Columns["PN"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnKPU_FAM = new global::System.Data.DataColumn("KPU_FAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_FAM);
                this.columnKPU_IMJ = new global::System.Data.DataColumn("KPU_IMJ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_IMJ);
                this.columnKPU_INN = new global::System.Data.DataColumn("KPU_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_INN);
                this.columnTAB1_A10 = new global::System.Data.DataColumn("TAB1_A10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A10);
                this.columnTAB1_A11 = new global::System.Data.DataColumn("TAB1_A11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A11);
                this.columnTAB1_A6 = new global::System.Data.DataColumn("TAB1_A6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A6);
                this.columnTAB1_A7 = new global::System.Data.DataColumn("TAB1_A7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A7);
                this.columnTAB1_A8 = new global::System.Data.DataColumn("TAB1_A8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A8);
                this.columnTAB1_A9 = new global::System.Data.DataColumn("TAB1_A9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A9);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnTAB1_A1 = new global::System.Data.DataColumn("TAB1_A1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A1);
                this.columnKPU_OTC = new global::System.Data.DataColumn("KPU_OTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_OTC);
                this.columnREPYEAR = new global::System.Data.DataColumn("REPYEAR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPYEAR);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_TAB1Row NewFFPEN6_TAB1Row() {
                return ((FFPEN6_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FFPEN6_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FFPEN6_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FFPEN6_TAB1RowChanged != null)) {
                    this.FFPEN6_TAB1RowChanged(this, new FFPEN6_TAB1RowChangeEvent(((FFPEN6_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FFPEN6_TAB1RowChanging != null)) {
                    this.FFPEN6_TAB1RowChanging(this, new FFPEN6_TAB1RowChangeEvent(((FFPEN6_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FFPEN6_TAB1RowDeleted != null)) {
                    this.FFPEN6_TAB1RowDeleted(this, new FFPEN6_TAB1RowChangeEvent(((FFPEN6_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FFPEN6_TAB1RowDeleting != null)) {
                    this.FFPEN6_TAB1RowDeleting(this, new FFPEN6_TAB1RowChangeEvent(((FFPEN6_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFFPEN6_TAB1Row(FFPEN6_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FFPEN6_TAB1DataTable";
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
        public partial class FINDANI2DataTable : global::System.Data.TypedTableBase<FINDANI2Row> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnREP_NYEAR;

            private global::System.Data.DataColumn columnKPU_INN;

            private global::System.Data.DataColumn columnKPU_FAM;

            private global::System.Data.DataColumn columnKPU_IMJ;

            private global::System.Data.DataColumn columnKPU_OTC;

            private global::System.Data.DataColumn columnN12;

            private global::System.Data.DataColumn columnN13;

            private global::System.Data.DataColumn columnPN;

            private global::System.Data.DataColumn columnA13;

            private global::System.Data.DataColumn columnB13;

            private global::System.Data.DataColumn columnC13;

            private global::System.Data.DataColumn columnD13;

            private global::System.Data.DataColumn columnE13;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnFORMTYPENAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANI2DataTable() {
                this.TableName = "FINDANI2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FINDANI2DataTable(global::System.Data.DataTable table) {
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
            protected FINDANI2DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn REP_NYEARColumn {
                get {
                    return this.columnREP_NYEAR;
                }
            }

            public global::System.Data.DataColumn KPU_INNColumn {
                get {
                    return this.columnKPU_INN;
                }
            }

            public global::System.Data.DataColumn KPU_FAMColumn {
                get {
                    return this.columnKPU_FAM;
                }
            }

            public global::System.Data.DataColumn KPU_IMJColumn {
                get {
                    return this.columnKPU_IMJ;
                }
            }

            public global::System.Data.DataColumn KPU_OTCColumn {
                get {
                    return this.columnKPU_OTC;
                }
            }

            public global::System.Data.DataColumn N12Column {
                get {
                    return this.columnN12;
                }
            }

            public global::System.Data.DataColumn N13Column {
                get {
                    return this.columnN13;
                }
            }

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            public global::System.Data.DataColumn A13Column {
                get {
                    return this.columnA13;
                }
            }

            public global::System.Data.DataColumn B13Column {
                get {
                    return this.columnB13;
                }
            }

            public global::System.Data.DataColumn C13Column {
                get {
                    return this.columnC13;
                }
            }

            public global::System.Data.DataColumn D13Column {
                get {
                    return this.columnD13;
                }
            }

            public global::System.Data.DataColumn E13Column {
                get {
                    return this.columnE13;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn FORMTYPENAMEColumn {
                get {
                    return this.columnFORMTYPENAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FINDANI2Row this[int index] {
                get {
                    return ((FINDANI2Row)(this.Rows[index]));
                }
            }

            public event FINDANI2RowChangeEventHandler FINDANI2RowChanging;

            public event FINDANI2RowChangeEventHandler FINDANI2RowChanged;

            public event FINDANI2RowChangeEventHandler FINDANI2RowDeleting;

            public event FINDANI2RowChangeEventHandler FINDANI2RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFINDANI2Row(FINDANI2Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANI2Row AddFINDANI2Row(long CODE, long CARDCODE, string RECNO, string REP_NYEAR, string KPU_INN, string KPU_FAM, string KPU_IMJ, string KPU_OTC, string N12, string N13, string PN, string A13, string B13, string C13, string D13, string E13, string STATUS, global::System.DateTime MODDATE, string FORMTYPENAME) {
                FINDANI2Row rowFINDANI2Row = ((FINDANI2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CARDCODE,
                        RECNO,
                        REP_NYEAR,
                        KPU_INN,
                        KPU_FAM,
                        KPU_IMJ,
                        KPU_OTC,
                        N12,
                        N13,
                        PN,
                        A13,
                        B13,
                        C13,
                        D13,
                        E13,
                        STATUS,
                        MODDATE,
                        FORMTYPENAME};
                rowFINDANI2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFINDANI2Row);
                return rowFINDANI2Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FINDANI2DataTable cln = ((FINDANI2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FINDANI2DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnREP_NYEAR = base.Columns["REP_NYEAR"];
                this.columnKPU_INN = base.Columns["KPU_INN"];
                this.columnKPU_FAM = base.Columns["KPU_FAM"];
                this.columnKPU_IMJ = base.Columns["KPU_IMJ"];
                this.columnKPU_OTC = base.Columns["KPU_OTC"];
                this.columnN12 = base.Columns["N12"];
                this.columnN13 = base.Columns["N13"];
                this.columnPN = base.Columns["PN"];
                this.columnA13 = base.Columns["A13"];
                this.columnB13 = base.Columns["B13"];
                this.columnC13 = base.Columns["C13"];
                this.columnD13 = base.Columns["D13"];
                this.columnE13 = base.Columns["E13"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnFORMTYPENAME = base.Columns["FORMTYPENAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnREP_NYEAR = new global::System.Data.DataColumn("REP_NYEAR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_NYEAR);
                this.columnKPU_INN = new global::System.Data.DataColumn("KPU_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_INN);
                this.columnKPU_FAM = new global::System.Data.DataColumn("KPU_FAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_FAM);
                this.columnKPU_IMJ = new global::System.Data.DataColumn("KPU_IMJ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_IMJ);
                this.columnKPU_OTC = new global::System.Data.DataColumn("KPU_OTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_OTC);
                this.columnN12 = new global::System.Data.DataColumn("N12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN12);
                this.columnN13 = new global::System.Data.DataColumn("N13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN13);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
                this.columnA13 = new global::System.Data.DataColumn("A13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA13);
                this.columnB13 = new global::System.Data.DataColumn("B13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnB13);
                this.columnC13 = new global::System.Data.DataColumn("C13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC13);
                this.columnD13 = new global::System.Data.DataColumn("D13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD13);
                this.columnE13 = new global::System.Data.DataColumn("E13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnE13);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnFORMTYPENAME = new global::System.Data.DataColumn("FORMTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMTYPENAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANI2Row NewFINDANI2Row() {
                return ((FINDANI2Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FINDANI2Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FINDANI2Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FINDANI2RowChanged != null)) {
                    this.FINDANI2RowChanged(this, new FINDANI2RowChangeEvent(((FINDANI2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FINDANI2RowChanging != null)) {
                    this.FINDANI2RowChanging(this, new FINDANI2RowChangeEvent(((FINDANI2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FINDANI2RowDeleted != null)) {
                    this.FINDANI2RowDeleted(this, new FINDANI2RowChangeEvent(((FINDANI2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FINDANI2RowDeleting != null)) {
                    this.FINDANI2RowDeleting(this, new FINDANI2RowChangeEvent(((FINDANI2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFINDANI2Row(FINDANI2Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FINDANI2DataTable";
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
        public partial class FINDANIDataTable : global::System.Data.TypedTableBase<FINDANIRow> {

            private global::System.Data.DataColumn columnA13;

            private global::System.Data.DataColumn columnA14;

            private global::System.Data.DataColumn columnA15;

            private global::System.Data.DataColumn columnA16;

            private global::System.Data.DataColumn columnA17;

            private global::System.Data.DataColumn columnB13;

            private global::System.Data.DataColumn columnC13;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnD13;

            private global::System.Data.DataColumn columnDATEADD;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnE13;

            private global::System.Data.DataColumn columnFIRM_BUH;

            private global::System.Data.DataColumn columnFIRM_NAME;

            private global::System.Data.DataColumn columnFIRM_NM;

            private global::System.Data.DataColumn columnFIRM_PLTYPE;

            private global::System.Data.DataColumn columnFIRM_RUK;

            private global::System.Data.DataColumn columnKPU_FAM;

            private global::System.Data.DataColumn columnKPU_IMJ;

            private global::System.Data.DataColumn columnKPU_INN;

            private global::System.Data.DataColumn columnN11;

            private global::System.Data.DataColumn columnN13;

            private global::System.Data.DataColumn columnN14;

            private global::System.Data.DataColumn columnN15;

            private global::System.Data.DataColumn columnN16;

            private global::System.Data.DataColumn columnN18;

            private global::System.Data.DataColumn columnN19;

            private global::System.Data.DataColumn columnN21;

            private global::System.Data.DataColumn columnN22;

            private global::System.Data.DataColumn columnN5;

            private global::System.Data.DataColumn columnN6;

            private global::System.Data.DataColumn columnN7;

            private global::System.Data.DataColumn columnN8;

            private global::System.Data.DataColumn columnN9;

            private global::System.Data.DataColumn columnWOFEE;

            private global::System.Data.DataColumn columnKOD1;

            private global::System.Data.DataColumn columnKOD2;

            private global::System.Data.DataColumn columnKPU_OTC;

            private global::System.Data.DataColumn columnN10;

            private global::System.Data.DataColumn columnN12;

            private global::System.Data.DataColumn columnN17;

            private global::System.Data.DataColumn columnN20;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnREP_DATE;

            private global::System.Data.DataColumn columnREP_NYEAR;

            private global::System.Data.DataColumn columnREP_PERDAT;

            private global::System.Data.DataColumn columnREP_PERTYP;

            private global::System.Data.DataColumn columnVD;

            private global::System.Data.DataColumn columnD14;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANIDataTable() {
                this.TableName = "FINDANI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FINDANIDataTable(global::System.Data.DataTable table) {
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
            protected FINDANIDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn A13Column {
                get {
                    return this.columnA13;
                }
            }

            public global::System.Data.DataColumn A14Column {
                get {
                    return this.columnA14;
                }
            }

            public global::System.Data.DataColumn A15Column {
                get {
                    return this.columnA15;
                }
            }

            public global::System.Data.DataColumn A16Column {
                get {
                    return this.columnA16;
                }
            }

            public global::System.Data.DataColumn A17Column {
                get {
                    return this.columnA17;
                }
            }

            public global::System.Data.DataColumn B13Column {
                get {
                    return this.columnB13;
                }
            }

            public global::System.Data.DataColumn C13Column {
                get {
                    return this.columnC13;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn D13Column {
                get {
                    return this.columnD13;
                }
            }

            public global::System.Data.DataColumn DATEADDColumn {
                get {
                    return this.columnDATEADD;
                }
            }

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            public global::System.Data.DataColumn E13Column {
                get {
                    return this.columnE13;
                }
            }

            public global::System.Data.DataColumn FIRM_BUHColumn {
                get {
                    return this.columnFIRM_BUH;
                }
            }

            public global::System.Data.DataColumn FIRM_NAMEColumn {
                get {
                    return this.columnFIRM_NAME;
                }
            }

            public global::System.Data.DataColumn FIRM_NMColumn {
                get {
                    return this.columnFIRM_NM;
                }
            }

            public global::System.Data.DataColumn FIRM_PLTYPEColumn {
                get {
                    return this.columnFIRM_PLTYPE;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKColumn {
                get {
                    return this.columnFIRM_RUK;
                }
            }

            public global::System.Data.DataColumn KPU_FAMColumn {
                get {
                    return this.columnKPU_FAM;
                }
            }

            public global::System.Data.DataColumn KPU_IMJColumn {
                get {
                    return this.columnKPU_IMJ;
                }
            }

            public global::System.Data.DataColumn KPU_INNColumn {
                get {
                    return this.columnKPU_INN;
                }
            }

            public global::System.Data.DataColumn N11Column {
                get {
                    return this.columnN11;
                }
            }

            public global::System.Data.DataColumn N13Column {
                get {
                    return this.columnN13;
                }
            }

            public global::System.Data.DataColumn N14Column {
                get {
                    return this.columnN14;
                }
            }

            public global::System.Data.DataColumn N15Column {
                get {
                    return this.columnN15;
                }
            }

            public global::System.Data.DataColumn N16Column {
                get {
                    return this.columnN16;
                }
            }

            public global::System.Data.DataColumn N18Column {
                get {
                    return this.columnN18;
                }
            }

            public global::System.Data.DataColumn N19Column {
                get {
                    return this.columnN19;
                }
            }

            public global::System.Data.DataColumn N21Column {
                get {
                    return this.columnN21;
                }
            }

            public global::System.Data.DataColumn N22Column {
                get {
                    return this.columnN22;
                }
            }

            public global::System.Data.DataColumn N5Column {
                get {
                    return this.columnN5;
                }
            }

            public global::System.Data.DataColumn N6Column {
                get {
                    return this.columnN6;
                }
            }

            public global::System.Data.DataColumn N7Column {
                get {
                    return this.columnN7;
                }
            }

            public global::System.Data.DataColumn N8Column {
                get {
                    return this.columnN8;
                }
            }

            public global::System.Data.DataColumn N9Column {
                get {
                    return this.columnN9;
                }
            }

            public global::System.Data.DataColumn WOFEEColumn {
                get {
                    return this.columnWOFEE;
                }
            }

            public global::System.Data.DataColumn KOD1Column {
                get {
                    return this.columnKOD1;
                }
            }

            public global::System.Data.DataColumn KOD2Column {
                get {
                    return this.columnKOD2;
                }
            }

            public global::System.Data.DataColumn KPU_OTCColumn {
                get {
                    return this.columnKPU_OTC;
                }
            }

            public global::System.Data.DataColumn N10Column {
                get {
                    return this.columnN10;
                }
            }

            public global::System.Data.DataColumn N12Column {
                get {
                    return this.columnN12;
                }
            }

            public global::System.Data.DataColumn N17Column {
                get {
                    return this.columnN17;
                }
            }

            public global::System.Data.DataColumn N20Column {
                get {
                    return this.columnN20;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn REP_DATEColumn {
                get {
                    return this.columnREP_DATE;
                }
            }

            public global::System.Data.DataColumn REP_NYEARColumn {
                get {
                    return this.columnREP_NYEAR;
                }
            }

            public global::System.Data.DataColumn REP_PERDATColumn {
                get {
                    return this.columnREP_PERDAT;
                }
            }

            public global::System.Data.DataColumn REP_PERTYPColumn {
                get {
                    return this.columnREP_PERTYP;
                }
            }

            public global::System.Data.DataColumn VDColumn {
                get {
                    return this.columnVD;
                }
            }

            public global::System.Data.DataColumn D14Column {
                get {
                    return this.columnD14;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FINDANIRow this[int index] {
                get {
                    return ((FINDANIRow)(this.Rows[index]));
                }
            }

            public event FINDANIRowChangeEventHandler FINDANIRowChanging;

            public event FINDANIRowChangeEventHandler FINDANIRowChanged;

            public event FINDANIRowChangeEventHandler FINDANIRowDeleting;

            public event FINDANIRowChangeEventHandler FINDANIRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFINDANIRow(FINDANIRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANIRow AddFINDANIRow(double A13, string A14, string A15, string A16, string A17, double B13, double C13, long CARDCODE, double D13, global::System.DateTime DATEADD, global::System.DateTime DATEEND, int E13, string FIRM_BUH, string FIRM_NAME, string FIRM_NM, int FIRM_PLTYPE, string FIRM_RUK, string KPU_FAM, string KPU_IMJ, string KPU_INN, string N11, double N13, double N14, string N15, string N16, string N18, string N19, string N21, string N22, string N5, string N6, string N7, string N8, string N9, int WOFEE, string KOD1, string KOD2, string KPU_OTC, int N10, string N12, string N17, string N20, int RECNO, global::System.DateTime REP_DATE, int REP_NYEAR, global::System.DateTime REP_PERDAT, int REP_PERTYP, string VD, string D14) {
                FINDANIRow rowFINDANIRow = ((FINDANIRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        A13,
                        A14,
                        A15,
                        A16,
                        A17,
                        B13,
                        C13,
                        CARDCODE,
                        D13,
                        DATEADD,
                        DATEEND,
                        E13,
                        FIRM_BUH,
                        FIRM_NAME,
                        FIRM_NM,
                        FIRM_PLTYPE,
                        FIRM_RUK,
                        KPU_FAM,
                        KPU_IMJ,
                        KPU_INN,
                        N11,
                        N13,
                        N14,
                        N15,
                        N16,
                        N18,
                        N19,
                        N21,
                        N22,
                        N5,
                        N6,
                        N7,
                        N8,
                        N9,
                        WOFEE,
                        KOD1,
                        KOD2,
                        KPU_OTC,
                        N10,
                        N12,
                        N17,
                        N20,
                        RECNO,
                        REP_DATE,
                        REP_NYEAR,
                        REP_PERDAT,
                        REP_PERTYP,
                        VD,
                        D14};
                rowFINDANIRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFINDANIRow);
                return rowFINDANIRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FINDANIDataTable cln = ((FINDANIDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FINDANIDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnA13 = base.Columns["A13"];
                this.columnA14 = base.Columns["A14"];
                this.columnA15 = base.Columns["A15"];
                this.columnA16 = base.Columns["A16"];
                this.columnA17 = base.Columns["A17"];
                this.columnB13 = base.Columns["B13"];
                this.columnC13 = base.Columns["C13"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnD13 = base.Columns["D13"];
                this.columnDATEADD = base.Columns["DATEADD"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnE13 = base.Columns["E13"];
                this.columnFIRM_BUH = base.Columns["FIRM_BUH"];
                this.columnFIRM_NAME = base.Columns["FIRM_NAME"];
                this.columnFIRM_NM = base.Columns["FIRM_NM"];
                this.columnFIRM_PLTYPE = base.Columns["FIRM_PLTYPE"];
                this.columnFIRM_RUK = base.Columns["FIRM_RUK"];
                this.columnKPU_FAM = base.Columns["KPU_FAM"];
                this.columnKPU_IMJ = base.Columns["KPU_IMJ"];
                this.columnKPU_INN = base.Columns["KPU_INN"];
                this.columnN11 = base.Columns["N11"];
                this.columnN13 = base.Columns["N13"];
                this.columnN14 = base.Columns["N14"];
                this.columnN15 = base.Columns["N15"];
                this.columnN16 = base.Columns["N16"];
                this.columnN18 = base.Columns["N18"];
                this.columnN19 = base.Columns["N19"];
                this.columnN21 = base.Columns["N21"];
                this.columnN22 = base.Columns["N22"];
                this.columnN5 = base.Columns["N5"];
                this.columnN6 = base.Columns["N6"];
                this.columnN7 = base.Columns["N7"];
                this.columnN8 = base.Columns["N8"];
                this.columnN9 = base.Columns["N9"];
                this.columnWOFEE = base.Columns["WOFEE"];
                this.columnKOD1 = base.Columns["KOD1"];
                this.columnKOD2 = base.Columns["KOD2"];
                this.columnKPU_OTC = base.Columns["KPU_OTC"];
                this.columnN10 = base.Columns["N10"];
                this.columnN12 = base.Columns["N12"];
                this.columnN17 = base.Columns["N17"];
                this.columnN20 = base.Columns["N20"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnREP_DATE = base.Columns["REP_DATE"];
                this.columnREP_NYEAR = base.Columns["REP_NYEAR"];
                this.columnREP_PERDAT = base.Columns["REP_PERDAT"];
                this.columnREP_PERTYP = base.Columns["REP_PERTYP"];
                this.columnVD = base.Columns["VD"];
                this.columnD14 = base.Columns["D14"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnA13 = new global::System.Data.DataColumn("A13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA13);
                this.columnA14 = new global::System.Data.DataColumn("A14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA14);
                this.columnA15 = new global::System.Data.DataColumn("A15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA15);
                this.columnA16 = new global::System.Data.DataColumn("A16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA16);
                this.columnA17 = new global::System.Data.DataColumn("A17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA17);
                this.columnB13 = new global::System.Data.DataColumn("B13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnB13);
                this.columnC13 = new global::System.Data.DataColumn("C13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC13);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnD13 = new global::System.Data.DataColumn("D13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD13);
                this.columnDATEADD = new global::System.Data.DataColumn("DATEADD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEADD);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnE13 = new global::System.Data.DataColumn("E13", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnE13);
                this.columnFIRM_BUH = new global::System.Data.DataColumn("FIRM_BUH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_BUH);
                this.columnFIRM_NAME = new global::System.Data.DataColumn("FIRM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NAME);
                this.columnFIRM_NM = new global::System.Data.DataColumn("FIRM_NM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NM);
                this.columnFIRM_PLTYPE = new global::System.Data.DataColumn("FIRM_PLTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PLTYPE);
                this.columnFIRM_RUK = new global::System.Data.DataColumn("FIRM_RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUK);
                this.columnKPU_FAM = new global::System.Data.DataColumn("KPU_FAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_FAM);
                this.columnKPU_IMJ = new global::System.Data.DataColumn("KPU_IMJ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_IMJ);
                this.columnKPU_INN = new global::System.Data.DataColumn("KPU_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_INN);
                this.columnN11 = new global::System.Data.DataColumn("N11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN11);
                this.columnN13 = new global::System.Data.DataColumn("N13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN13);
                this.columnN14 = new global::System.Data.DataColumn("N14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN14);
                this.columnN15 = new global::System.Data.DataColumn("N15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN15);
                this.columnN16 = new global::System.Data.DataColumn("N16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN16);
                this.columnN18 = new global::System.Data.DataColumn("N18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN18);
                this.columnN19 = new global::System.Data.DataColumn("N19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN19);
                this.columnN21 = new global::System.Data.DataColumn("N21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN21);
                this.columnN22 = new global::System.Data.DataColumn("N22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN22);
                this.columnN5 = new global::System.Data.DataColumn("N5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN5);
                this.columnN6 = new global::System.Data.DataColumn("N6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN6);
                this.columnN7 = new global::System.Data.DataColumn("N7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN7);
                this.columnN8 = new global::System.Data.DataColumn("N8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN8);
                this.columnN9 = new global::System.Data.DataColumn("N9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN9);
                this.columnWOFEE = new global::System.Data.DataColumn("WOFEE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOFEE);
                this.columnKOD1 = new global::System.Data.DataColumn("KOD1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKOD1);
                this.columnKOD2 = new global::System.Data.DataColumn("KOD2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKOD2);
                this.columnKPU_OTC = new global::System.Data.DataColumn("KPU_OTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_OTC);
                this.columnN10 = new global::System.Data.DataColumn("N10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN10);
                this.columnN12 = new global::System.Data.DataColumn("N12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN12);
                this.columnN17 = new global::System.Data.DataColumn("N17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN17);
                this.columnN20 = new global::System.Data.DataColumn("N20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN20);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnREP_DATE = new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_DATE);
                this.columnREP_NYEAR = new global::System.Data.DataColumn("REP_NYEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_NYEAR);
                this.columnREP_PERDAT = new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERDAT);
                this.columnREP_PERTYP = new global::System.Data.DataColumn("REP_PERTYP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERTYP);
                this.columnVD = new global::System.Data.DataColumn("VD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVD);
                this.columnD14 = new global::System.Data.DataColumn("D14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD14);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANIRow NewFINDANIRow() {
                return ((FINDANIRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FINDANIRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FINDANIRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FINDANIRowChanged != null)) {
                    this.FINDANIRowChanged(this, new FINDANIRowChangeEvent(((FINDANIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FINDANIRowChanging != null)) {
                    this.FINDANIRowChanging(this, new FINDANIRowChangeEvent(((FINDANIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FINDANIRowDeleted != null)) {
                    this.FINDANIRowDeleted(this, new FINDANIRowChangeEvent(((FINDANIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FINDANIRowDeleting != null)) {
                    this.FINDANIRowDeleting(this, new FINDANIRowChangeEvent(((FINDANIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFINDANIRow(FINDANIRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FINDANIDataTable";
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
        public partial class FSPP_MAINDataTable : global::System.Data.TypedTableBase<FSPP_MAINRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnFIRM_EDRPOU;

            private global::System.Data.DataColumn columnFIRM_NAME;

            private global::System.Data.DataColumn columnFIRM_RUK;

            private global::System.Data.DataColumn columnPN;

            private global::System.Data.DataColumn columnREP_PERDAT;

            private global::System.Data.DataColumn columnREP_PERTYP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_MAINDataTable() {
                this.TableName = "FSPP_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FSPP_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn FIRM_EDRPOUColumn {
                get {
                    return this.columnFIRM_EDRPOU;
                }
            }

            public global::System.Data.DataColumn FIRM_NAMEColumn {
                get {
                    return this.columnFIRM_NAME;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKColumn {
                get {
                    return this.columnFIRM_RUK;
                }
            }

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            public global::System.Data.DataColumn REP_PERDATColumn {
                get {
                    return this.columnREP_PERDAT;
                }
            }

            public global::System.Data.DataColumn REP_PERTYPColumn {
                get {
                    return this.columnREP_PERTYP;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FSPP_MAINRow this[int index] {
                get {
                    return ((FSPP_MAINRow)(this.Rows[index]));
                }
            }

            public event FSPP_MAINRowChangeEventHandler FSPP_MAINRowChanging;

            public event FSPP_MAINRowChangeEventHandler FSPP_MAINRowChanged;

            public event FSPP_MAINRowChangeEventHandler FSPP_MAINRowDeleting;

            public event FSPP_MAINRowChangeEventHandler FSPP_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFSPP_MAINRow(FSPP_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_MAINRow AddFSPP_MAINRow(long CARDCODE, string FIRM_EDRPOU, string FIRM_NAME, string FIRM_RUK, int PN, global::System.DateTime REP_PERDAT, int REP_PERTYP) {
                FSPP_MAINRow rowFSPP_MAINRow = ((FSPP_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        FIRM_EDRPOU,
                        FIRM_NAME,
                        FIRM_RUK,
                        PN,
                        REP_PERDAT,
                        REP_PERTYP};
                rowFSPP_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFSPP_MAINRow);
                return rowFSPP_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FSPP_MAINDataTable cln = ((FSPP_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FSPP_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnFIRM_EDRPOU = base.Columns["FIRM_EDRPOU"];
                this.columnFIRM_NAME = base.Columns["FIRM_NAME"];
                this.columnFIRM_RUK = base.Columns["FIRM_RUK"];
                this.columnPN = base.Columns["PN"];
                this.columnREP_PERDAT = base.Columns["REP_PERDAT"];
                this.columnREP_PERTYP = base.Columns["REP_PERTYP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnFIRM_EDRPOU = new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_EDRPOU);
                this.columnFIRM_NAME = new global::System.Data.DataColumn("FIRM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NAME);
                this.columnFIRM_RUK = new global::System.Data.DataColumn("FIRM_RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUK);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
                this.columnREP_PERDAT = new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERDAT);
                this.columnREP_PERTYP = new global::System.Data.DataColumn("REP_PERTYP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERTYP);
                // the header's fields that the data layers' adapters bind besides
                foreach (string name in new[] { "RECNO", "TABLINES", "REPPAGES" })
                    base.Columns.Add(name, typeof(int));
                base.Columns.Add("REP_DATE", typeof(global::System.DateTime));
                base.Columns.Add("REP_KS", typeof(string));
                base.Columns.Add("REP_NAZV", typeof(string));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_MAINRow NewFSPP_MAINRow() {
                return ((FSPP_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FSPP_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FSPP_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FSPP_MAINRowChanged != null)) {
                    this.FSPP_MAINRowChanged(this, new FSPP_MAINRowChangeEvent(((FSPP_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FSPP_MAINRowChanging != null)) {
                    this.FSPP_MAINRowChanging(this, new FSPP_MAINRowChangeEvent(((FSPP_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FSPP_MAINRowDeleted != null)) {
                    this.FSPP_MAINRowDeleted(this, new FSPP_MAINRowChangeEvent(((FSPP_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FSPP_MAINRowDeleting != null)) {
                    this.FSPP_MAINRowDeleting(this, new FSPP_MAINRowChangeEvent(((FSPP_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFSPP_MAINRow(FSPP_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FSPP_MAINDataTable";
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
        public partial class FSPP_SRCDataTable : global::System.Data.TypedTableBase<FSPP_SRCRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnREPYEAR;

            private global::System.Data.DataColumn columnPN;

            private global::System.Data.DataColumn columnTAB1_A2;

            private global::System.Data.DataColumn columnTAB1_A3;

            private global::System.Data.DataColumn columnTAB1_A4;

            private global::System.Data.DataColumn columnTAB1_A5;

            private global::System.Data.DataColumn columnTAB1_A6;

            private global::System.Data.DataColumn columnTAB1_A7;

            private global::System.Data.DataColumn columnTAB1_A8;

            private global::System.Data.DataColumn columnTAB1_SPRTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_SRCDataTable() {
                this.TableName = "FSPP_SRC";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_SRCDataTable(global::System.Data.DataTable table) {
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
            protected FSPP_SRCDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn REPYEARColumn {
                get {
                    return this.columnREPYEAR;
                }
            }

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            public global::System.Data.DataColumn TAB1_A2Column {
                get {
                    return this.columnTAB1_A2;
                }
            }

            public global::System.Data.DataColumn TAB1_A3Column {
                get {
                    return this.columnTAB1_A3;
                }
            }

            public global::System.Data.DataColumn TAB1_A4Column {
                get {
                    return this.columnTAB1_A4;
                }
            }

            public global::System.Data.DataColumn TAB1_A5Column {
                get {
                    return this.columnTAB1_A5;
                }
            }

            public global::System.Data.DataColumn TAB1_A6Column {
                get {
                    return this.columnTAB1_A6;
                }
            }

            public global::System.Data.DataColumn TAB1_A7Column {
                get {
                    return this.columnTAB1_A7;
                }
            }

            public global::System.Data.DataColumn TAB1_A8Column {
                get {
                    return this.columnTAB1_A8;
                }
            }

            public global::System.Data.DataColumn TAB1_SPRTYPEColumn {
                get {
                    return this.columnTAB1_SPRTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FSPP_SRCRow this[int index] {
                get {
                    return ((FSPP_SRCRow)(this.Rows[index]));
                }
            }

            public event FSPP_SRCRowChangeEventHandler FSPP_SRCRowChanging;

            public event FSPP_SRCRowChangeEventHandler FSPP_SRCRowChanged;

            public event FSPP_SRCRowChangeEventHandler FSPP_SRCRowDeleting;

            public event FSPP_SRCRowChangeEventHandler FSPP_SRCRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFSPP_SRCRow(FSPP_SRCRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_SRCRow AddFSPP_SRCRow(long CODE, long IDORG, int REPYEAR, int PN, string TAB1_A2, string TAB1_A3, string TAB1_A4, string TAB1_A5, global::System.DateTime TAB1_A6, global::System.DateTime TAB1_A7, string TAB1_A8, int TAB1_SPRTYPE) {
                FSPP_SRCRow rowFSPP_SRCRow = ((FSPP_SRCRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDORG,
                        REPYEAR,
                        PN,
                        TAB1_A2,
                        TAB1_A3,
                        TAB1_A4,
                        TAB1_A5,
                        TAB1_A6,
                        TAB1_A7,
                        TAB1_A8,
                        TAB1_SPRTYPE};
                rowFSPP_SRCRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFSPP_SRCRow);
                return rowFSPP_SRCRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FSPP_SRCDataTable cln = ((FSPP_SRCDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FSPP_SRCDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnREPYEAR = base.Columns["REPYEAR"];
                this.columnPN = base.Columns["PN"];
                this.columnTAB1_A2 = base.Columns["TAB1_A2"];
                this.columnTAB1_A3 = base.Columns["TAB1_A3"];
                this.columnTAB1_A4 = base.Columns["TAB1_A4"];
                this.columnTAB1_A5 = base.Columns["TAB1_A5"];
                this.columnTAB1_A6 = base.Columns["TAB1_A6"];
                this.columnTAB1_A7 = base.Columns["TAB1_A7"];
                this.columnTAB1_A8 = base.Columns["TAB1_A8"];
                this.columnTAB1_SPRTYPE = base.Columns["TAB1_SPRTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnREPYEAR = new global::System.Data.DataColumn("REPYEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPYEAR);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
                this.columnTAB1_A2 = new global::System.Data.DataColumn("TAB1_A2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A2);
                this.columnTAB1_A3 = new global::System.Data.DataColumn("TAB1_A3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A3);
                this.columnTAB1_A4 = new global::System.Data.DataColumn("TAB1_A4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A4);
                this.columnTAB1_A5 = new global::System.Data.DataColumn("TAB1_A5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A5);
                this.columnTAB1_A6 = new global::System.Data.DataColumn("TAB1_A6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A6);
                this.columnTAB1_A7 = new global::System.Data.DataColumn("TAB1_A7", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A7);
                this.columnTAB1_A8 = new global::System.Data.DataColumn("TAB1_A8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A8);
                this.columnTAB1_SPRTYPE = new global::System.Data.DataColumn("TAB1_SPRTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_SPRTYPE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_SRCRow NewFSPP_SRCRow() {
                return ((FSPP_SRCRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FSPP_SRCRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FSPP_SRCRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FSPP_SRCRowChanged != null)) {
                    this.FSPP_SRCRowChanged(this, new FSPP_SRCRowChangeEvent(((FSPP_SRCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FSPP_SRCRowChanging != null)) {
                    this.FSPP_SRCRowChanging(this, new FSPP_SRCRowChangeEvent(((FSPP_SRCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FSPP_SRCRowDeleted != null)) {
                    this.FSPP_SRCRowDeleted(this, new FSPP_SRCRowChangeEvent(((FSPP_SRCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FSPP_SRCRowDeleting != null)) {
                    this.FSPP_SRCRowDeleting(this, new FSPP_SRCRowChangeEvent(((FSPP_SRCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFSPP_SRCRow(FSPP_SRCRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FSPP_SRCDataTable";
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
        public partial class FSPP_TAB1DataTable : global::System.Data.TypedTableBase<FSPP_TAB1Row> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnTab1_A2;

            private global::System.Data.DataColumn columnTab1_A3;

            private global::System.Data.DataColumn columnTab1_A4;

            private global::System.Data.DataColumn columnTab1_A5;

            private global::System.Data.DataColumn columnTab1_A6;

            private global::System.Data.DataColumn columnTab1_A7;

            private global::System.Data.DataColumn columnTab1_A8;

            private global::System.Data.DataColumn columnTAB1_SPRTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_TAB1DataTable() {
                this.TableName = "FSPP_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FSPP_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn Tab1_A2Column {
                get {
                    return this.columnTab1_A2;
                }
            }

            public global::System.Data.DataColumn Tab1_A3Column {
                get {
                    return this.columnTab1_A3;
                }
            }

            public global::System.Data.DataColumn Tab1_A4Column {
                get {
                    return this.columnTab1_A4;
                }
            }

            public global::System.Data.DataColumn Tab1_A5Column {
                get {
                    return this.columnTab1_A5;
                }
            }

            public global::System.Data.DataColumn Tab1_A6Column {
                get {
                    return this.columnTab1_A6;
                }
            }

            public global::System.Data.DataColumn Tab1_A7Column {
                get {
                    return this.columnTab1_A7;
                }
            }

            public global::System.Data.DataColumn Tab1_A8Column {
                get {
                    return this.columnTab1_A8;
                }
            }

            public global::System.Data.DataColumn TAB1_SPRTYPEColumn {
                get {
                    return this.columnTAB1_SPRTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FSPP_TAB1Row this[int index] {
                get {
                    return ((FSPP_TAB1Row)(this.Rows[index]));
                }
            }

            public event FSPP_TAB1RowChangeEventHandler FSPP_TAB1RowChanging;

            public event FSPP_TAB1RowChangeEventHandler FSPP_TAB1RowChanged;

            public event FSPP_TAB1RowChangeEventHandler FSPP_TAB1RowDeleting;

            public event FSPP_TAB1RowChangeEventHandler FSPP_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFSPP_TAB1Row(FSPP_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_TAB1Row AddFSPP_TAB1Row(long CARDCODE, string Tab1_A2, string Tab1_A3, string Tab1_A4, string Tab1_A5, global::System.DateTime Tab1_A6, global::System.DateTime Tab1_A7, string Tab1_A8, int TAB1_SPRTYPE) {
                FSPP_TAB1Row rowFSPP_TAB1Row = ((FSPP_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        Tab1_A2,
                        Tab1_A3,
                        Tab1_A4,
                        Tab1_A5,
                        Tab1_A6,
                        Tab1_A7,
                        Tab1_A8,
                        TAB1_SPRTYPE};
                rowFSPP_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFSPP_TAB1Row);
                return rowFSPP_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FSPP_TAB1DataTable cln = ((FSPP_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FSPP_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnTab1_A2 = base.Columns["Tab1_A2"];
                this.columnTab1_A3 = base.Columns["Tab1_A3"];
                this.columnTab1_A4 = base.Columns["Tab1_A4"];
                this.columnTab1_A5 = base.Columns["Tab1_A5"];
                this.columnTab1_A6 = base.Columns["Tab1_A6"];
                this.columnTab1_A7 = base.Columns["Tab1_A7"];
                this.columnTab1_A8 = base.Columns["Tab1_A8"];
                this.columnTAB1_SPRTYPE = base.Columns["TAB1_SPRTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnTab1_A2 = new global::System.Data.DataColumn("Tab1_A2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A2);
                this.columnTab1_A3 = new global::System.Data.DataColumn("Tab1_A3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A3);
                this.columnTab1_A4 = new global::System.Data.DataColumn("Tab1_A4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A4);
                this.columnTab1_A5 = new global::System.Data.DataColumn("Tab1_A5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A5);
                this.columnTab1_A6 = new global::System.Data.DataColumn("Tab1_A6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A6);
                this.columnTab1_A7 = new global::System.Data.DataColumn("Tab1_A7", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A7);
                this.columnTab1_A8 = new global::System.Data.DataColumn("Tab1_A8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTab1_A8);
                this.columnTAB1_SPRTYPE = new global::System.Data.DataColumn("TAB1_SPRTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_SPRTYPE);
                // the line's fields that the data layers' adapters bind besides
                base.Columns.Add("RECNO", typeof(long));
                base.Columns.Add("TAB1_A1", typeof(string));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_TAB1Row NewFSPP_TAB1Row() {
                return ((FSPP_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FSPP_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FSPP_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FSPP_TAB1RowChanged != null)) {
                    this.FSPP_TAB1RowChanged(this, new FSPP_TAB1RowChangeEvent(((FSPP_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FSPP_TAB1RowChanging != null)) {
                    this.FSPP_TAB1RowChanging(this, new FSPP_TAB1RowChangeEvent(((FSPP_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FSPP_TAB1RowDeleted != null)) {
                    this.FSPP_TAB1RowDeleted(this, new FSPP_TAB1RowChangeEvent(((FSPP_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FSPP_TAB1RowDeleting != null)) {
                    this.FSPP_TAB1RowDeleting(this, new FSPP_TAB1RowChangeEvent(((FSPP_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFSPP_TAB1Row(FSPP_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FSPP_TAB1DataTable";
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
        public partial class FYR_ROZ_MAINDataTable : global::System.Data.TypedTableBase<FYR_ROZ_MAINRow> {

            private global::System.Data.DataColumn columnFIRM_BUH;

            private global::System.Data.DataColumn columnFIRM_BUHINN;

            private global::System.Data.DataColumn columnFIRM_EDRPOU;

            private global::System.Data.DataColumn columnFIRM_NAME;

            private global::System.Data.DataColumn columnFIRM_PFUDEPT;

            private global::System.Data.DataColumn columnFIRM_PFUNAME;

            private global::System.Data.DataColumn columnFIRM_PFUNUM;

            private global::System.Data.DataColumn columnFIRM_PFUOTV;

            private global::System.Data.DataColumn columnFIRM_PLTYPE;

            private global::System.Data.DataColumn columnFIRM_RUK;

            private global::System.Data.DataColumn columnFIRM_RUKINN;

            private global::System.Data.DataColumn columnFORMDATE;

            private global::System.Data.DataColumn columnIDFORM;

            private global::System.Data.DataColumn columnKPU_FAM;

            private global::System.Data.DataColumn columnKPU_INN;

            private global::System.Data.DataColumn columnN2;

            private global::System.Data.DataColumn columnN3;

            private global::System.Data.DataColumn columnN4;

            private global::System.Data.DataColumn columnN5;

            private global::System.Data.DataColumn columnN6;

            private global::System.Data.DataColumn columnNAME_DOC;

            private global::System.Data.DataColumn columnNUM_REG;

            private global::System.Data.DataColumn columnREP_DATE;

            private global::System.Data.DataColumn columnREP_PERDAT;

            private global::System.Data.DataColumn columnREP_PERTYP;

            private global::System.Data.DataColumn columnVD;

            private global::System.Data.DataColumn columnCARDCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FYR_ROZ_MAINDataTable() {
                this.TableName = "FYR_ROZ_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FYR_ROZ_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FYR_ROZ_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn FIRM_BUHColumn {
                get {
                    return this.columnFIRM_BUH;
                }
            }

            public global::System.Data.DataColumn FIRM_BUHINNColumn {
                get {
                    return this.columnFIRM_BUHINN;
                }
            }

            public global::System.Data.DataColumn FIRM_EDRPOUColumn {
                get {
                    return this.columnFIRM_EDRPOU;
                }
            }

            public global::System.Data.DataColumn FIRM_NAMEColumn {
                get {
                    return this.columnFIRM_NAME;
                }
            }

            public global::System.Data.DataColumn FIRM_PFUDEPTColumn {
                get {
                    return this.columnFIRM_PFUDEPT;
                }
            }

            public global::System.Data.DataColumn FIRM_PFUNAMEColumn {
                get {
                    return this.columnFIRM_PFUNAME;
                }
            }

            public global::System.Data.DataColumn FIRM_PFUNUMColumn {
                get {
                    return this.columnFIRM_PFUNUM;
                }
            }

            public global::System.Data.DataColumn FIRM_PFUOTVColumn {
                get {
                    return this.columnFIRM_PFUOTV;
                }
            }

            public global::System.Data.DataColumn FIRM_PLTYPEColumn {
                get {
                    return this.columnFIRM_PLTYPE;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKColumn {
                get {
                    return this.columnFIRM_RUK;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKINNColumn {
                get {
                    return this.columnFIRM_RUKINN;
                }
            }

            public global::System.Data.DataColumn FORMDATEColumn {
                get {
                    return this.columnFORMDATE;
                }
            }

            public global::System.Data.DataColumn IDFORMColumn {
                get {
                    return this.columnIDFORM;
                }
            }

            public global::System.Data.DataColumn KPU_FAMColumn {
                get {
                    return this.columnKPU_FAM;
                }
            }

            public global::System.Data.DataColumn KPU_INNColumn {
                get {
                    return this.columnKPU_INN;
                }
            }

            public global::System.Data.DataColumn N2Column {
                get {
                    return this.columnN2;
                }
            }

            public global::System.Data.DataColumn N3Column {
                get {
                    return this.columnN3;
                }
            }

            public global::System.Data.DataColumn N4Column {
                get {
                    return this.columnN4;
                }
            }

            public global::System.Data.DataColumn N5Column {
                get {
                    return this.columnN5;
                }
            }

            public global::System.Data.DataColumn N6Column {
                get {
                    return this.columnN6;
                }
            }

            public global::System.Data.DataColumn NAME_DOCColumn {
                get {
                    return this.columnNAME_DOC;
                }
            }

            public global::System.Data.DataColumn NUM_REGColumn {
                get {
                    return this.columnNUM_REG;
                }
            }

            public global::System.Data.DataColumn REP_DATEColumn {
                get {
                    return this.columnREP_DATE;
                }
            }

            public global::System.Data.DataColumn REP_PERDATColumn {
                get {
                    return this.columnREP_PERDAT;
                }
            }

            public global::System.Data.DataColumn REP_PERTYPColumn {
                get {
                    return this.columnREP_PERTYP;
                }
            }

            public global::System.Data.DataColumn VDColumn {
                get {
                    return this.columnVD;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FYR_ROZ_MAINRow this[int index] {
                get {
                    return ((FYR_ROZ_MAINRow)(this.Rows[index]));
                }
            }

            public event FYR_ROZ_MAINRowChangeEventHandler FYR_ROZ_MAINRowChanging;

            public event FYR_ROZ_MAINRowChangeEventHandler FYR_ROZ_MAINRowChanged;

            public event FYR_ROZ_MAINRowChangeEventHandler FYR_ROZ_MAINRowDeleting;

            public event FYR_ROZ_MAINRowChangeEventHandler FYR_ROZ_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFYR_ROZ_MAINRow(FYR_ROZ_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FYR_ROZ_MAINRow AddFYR_ROZ_MAINRow(string FIRM_BUH, string FIRM_BUHINN, string FIRM_EDRPOU, string FIRM_NAME, string FIRM_PFUDEPT, string FIRM_PFUNAME, string FIRM_PFUNUM, int FIRM_PFUOTV, double FIRM_PLTYPE, string FIRM_RUK, string FIRM_RUKINN, string FORMDATE, int IDFORM, string KPU_FAM, string KPU_INN, string N2, string N3, string N4, string N5, string N6, string NAME_DOC, string NUM_REG, global::System.DateTime REP_DATE, global::System.DateTime REP_PERDAT, int REP_PERTYP, string VD, long CARDCODE) {
                FYR_ROZ_MAINRow rowFYR_ROZ_MAINRow = ((FYR_ROZ_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FIRM_BUH,
                        FIRM_BUHINN,
                        FIRM_EDRPOU,
                        FIRM_NAME,
                        FIRM_PFUDEPT,
                        FIRM_PFUNAME,
                        FIRM_PFUNUM,
                        FIRM_PFUOTV,
                        FIRM_PLTYPE,
                        FIRM_RUK,
                        FIRM_RUKINN,
                        FORMDATE,
                        IDFORM,
                        KPU_FAM,
                        KPU_INN,
                        N2,
                        N3,
                        N4,
                        N5,
                        N6,
                        NAME_DOC,
                        NUM_REG,
                        REP_DATE,
                        REP_PERDAT,
                        REP_PERTYP,
                        VD,
                        CARDCODE};
                rowFYR_ROZ_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFYR_ROZ_MAINRow);
                return rowFYR_ROZ_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FYR_ROZ_MAINDataTable cln = ((FYR_ROZ_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FYR_ROZ_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFIRM_BUH = base.Columns["FIRM_BUH"];
                this.columnFIRM_BUHINN = base.Columns["FIRM_BUHINN"];
                this.columnFIRM_EDRPOU = base.Columns["FIRM_EDRPOU"];
                this.columnFIRM_NAME = base.Columns["FIRM_NAME"];
                this.columnFIRM_PFUDEPT = base.Columns["FIRM_PFUDEPT"];
                this.columnFIRM_PFUNAME = base.Columns["FIRM_PFUNAME"];
                this.columnFIRM_PFUNUM = base.Columns["FIRM_PFUNUM"];
                this.columnFIRM_PFUOTV = base.Columns["FIRM_PFUOTV"];
                this.columnFIRM_PLTYPE = base.Columns["FIRM_PLTYPE"];
                this.columnFIRM_RUK = base.Columns["FIRM_RUK"];
                this.columnFIRM_RUKINN = base.Columns["FIRM_RUKINN"];
                this.columnFORMDATE = base.Columns["FORMDATE"];
                this.columnIDFORM = base.Columns["IDFORM"];
                this.columnKPU_FAM = base.Columns["KPU_FAM"];
                this.columnKPU_INN = base.Columns["KPU_INN"];
                this.columnN2 = base.Columns["N2"];
                this.columnN3 = base.Columns["N3"];
                this.columnN4 = base.Columns["N4"];
                this.columnN5 = base.Columns["N5"];
                this.columnN6 = base.Columns["N6"];
                this.columnNAME_DOC = base.Columns["NAME_DOC"];
                this.columnNUM_REG = base.Columns["NUM_REG"];
                this.columnREP_DATE = base.Columns["REP_DATE"];
                this.columnREP_PERDAT = base.Columns["REP_PERDAT"];
                this.columnREP_PERTYP = base.Columns["REP_PERTYP"];
                this.columnVD = base.Columns["VD"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The key the Firebird and Oracle layers draw from the table's sequence (UpdatePrepare).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                this.columnFIRM_BUH = new global::System.Data.DataColumn("FIRM_BUH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_BUH);
                this.columnFIRM_BUHINN = new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_BUHINN);
                this.columnFIRM_EDRPOU = new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_EDRPOU);
                this.columnFIRM_NAME = new global::System.Data.DataColumn("FIRM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NAME);
                this.columnFIRM_PFUDEPT = new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PFUDEPT);
                this.columnFIRM_PFUNAME = new global::System.Data.DataColumn("FIRM_PFUNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PFUNAME);
                this.columnFIRM_PFUNUM = new global::System.Data.DataColumn("FIRM_PFUNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PFUNUM);
                this.columnFIRM_PFUOTV = new global::System.Data.DataColumn("FIRM_PFUOTV", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PFUOTV);
                this.columnFIRM_PLTYPE = new global::System.Data.DataColumn("FIRM_PLTYPE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_PLTYPE);
                this.columnFIRM_RUK = new global::System.Data.DataColumn("FIRM_RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUK);
                this.columnFIRM_RUKINN = new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUKINN);
                this.columnFORMDATE = new global::System.Data.DataColumn("FORMDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMDATE);
                this.columnIDFORM = new global::System.Data.DataColumn("IDFORM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDFORM);
                this.columnKPU_FAM = new global::System.Data.DataColumn("KPU_FAM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_FAM);
                this.columnKPU_INN = new global::System.Data.DataColumn("KPU_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKPU_INN);
                this.columnN2 = new global::System.Data.DataColumn("N2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN2);
                this.columnN3 = new global::System.Data.DataColumn("N3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN3);
                this.columnN4 = new global::System.Data.DataColumn("N4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN4);
                this.columnN5 = new global::System.Data.DataColumn("N5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN5);
                this.columnN6 = new global::System.Data.DataColumn("N6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN6);
                this.columnNAME_DOC = new global::System.Data.DataColumn("NAME_DOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME_DOC);
                this.columnNUM_REG = new global::System.Data.DataColumn("NUM_REG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_REG);
                this.columnREP_DATE = new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_DATE);
                this.columnREP_PERDAT = new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERDAT);
                this.columnREP_PERTYP = new global::System.Data.DataColumn("REP_PERTYP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_PERTYP);
                this.columnVD = new global::System.Data.DataColumn("VD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVD);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                // the label's fields that the data layers' adapters bind besides
                foreach (string name in new[] { "N01", "N02", "N03", "INSP_NAME", "N05", "REP_KS", "FILENAME" })
                    base.Columns.Add(name, typeof(string));
                base.Columns.Add("RECNO", typeof(long));
                base.Columns.Add("REP_DATE_PR", typeof(global::System.DateTime));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FYR_ROZ_MAINRow NewFYR_ROZ_MAINRow() {
                return ((FYR_ROZ_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FYR_ROZ_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FYR_ROZ_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FYR_ROZ_MAINRowChanged != null)) {
                    this.FYR_ROZ_MAINRowChanged(this, new FYR_ROZ_MAINRowChangeEvent(((FYR_ROZ_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FYR_ROZ_MAINRowChanging != null)) {
                    this.FYR_ROZ_MAINRowChanging(this, new FYR_ROZ_MAINRowChangeEvent(((FYR_ROZ_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FYR_ROZ_MAINRowDeleted != null)) {
                    this.FYR_ROZ_MAINRowDeleted(this, new FYR_ROZ_MAINRowChangeEvent(((FYR_ROZ_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FYR_ROZ_MAINRowDeleting != null)) {
                    this.FYR_ROZ_MAINRowDeleting(this, new FYR_ROZ_MAINRowChangeEvent(((FYR_ROZ_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFYR_ROZ_MAINRow(FYR_ROZ_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "FYR_ROZ_MAINDataTable";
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
        public partial class PHYSPERSDataTable : global::System.Data.TypedTableBase<PHYSPERSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnPN;

            private global::System.Data.DataColumn columnSPFU;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSDataTable() {
                this.TableName = "PHYSPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSDataTable(global::System.Data.DataTable table) {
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
            protected PHYSPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn PNColumn {
                get {
                    return this.columnPN;
                }
            }

            public global::System.Data.DataColumn SPFUColumn {
                get {
                    return this.columnSPFU;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PHYSPERSRow this[int index] {
                get {
                    return ((PHYSPERSRow)(this.Rows[index]));
                }
            }

            public event PHYSPERSRowChangeEventHandler PHYSPERSRowChanging;

            public event PHYSPERSRowChangeEventHandler PHYSPERSRowChanged;

            public event PHYSPERSRowChangeEventHandler PHYSPERSRowDeleting;

            public event PHYSPERSRowChangeEventHandler PHYSPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPHYSPERSRow(PHYSPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSRow AddPHYSPERSRow(long CODE, string NUM, string NAME, string PN, string SPFU) {
                PHYSPERSRow rowPHYSPERSRow = ((PHYSPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NUM,
                        NAME,
                        PN,
                        SPFU};
                rowPHYSPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPHYSPERSRow);
                return rowPHYSPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PHYSPERSDataTable cln = ((PHYSPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PHYSPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
                this.columnPN = base.Columns["PN"];
                this.columnSPFU = base.Columns["SPFU"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnPN = new global::System.Data.DataColumn("PN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN);
                this.columnSPFU = new global::System.Data.DataColumn("SPFU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPFU);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSRow NewPHYSPERSRow() {
                return ((PHYSPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PHYSPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PHYSPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PHYSPERSRowChanged != null)) {
                    this.PHYSPERSRowChanged(this, new PHYSPERSRowChangeEvent(((PHYSPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PHYSPERSRowChanging != null)) {
                    this.PHYSPERSRowChanging(this, new PHYSPERSRowChangeEvent(((PHYSPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PHYSPERSRowDeleted != null)) {
                    this.PHYSPERSRowDeleted(this, new PHYSPERSRowChangeEvent(((PHYSPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PHYSPERSRowDeleting != null)) {
                    this.PHYSPERSRowDeleting(this, new PHYSPERSRowChangeEvent(((PHYSPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePHYSPERSRow(PHYSPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PFUDS ds = new PFUDS();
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
                attribute2.FixedValue = "PHYSPERSDataTable";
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
        public partial class FFPEN5_MAINRow : global::System.Data.DataRow {

            private FFPEN5_MAINDataTable tableFFPEN5_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN5_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFFPEN5_MAIN = ((FFPEN5_MAINDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFFPEN5_MAIN.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.CARDCODEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN5_MAIN.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.CODEColumn] = value;
                }
            }

            public string FIRM_EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_MAIN.FIRM_EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_EDRPOU\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.FIRM_EDRPOUColumn] = value;
                }
            }

            public string FIRM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_MAIN.FIRM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NAME\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.FIRM_NAMEColumn] = value;
                }
            }

            public string FIRM_RUK {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_MAIN.FIRM_RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUK\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.FIRM_RUKColumn] = value;
                }
            }

            public int PN {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN5_MAIN.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.PNColumn] = value;
                }
            }

            public global::System.DateTime REP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFFPEN5_MAIN.REP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_DATE\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.REP_DATEColumn] = value;
                }
            }

            public global::System.DateTime REP_PERDAT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFFPEN5_MAIN.REP_PERDATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERDAT\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.REP_PERDATColumn] = value;
                }
            }

            public int REP_PERTYP {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN5_MAIN.REP_PERTYPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERTYP\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.REP_PERTYPColumn] = value;
                }
            }

            public int REPPAGES {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN5_MAIN.REPPAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REPPAGES\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.REPPAGESColumn] = value;
                }
            }

            public int TABLINES {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN5_MAIN.TABLINESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TABLINES\' в таблице \'FFPEN5_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_MAIN.TABLINESColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFFPEN5_MAIN.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFFPEN5_MAIN.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFFPEN5_MAIN.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFFPEN5_MAIN.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_EDRPOUNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.FIRM_EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_EDRPOUNull() {
                this[this.tableFFPEN5_MAIN.FIRM_EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NAMENull() {
                return this.IsNull(this.tableFFPEN5_MAIN.FIRM_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NAMENull() {
                this[this.tableFFPEN5_MAIN.FIRM_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.FIRM_RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKNull() {
                this[this.tableFFPEN5_MAIN.FIRM_RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tableFFPEN5_MAIN.PNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_DATENull() {
                return this.IsNull(this.tableFFPEN5_MAIN.REP_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_DATENull() {
                this[this.tableFFPEN5_MAIN.REP_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERDATNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.REP_PERDATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERDATNull() {
                this[this.tableFFPEN5_MAIN.REP_PERDATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERTYPNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.REP_PERTYPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERTYPNull() {
                this[this.tableFFPEN5_MAIN.REP_PERTYPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREPPAGESNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.REPPAGESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREPPAGESNull() {
                this[this.tableFFPEN5_MAIN.REPPAGESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTABLINESNull() {
                return this.IsNull(this.tableFFPEN5_MAIN.TABLINESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTABLINESNull() {
                this[this.tableFFPEN5_MAIN.TABLINESColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FFPEN5_TAB1Row : global::System.Data.DataRow {

            private FFPEN5_TAB1DataTable tableFFPEN5_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN5_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFFPEN5_TAB1 = ((FFPEN5_TAB1DataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFFPEN5_TAB1.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.CARDCODEColumn] = value;
                }
            }

            public string KPU_FAM {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_TAB1.KPU_FAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_FAM\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.KPU_FAMColumn] = value;
                }
            }

            public string KPU_IMJ {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_TAB1.KPU_IMJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_IMJ\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.KPU_IMJColumn] = value;
                }
            }

            public string KPU_INN {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_TAB1.KPU_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_INN\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.KPU_INNColumn] = value;
                }
            }

            public string KPU_OTC {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_TAB1.KPU_OTCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_OTC\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.KPU_OTCColumn] = value;
                }
            }

            public string STAT {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN5_TAB1.STATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STAT\' в таблице \'FFPEN5_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN5_TAB1.STATColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFFPEN5_TAB1.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFFPEN5_TAB1.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_FAMNull() {
                return this.IsNull(this.tableFFPEN5_TAB1.KPU_FAMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_FAMNull() {
                this[this.tableFFPEN5_TAB1.KPU_FAMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_IMJNull() {
                return this.IsNull(this.tableFFPEN5_TAB1.KPU_IMJColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_IMJNull() {
                this[this.tableFFPEN5_TAB1.KPU_IMJColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_INNNull() {
                return this.IsNull(this.tableFFPEN5_TAB1.KPU_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_INNNull() {
                this[this.tableFFPEN5_TAB1.KPU_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_OTCNull() {
                return this.IsNull(this.tableFFPEN5_TAB1.KPU_OTCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_OTCNull() {
                this[this.tableFFPEN5_TAB1.KPU_OTCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATNull() {
                return this.IsNull(this.tableFFPEN5_TAB1.STATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATNull() {
                this[this.tableFFPEN5_TAB1.STATColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FFPEN6_MAINRow : global::System.Data.DataRow {

            private FFPEN6_MAINDataTable tableFFPEN6_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN6_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFFPEN6_MAIN = ((FFPEN6_MAINDataTable)(this.Table));
            }

            public global::System.DateTime REP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFFPEN6_MAIN.REP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_DATE\' в таблице \'FFPEN6_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_MAIN.REP_DATEColumn] = value;
                }
            }

            public int REPPAGES {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN6_MAIN.REPPAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REPPAGES\' в таблице \'FFPEN6_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_MAIN.REPPAGESColumn] = value;
                }
            }

            public int TABLINES {
                get {
                    try {
                        return ((int)(this[this.tableFFPEN6_MAIN.TABLINESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TABLINES\' в таблице \'FFPEN6_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_MAIN.TABLINESColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_DATENull() {
                return this.IsNull(this.tableFFPEN6_MAIN.REP_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_DATENull() {
                this[this.tableFFPEN6_MAIN.REP_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREPPAGESNull() {
                return this.IsNull(this.tableFFPEN6_MAIN.REPPAGESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREPPAGESNull() {
                this[this.tableFFPEN6_MAIN.REPPAGESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTABLINESNull() {
                return this.IsNull(this.tableFFPEN6_MAIN.TABLINESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTABLINESNull() {
                this[this.tableFFPEN6_MAIN.TABLINESColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FFPEN6_TAB1Row : global::System.Data.DataRow {

            private FFPEN6_TAB1DataTable tableFFPEN6_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FFPEN6_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFFPEN6_TAB1 = ((FFPEN6_TAB1DataTable)(this.Table));
            }

            public string KPU_FAM {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.KPU_FAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_FAM\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.KPU_FAMColumn] = value;
                }
            }

            public string KPU_IMJ {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.KPU_IMJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_IMJ\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.KPU_IMJColumn] = value;
                }
            }

            public string KPU_INN {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.KPU_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_INN\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.KPU_INNColumn] = value;
                }
            }

            public string TAB1_A10 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A10\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A10Column] = value;
                }
            }

            public string TAB1_A11 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A11\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A11Column] = value;
                }
            }

            public string TAB1_A6 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A6\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A6Column] = value;
                }
            }

            public string TAB1_A7 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A7\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A7Column] = value;
                }
            }

            public string TAB1_A8 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A8\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A8Column] = value;
                }
            }

            public string TAB1_A9 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A9\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A9Column] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFFPEN6_TAB1.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.CODEColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFFPEN6_TAB1.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.CARDCODEColumn] = value;
                }
            }

            public string RECNO {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.RECNOColumn] = value;
                }
            }

            public string TAB1_A1 {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.TAB1_A1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A1\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.TAB1_A1Column] = value;
                }
            }

            public string KPU_OTC {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.KPU_OTCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_OTC\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.KPU_OTCColumn] = value;
                }
            }

            public string REPYEAR {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.REPYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REPYEAR\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.REPYEARColumn] = value;
                }
            }

            public string PN {
                get {
                    try {
                        return ((string)(this[this.tableFFPEN6_TAB1.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'FFPEN6_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFFPEN6_TAB1.PNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_FAMNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.KPU_FAMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_FAMNull() {
                this[this.tableFFPEN6_TAB1.KPU_FAMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_IMJNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.KPU_IMJColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_IMJNull() {
                this[this.tableFFPEN6_TAB1.KPU_IMJColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_INNNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.KPU_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_INNNull() {
                this[this.tableFFPEN6_TAB1.KPU_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A10Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A10Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A11Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A11Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A6Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A6Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A7Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A7Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A8Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A8Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A9Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A9Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFFPEN6_TAB1.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFFPEN6_TAB1.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFFPEN6_TAB1.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFFPEN6_TAB1.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFFPEN6_TAB1.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFFPEN6_TAB1.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A1Null() {
                return this.IsNull(this.tableFFPEN6_TAB1.TAB1_A1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A1Null() {
                this[this.tableFFPEN6_TAB1.TAB1_A1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_OTCNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.KPU_OTCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_OTCNull() {
                this[this.tableFFPEN6_TAB1.KPU_OTCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREPYEARNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.REPYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREPYEARNull() {
                this[this.tableFFPEN6_TAB1.REPYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tableFFPEN6_TAB1.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tableFFPEN6_TAB1.PNColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FINDANI2Row : global::System.Data.DataRow {

            private FINDANI2DataTable tableFINDANI2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FINDANI2Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFINDANI2 = ((FINDANI2DataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFINDANI2.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.CODEColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFINDANI2.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.CARDCODEColumn] = value;
                }
            }

            public string RECNO {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.RECNOColumn] = value;
                }
            }

            public string REP_NYEAR {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.REP_NYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_NYEAR\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.REP_NYEARColumn] = value;
                }
            }

            public string KPU_INN {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.KPU_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_INN\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.KPU_INNColumn] = value;
                }
            }

            public string KPU_FAM {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.KPU_FAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_FAM\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.KPU_FAMColumn] = value;
                }
            }

            public string KPU_IMJ {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.KPU_IMJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_IMJ\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.KPU_IMJColumn] = value;
                }
            }

            public string KPU_OTC {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.KPU_OTCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_OTC\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.KPU_OTCColumn] = value;
                }
            }

            public string N12 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.N12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N12\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.N12Column] = value;
                }
            }

            public string N13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.N13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.N13Column] = value;
                }
            }

            public string PN {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.PNColumn] = value;
                }
            }

            public string A13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.A13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.A13Column] = value;
                }
            }

            public string B13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.B13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'B13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.B13Column] = value;
                }
            }

            public string C13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.C13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'C13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.C13Column] = value;
                }
            }

            public string D13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.D13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'D13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.D13Column] = value;
                }
            }

            public string E13 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.E13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'E13\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.E13Column] = value;
                }
            }

            public string STATUS {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.STATUSColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFINDANI2.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.MODDATEColumn] = value;
                }
            }

            public string FORMTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI2.FORMTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMTYPENAME\' в таблице \'FINDANI2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI2.FORMTYPENAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFINDANI2.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFINDANI2.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFINDANI2.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFINDANI2.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFINDANI2.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFINDANI2.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_NYEARNull() {
                return this.IsNull(this.tableFINDANI2.REP_NYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_NYEARNull() {
                this[this.tableFINDANI2.REP_NYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_INNNull() {
                return this.IsNull(this.tableFINDANI2.KPU_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_INNNull() {
                this[this.tableFINDANI2.KPU_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_FAMNull() {
                return this.IsNull(this.tableFINDANI2.KPU_FAMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_FAMNull() {
                this[this.tableFINDANI2.KPU_FAMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_IMJNull() {
                return this.IsNull(this.tableFINDANI2.KPU_IMJColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_IMJNull() {
                this[this.tableFINDANI2.KPU_IMJColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_OTCNull() {
                return this.IsNull(this.tableFINDANI2.KPU_OTCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_OTCNull() {
                this[this.tableFINDANI2.KPU_OTCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN12Null() {
                return this.IsNull(this.tableFINDANI2.N12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN12Null() {
                this[this.tableFINDANI2.N12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN13Null() {
                return this.IsNull(this.tableFINDANI2.N13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN13Null() {
                this[this.tableFINDANI2.N13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tableFINDANI2.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tableFINDANI2.PNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA13Null() {
                return this.IsNull(this.tableFINDANI2.A13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA13Null() {
                this[this.tableFINDANI2.A13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsB13Null() {
                return this.IsNull(this.tableFINDANI2.B13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetB13Null() {
                this[this.tableFINDANI2.B13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsC13Null() {
                return this.IsNull(this.tableFINDANI2.C13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetC13Null() {
                this[this.tableFINDANI2.C13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsD13Null() {
                return this.IsNull(this.tableFINDANI2.D13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetD13Null() {
                this[this.tableFINDANI2.D13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsE13Null() {
                return this.IsNull(this.tableFINDANI2.E13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetE13Null() {
                this[this.tableFINDANI2.E13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableFINDANI2.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableFINDANI2.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableFINDANI2.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableFINDANI2.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMTYPENAMENull() {
                return this.IsNull(this.tableFINDANI2.FORMTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMTYPENAMENull() {
                this[this.tableFINDANI2.FORMTYPENAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FINDANIRow : global::System.Data.DataRow {

            private FINDANIDataTable tableFINDANI;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FINDANIRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFINDANI = ((FINDANIDataTable)(this.Table));
            }

            public double A13 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.A13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.A13Column] = value;
                }
            }

            public string A14 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.A14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A14\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.A14Column] = value;
                }
            }

            public string A15 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.A15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A15\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.A15Column] = value;
                }
            }

            public string A16 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.A16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A16\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.A16Column] = value;
                }
            }

            public string A17 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.A17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A17\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.A17Column] = value;
                }
            }

            public double B13 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.B13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'B13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.B13Column] = value;
                }
            }

            public double C13 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.C13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'C13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.C13Column] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFINDANI.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.CARDCODEColumn] = value;
                }
            }

            public double D13 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.D13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'D13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.D13Column] = value;
                }
            }

            public global::System.DateTime DATEADD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFINDANI.DATEADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEADD\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.DATEADDColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFINDANI.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.DATEENDColumn] = value;
                }
            }

            public int E13 {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.E13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'E13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.E13Column] = value;
                }
            }

            public string FIRM_BUH {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.FIRM_BUHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_BUH\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.FIRM_BUHColumn] = value;
                }
            }

            public string FIRM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.FIRM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NAME\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.FIRM_NAMEColumn] = value;
                }
            }

            public string FIRM_NM {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.FIRM_NMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NM\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.FIRM_NMColumn] = value;
                }
            }

            public int FIRM_PLTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.FIRM_PLTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PLTYPE\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.FIRM_PLTYPEColumn] = value;
                }
            }

            public string FIRM_RUK {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.FIRM_RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUK\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.FIRM_RUKColumn] = value;
                }
            }

            public string KPU_FAM {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KPU_FAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_FAM\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KPU_FAMColumn] = value;
                }
            }

            public string KPU_IMJ {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KPU_IMJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_IMJ\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KPU_IMJColumn] = value;
                }
            }

            public string KPU_INN {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KPU_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_INN\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KPU_INNColumn] = value;
                }
            }

            public string N11 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N11\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N11Column] = value;
                }
            }

            public double N13 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.N13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N13\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N13Column] = value;
                }
            }

            public double N14 {
                get {
                    try {
                        return ((double)(this[this.tableFINDANI.N14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N14\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N14Column] = value;
                }
            }

            public string N15 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N15\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N15Column] = value;
                }
            }

            public string N16 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N16\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N16Column] = value;
                }
            }

            public string N18 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N18\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N18Column] = value;
                }
            }

            public string N19 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N19\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N19Column] = value;
                }
            }

            public string N21 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N21Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N21\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N21Column] = value;
                }
            }

            public string N22 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N22\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N22Column] = value;
                }
            }

            public string N5 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N5\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N5Column] = value;
                }
            }

            public string N6 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N6\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N6Column] = value;
                }
            }

            public string N7 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N7\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N7Column] = value;
                }
            }

            public string N8 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N8\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N8Column] = value;
                }
            }

            public string N9 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N9\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N9Column] = value;
                }
            }

            public int WOFEE {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.WOFEEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOFEE\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.WOFEEColumn] = value;
                }
            }

            public string KOD1 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KOD1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KOD1\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KOD1Column] = value;
                }
            }

            public string KOD2 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KOD2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KOD2\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KOD2Column] = value;
                }
            }

            public string KPU_OTC {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.KPU_OTCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_OTC\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.KPU_OTCColumn] = value;
                }
            }

            public int N10 {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.N10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N10\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N10Column] = value;
                }
            }

            public string N12 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N12\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N12Column] = value;
                }
            }

            public string N17 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N17\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N17Column] = value;
                }
            }

            public string N20 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.N20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N20\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.N20Column] = value;
                }
            }

            public int RECNO {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.RECNOColumn] = value;
                }
            }

            public global::System.DateTime REP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFINDANI.REP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_DATE\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.REP_DATEColumn] = value;
                }
            }

            public int REP_NYEAR {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.REP_NYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_NYEAR\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.REP_NYEARColumn] = value;
                }
            }

            public global::System.DateTime REP_PERDAT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFINDANI.REP_PERDATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERDAT\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.REP_PERDATColumn] = value;
                }
            }

            public int REP_PERTYP {
                get {
                    try {
                        return ((int)(this[this.tableFINDANI.REP_PERTYPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERTYP\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.REP_PERTYPColumn] = value;
                }
            }

            public string VD {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.VDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VD\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.VDColumn] = value;
                }
            }

            public string D14 {
                get {
                    try {
                        return ((string)(this[this.tableFINDANI.D14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'D14\' в таблице \'FINDANI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFINDANI.D14Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA13Null() {
                return this.IsNull(this.tableFINDANI.A13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA13Null() {
                this[this.tableFINDANI.A13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA14Null() {
                return this.IsNull(this.tableFINDANI.A14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA14Null() {
                this[this.tableFINDANI.A14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA15Null() {
                return this.IsNull(this.tableFINDANI.A15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA15Null() {
                this[this.tableFINDANI.A15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA16Null() {
                return this.IsNull(this.tableFINDANI.A16Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA16Null() {
                this[this.tableFINDANI.A16Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA17Null() {
                return this.IsNull(this.tableFINDANI.A17Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA17Null() {
                this[this.tableFINDANI.A17Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsB13Null() {
                return this.IsNull(this.tableFINDANI.B13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetB13Null() {
                this[this.tableFINDANI.B13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsC13Null() {
                return this.IsNull(this.tableFINDANI.C13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetC13Null() {
                this[this.tableFINDANI.C13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFINDANI.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFINDANI.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsD13Null() {
                return this.IsNull(this.tableFINDANI.D13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetD13Null() {
                this[this.tableFINDANI.D13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEADDNull() {
                return this.IsNull(this.tableFINDANI.DATEADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEADDNull() {
                this[this.tableFINDANI.DATEADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableFINDANI.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableFINDANI.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsE13Null() {
                return this.IsNull(this.tableFINDANI.E13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetE13Null() {
                this[this.tableFINDANI.E13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_BUHNull() {
                return this.IsNull(this.tableFINDANI.FIRM_BUHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_BUHNull() {
                this[this.tableFINDANI.FIRM_BUHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NAMENull() {
                return this.IsNull(this.tableFINDANI.FIRM_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NAMENull() {
                this[this.tableFINDANI.FIRM_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NMNull() {
                return this.IsNull(this.tableFINDANI.FIRM_NMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NMNull() {
                this[this.tableFINDANI.FIRM_NMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PLTYPENull() {
                return this.IsNull(this.tableFINDANI.FIRM_PLTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PLTYPENull() {
                this[this.tableFINDANI.FIRM_PLTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKNull() {
                return this.IsNull(this.tableFINDANI.FIRM_RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKNull() {
                this[this.tableFINDANI.FIRM_RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_FAMNull() {
                return this.IsNull(this.tableFINDANI.KPU_FAMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_FAMNull() {
                this[this.tableFINDANI.KPU_FAMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_IMJNull() {
                return this.IsNull(this.tableFINDANI.KPU_IMJColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_IMJNull() {
                this[this.tableFINDANI.KPU_IMJColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_INNNull() {
                return this.IsNull(this.tableFINDANI.KPU_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_INNNull() {
                this[this.tableFINDANI.KPU_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN11Null() {
                return this.IsNull(this.tableFINDANI.N11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN11Null() {
                this[this.tableFINDANI.N11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN13Null() {
                return this.IsNull(this.tableFINDANI.N13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN13Null() {
                this[this.tableFINDANI.N13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN14Null() {
                return this.IsNull(this.tableFINDANI.N14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN14Null() {
                this[this.tableFINDANI.N14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN15Null() {
                return this.IsNull(this.tableFINDANI.N15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN15Null() {
                this[this.tableFINDANI.N15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN16Null() {
                return this.IsNull(this.tableFINDANI.N16Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN16Null() {
                this[this.tableFINDANI.N16Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN18Null() {
                return this.IsNull(this.tableFINDANI.N18Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN18Null() {
                this[this.tableFINDANI.N18Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN19Null() {
                return this.IsNull(this.tableFINDANI.N19Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN19Null() {
                this[this.tableFINDANI.N19Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN21Null() {
                return this.IsNull(this.tableFINDANI.N21Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN21Null() {
                this[this.tableFINDANI.N21Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN22Null() {
                return this.IsNull(this.tableFINDANI.N22Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN22Null() {
                this[this.tableFINDANI.N22Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN5Null() {
                return this.IsNull(this.tableFINDANI.N5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN5Null() {
                this[this.tableFINDANI.N5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN6Null() {
                return this.IsNull(this.tableFINDANI.N6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN6Null() {
                this[this.tableFINDANI.N6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN7Null() {
                return this.IsNull(this.tableFINDANI.N7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN7Null() {
                this[this.tableFINDANI.N7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN8Null() {
                return this.IsNull(this.tableFINDANI.N8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN8Null() {
                this[this.tableFINDANI.N8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN9Null() {
                return this.IsNull(this.tableFINDANI.N9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN9Null() {
                this[this.tableFINDANI.N9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWOFEENull() {
                return this.IsNull(this.tableFINDANI.WOFEEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWOFEENull() {
                this[this.tableFINDANI.WOFEEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKOD1Null() {
                return this.IsNull(this.tableFINDANI.KOD1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKOD1Null() {
                this[this.tableFINDANI.KOD1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKOD2Null() {
                return this.IsNull(this.tableFINDANI.KOD2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKOD2Null() {
                this[this.tableFINDANI.KOD2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_OTCNull() {
                return this.IsNull(this.tableFINDANI.KPU_OTCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_OTCNull() {
                this[this.tableFINDANI.KPU_OTCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN10Null() {
                return this.IsNull(this.tableFINDANI.N10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN10Null() {
                this[this.tableFINDANI.N10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN12Null() {
                return this.IsNull(this.tableFINDANI.N12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN12Null() {
                this[this.tableFINDANI.N12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN17Null() {
                return this.IsNull(this.tableFINDANI.N17Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN17Null() {
                this[this.tableFINDANI.N17Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN20Null() {
                return this.IsNull(this.tableFINDANI.N20Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN20Null() {
                this[this.tableFINDANI.N20Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFINDANI.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFINDANI.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_DATENull() {
                return this.IsNull(this.tableFINDANI.REP_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_DATENull() {
                this[this.tableFINDANI.REP_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_NYEARNull() {
                return this.IsNull(this.tableFINDANI.REP_NYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_NYEARNull() {
                this[this.tableFINDANI.REP_NYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERDATNull() {
                return this.IsNull(this.tableFINDANI.REP_PERDATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERDATNull() {
                this[this.tableFINDANI.REP_PERDATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERTYPNull() {
                return this.IsNull(this.tableFINDANI.REP_PERTYPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERTYPNull() {
                this[this.tableFINDANI.REP_PERTYPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVDNull() {
                return this.IsNull(this.tableFINDANI.VDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVDNull() {
                this[this.tableFINDANI.VDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsD14Null() {
                return this.IsNull(this.tableFINDANI.D14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetD14Null() {
                this[this.tableFINDANI.D14Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FSPP_MAINRow : global::System.Data.DataRow {

            private FSPP_MAINDataTable tableFSPP_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFSPP_MAIN = ((FSPP_MAINDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFSPP_MAIN.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.CARDCODEColumn] = value;
                }
            }

            public string FIRM_EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_MAIN.FIRM_EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_EDRPOU\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.FIRM_EDRPOUColumn] = value;
                }
            }

            public string FIRM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_MAIN.FIRM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NAME\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.FIRM_NAMEColumn] = value;
                }
            }

            public string FIRM_RUK {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_MAIN.FIRM_RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUK\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.FIRM_RUKColumn] = value;
                }
            }

            public int PN {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_MAIN.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.PNColumn] = value;
                }
            }

            public global::System.DateTime REP_PERDAT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSPP_MAIN.REP_PERDATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERDAT\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.REP_PERDATColumn] = value;
                }
            }

            public int REP_PERTYP {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_MAIN.REP_PERTYPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERTYP\' в таблице \'FSPP_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_MAIN.REP_PERTYPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFSPP_MAIN.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFSPP_MAIN.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_EDRPOUNull() {
                return this.IsNull(this.tableFSPP_MAIN.FIRM_EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_EDRPOUNull() {
                this[this.tableFSPP_MAIN.FIRM_EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NAMENull() {
                return this.IsNull(this.tableFSPP_MAIN.FIRM_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NAMENull() {
                this[this.tableFSPP_MAIN.FIRM_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKNull() {
                return this.IsNull(this.tableFSPP_MAIN.FIRM_RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKNull() {
                this[this.tableFSPP_MAIN.FIRM_RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tableFSPP_MAIN.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tableFSPP_MAIN.PNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERDATNull() {
                return this.IsNull(this.tableFSPP_MAIN.REP_PERDATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERDATNull() {
                this[this.tableFSPP_MAIN.REP_PERDATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERTYPNull() {
                return this.IsNull(this.tableFSPP_MAIN.REP_PERTYPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERTYPNull() {
                this[this.tableFSPP_MAIN.REP_PERTYPColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FSPP_SRCRow : global::System.Data.DataRow {

            private FSPP_SRCDataTable tableFSPP_SRC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_SRCRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFSPP_SRC = ((FSPP_SRCDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFSPP_SRC.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.CODEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableFSPP_SRC.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.IDORGColumn] = value;
                }
            }

            public int REPYEAR {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_SRC.REPYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REPYEAR\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.REPYEARColumn] = value;
                }
            }

            public int PN {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_SRC.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.PNColumn] = value;
                }
            }

            public string TAB1_A2 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_SRC.TAB1_A2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A2\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A2Column] = value;
                }
            }

            public string TAB1_A3 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_SRC.TAB1_A3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A3\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A3Column] = value;
                }
            }

            public string TAB1_A4 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_SRC.TAB1_A4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A4\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A4Column] = value;
                }
            }

            public string TAB1_A5 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_SRC.TAB1_A5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A5\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A5Column] = value;
                }
            }

            public global::System.DateTime TAB1_A6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSPP_SRC.TAB1_A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A6\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A6Column] = value;
                }
            }

            public global::System.DateTime TAB1_A7 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSPP_SRC.TAB1_A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A7\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A7Column] = value;
                }
            }

            public string TAB1_A8 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_SRC.TAB1_A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A8\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_A8Column] = value;
                }
            }

            public int TAB1_SPRTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_SRC.TAB1_SPRTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_SPRTYPE\' в таблице \'FSPP_SRC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_SRC.TAB1_SPRTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFSPP_SRC.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFSPP_SRC.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableFSPP_SRC.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableFSPP_SRC.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREPYEARNull() {
                return this.IsNull(this.tableFSPP_SRC.REPYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREPYEARNull() {
                this[this.tableFSPP_SRC.REPYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tableFSPP_SRC.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tableFSPP_SRC.PNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A2Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A2Null() {
                this[this.tableFSPP_SRC.TAB1_A2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A3Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A3Null() {
                this[this.tableFSPP_SRC.TAB1_A3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A4Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A4Null() {
                this[this.tableFSPP_SRC.TAB1_A4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A5Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A5Null() {
                this[this.tableFSPP_SRC.TAB1_A5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A6Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A6Null() {
                this[this.tableFSPP_SRC.TAB1_A6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A7Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A7Null() {
                this[this.tableFSPP_SRC.TAB1_A7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A8Null() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_A8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A8Null() {
                this[this.tableFSPP_SRC.TAB1_A8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_SPRTYPENull() {
                return this.IsNull(this.tableFSPP_SRC.TAB1_SPRTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_SPRTYPENull() {
                this[this.tableFSPP_SRC.TAB1_SPRTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FSPP_TAB1Row : global::System.Data.DataRow {

            private FSPP_TAB1DataTable tableFSPP_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSPP_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFSPP_TAB1 = ((FSPP_TAB1DataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFSPP_TAB1.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.CARDCODEColumn] = value;
                }
            }

            public string Tab1_A2 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_TAB1.Tab1_A2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A2\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A2Column] = value;
                }
            }

            public string Tab1_A3 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_TAB1.Tab1_A3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A3\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A3Column] = value;
                }
            }

            public string Tab1_A4 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_TAB1.Tab1_A4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A4\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A4Column] = value;
                }
            }

            public string Tab1_A5 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_TAB1.Tab1_A5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A5\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A5Column] = value;
                }
            }

            public global::System.DateTime Tab1_A6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSPP_TAB1.Tab1_A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A6\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A6Column] = value;
                }
            }

            public global::System.DateTime Tab1_A7 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSPP_TAB1.Tab1_A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A7\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A7Column] = value;
                }
            }

            public string Tab1_A8 {
                get {
                    try {
                        return ((string)(this[this.tableFSPP_TAB1.Tab1_A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Tab1_A8\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.Tab1_A8Column] = value;
                }
            }

            public int TAB1_SPRTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFSPP_TAB1.TAB1_SPRTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_SPRTYPE\' в таблице \'FSPP_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSPP_TAB1.TAB1_SPRTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFSPP_TAB1.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFSPP_TAB1.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A2Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A2Null() {
                this[this.tableFSPP_TAB1.Tab1_A2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A3Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A3Null() {
                this[this.tableFSPP_TAB1.Tab1_A3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A4Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A4Null() {
                this[this.tableFSPP_TAB1.Tab1_A4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A5Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A5Null() {
                this[this.tableFSPP_TAB1.Tab1_A5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A6Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A6Null() {
                this[this.tableFSPP_TAB1.Tab1_A6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A7Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A7Null() {
                this[this.tableFSPP_TAB1.Tab1_A7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTab1_A8Null() {
                return this.IsNull(this.tableFSPP_TAB1.Tab1_A8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTab1_A8Null() {
                this[this.tableFSPP_TAB1.Tab1_A8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_SPRTYPENull() {
                return this.IsNull(this.tableFSPP_TAB1.TAB1_SPRTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_SPRTYPENull() {
                this[this.tableFSPP_TAB1.TAB1_SPRTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FYR_ROZ_MAINRow : global::System.Data.DataRow {

            private FYR_ROZ_MAINDataTable tableFYR_ROZ_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FYR_ROZ_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFYR_ROZ_MAIN = ((FYR_ROZ_MAINDataTable)(this.Table));
            }

            public string FIRM_BUH {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_BUHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_BUH\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_BUHColumn] = value;
                }
            }

            public string FIRM_BUHINN {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_BUHINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_BUHINN\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_BUHINNColumn] = value;
                }
            }

            public string FIRM_EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_EDRPOU\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_EDRPOUColumn] = value;
                }
            }

            public string FIRM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NAME\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_NAMEColumn] = value;
                }
            }

            public string FIRM_PFUDEPT {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_PFUDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PFUDEPT\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_PFUDEPTColumn] = value;
                }
            }

            public string FIRM_PFUNAME {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_PFUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PFUNAME\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_PFUNAMEColumn] = value;
                }
            }

            public string FIRM_PFUNUM {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_PFUNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PFUNUM\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_PFUNUMColumn] = value;
                }
            }

            public int FIRM_PFUOTV {
                get {
                    try {
                        return ((int)(this[this.tableFYR_ROZ_MAIN.FIRM_PFUOTVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PFUOTV\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_PFUOTVColumn] = value;
                }
            }

            public double FIRM_PLTYPE {
                get {
                    try {
                        return ((double)(this[this.tableFYR_ROZ_MAIN.FIRM_PLTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_PLTYPE\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_PLTYPEColumn] = value;
                }
            }

            public string FIRM_RUK {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUK\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_RUKColumn] = value;
                }
            }

            public string FIRM_RUKINN {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FIRM_RUKINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUKINN\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FIRM_RUKINNColumn] = value;
                }
            }

            public string FORMDATE {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.FORMDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMDATE\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.FORMDATEColumn] = value;
                }
            }

            public int IDFORM {
                get {
                    try {
                        return ((int)(this[this.tableFYR_ROZ_MAIN.IDFORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDFORM\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.IDFORMColumn] = value;
                }
            }

            public string KPU_FAM {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.KPU_FAMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_FAM\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.KPU_FAMColumn] = value;
                }
            }

            public string KPU_INN {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.KPU_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KPU_INN\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.KPU_INNColumn] = value;
                }
            }

            public string N2 {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.N2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N2\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.N2Column] = value;
                }
            }

            public string N3 {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.N3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N3\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.N3Column] = value;
                }
            }

            public string N4 {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.N4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N4\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.N4Column] = value;
                }
            }

            public string N5 {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.N5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N5\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.N5Column] = value;
                }
            }

            public string N6 {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.N6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N6\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.N6Column] = value;
                }
            }

            public string NAME_DOC {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.NAME_DOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME_DOC\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.NAME_DOCColumn] = value;
                }
            }

            public string NUM_REG {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.NUM_REGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_REG\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.NUM_REGColumn] = value;
                }
            }

            public global::System.DateTime REP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFYR_ROZ_MAIN.REP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_DATE\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.REP_DATEColumn] = value;
                }
            }

            public global::System.DateTime REP_PERDAT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFYR_ROZ_MAIN.REP_PERDATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERDAT\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.REP_PERDATColumn] = value;
                }
            }

            public int REP_PERTYP {
                get {
                    try {
                        return ((int)(this[this.tableFYR_ROZ_MAIN.REP_PERTYPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_PERTYP\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.REP_PERTYPColumn] = value;
                }
            }

            public string VD {
                get {
                    try {
                        return ((string)(this[this.tableFYR_ROZ_MAIN.VDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VD\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.VDColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFYR_ROZ_MAIN.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FYR_ROZ_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFYR_ROZ_MAIN.CARDCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_BUHNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_BUHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_BUHNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_BUHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_BUHINNNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_BUHINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_BUHINNNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_BUHINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_EDRPOUNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_EDRPOUNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NAMENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NAMENull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PFUDEPTNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_PFUDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PFUDEPTNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_PFUDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PFUNAMENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_PFUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PFUNAMENull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_PFUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PFUNUMNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_PFUNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PFUNUMNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_PFUNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PFUOTVNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_PFUOTVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PFUOTVNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_PFUOTVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_PLTYPENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_PLTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_PLTYPENull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_PLTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKINNNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FIRM_RUKINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKINNNull() {
                this[this.tableFYR_ROZ_MAIN.FIRM_RUKINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMDATENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.FORMDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMDATENull() {
                this[this.tableFYR_ROZ_MAIN.FORMDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDFORMNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.IDFORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDFORMNull() {
                this[this.tableFYR_ROZ_MAIN.IDFORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_FAMNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.KPU_FAMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_FAMNull() {
                this[this.tableFYR_ROZ_MAIN.KPU_FAMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKPU_INNNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.KPU_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKPU_INNNull() {
                this[this.tableFYR_ROZ_MAIN.KPU_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN2Null() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.N2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN2Null() {
                this[this.tableFYR_ROZ_MAIN.N2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN3Null() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.N3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN3Null() {
                this[this.tableFYR_ROZ_MAIN.N3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN4Null() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.N4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN4Null() {
                this[this.tableFYR_ROZ_MAIN.N4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN5Null() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.N5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN5Null() {
                this[this.tableFYR_ROZ_MAIN.N5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN6Null() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.N6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN6Null() {
                this[this.tableFYR_ROZ_MAIN.N6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAME_DOCNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.NAME_DOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAME_DOCNull() {
                this[this.tableFYR_ROZ_MAIN.NAME_DOCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_REGNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.NUM_REGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUM_REGNull() {
                this[this.tableFYR_ROZ_MAIN.NUM_REGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_DATENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.REP_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_DATENull() {
                this[this.tableFYR_ROZ_MAIN.REP_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERDATNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.REP_PERDATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERDATNull() {
                this[this.tableFYR_ROZ_MAIN.REP_PERDATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_PERTYPNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.REP_PERTYPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_PERTYPNull() {
                this[this.tableFYR_ROZ_MAIN.REP_PERTYPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVDNull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.VDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVDNull() {
                this[this.tableFYR_ROZ_MAIN.VDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFYR_ROZ_MAIN.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFYR_ROZ_MAIN.CARDCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PHYSPERSRow : global::System.Data.DataRow {

            private PHYSPERSDataTable tablePHYSPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePHYSPERS = ((PHYSPERSDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tablePHYSPERS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'PHYSPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERS.CODEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERS.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'PHYSPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERS.NUMColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'PHYSPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERS.NAMEColumn] = value;
                }
            }

            public string PN {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERS.PNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN\' в таблице \'PHYSPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERS.PNColumn] = value;
                }
            }

            public string SPFU {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERS.SPFUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPFU\' в таблице \'PHYSPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERS.SPFUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tablePHYSPERS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tablePHYSPERS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tablePHYSPERS.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tablePHYSPERS.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tablePHYSPERS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tablePHYSPERS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNNull() {
                return this.IsNull(this.tablePHYSPERS.PNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNNull() {
                this[this.tablePHYSPERS.PNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPFUNull() {
                return this.IsNull(this.tablePHYSPERS.SPFUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPFUNull() {
                this[this.tablePHYSPERS.SPFUColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FFPEN5_MAINRowChangeEvent : global::System.EventArgs {

            private FFPEN5_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_MAINRowChangeEvent(FFPEN5_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FFPEN5_MAINRow Row {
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
        public class FFPEN5_TAB1RowChangeEvent : global::System.EventArgs {

            private FFPEN5_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN5_TAB1RowChangeEvent(FFPEN5_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FFPEN5_TAB1Row Row {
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
        public class FFPEN6_MAINRowChangeEvent : global::System.EventArgs {

            private FFPEN6_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_MAINRowChangeEvent(FFPEN6_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FFPEN6_MAINRow Row {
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
        public class FFPEN6_TAB1RowChangeEvent : global::System.EventArgs {

            private FFPEN6_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FFPEN6_TAB1RowChangeEvent(FFPEN6_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FFPEN6_TAB1Row Row {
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
        public class FINDANI2RowChangeEvent : global::System.EventArgs {

            private FINDANI2Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANI2RowChangeEvent(FINDANI2Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FINDANI2Row Row {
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
        public class FINDANIRowChangeEvent : global::System.EventArgs {

            private FINDANIRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FINDANIRowChangeEvent(FINDANIRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FINDANIRow Row {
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
        public class FSPP_MAINRowChangeEvent : global::System.EventArgs {

            private FSPP_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_MAINRowChangeEvent(FSPP_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FSPP_MAINRow Row {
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
        public class FSPP_SRCRowChangeEvent : global::System.EventArgs {

            private FSPP_SRCRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_SRCRowChangeEvent(FSPP_SRCRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FSPP_SRCRow Row {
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
        public class FSPP_TAB1RowChangeEvent : global::System.EventArgs {

            private FSPP_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSPP_TAB1RowChangeEvent(FSPP_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FSPP_TAB1Row Row {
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
        public class FYR_ROZ_MAINRowChangeEvent : global::System.EventArgs {

            private FYR_ROZ_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FYR_ROZ_MAINRowChangeEvent(FYR_ROZ_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FYR_ROZ_MAINRow Row {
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
        public class PHYSPERSRowChangeEvent : global::System.EventArgs {

            private PHYSPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSRowChangeEvent(PHYSPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PHYSPERSRow Row {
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
