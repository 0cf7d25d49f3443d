namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MonthPers")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class MonthPers : global::System.Data.DataSet {

        private FP0405B01_MAINDataTable tableFP0405B01_MAIN;

        private FP0405B01_TAB1DataTable tableFP0405B01_TAB1;

        private FP0406B01_MAINDataTable tableFP0406B01_MAIN;

        private FP0406B01_TAB1DataTable tableFP0406B01_TAB1;

        private FP0407B01_MAINDataTable tableFP0407B01_MAIN;

        private FP0407B01_TAB1DataTable tableFP0407B01_TAB1;

        private FP0408B01_MAINDataTable tableFP0408B01_MAIN;

        private FP0408B01_TAB1DataTable tableFP0408B01_TAB1;

        private FP0409B01_MAINDataTable tableFP0409B01_MAIN;

        private FP0409B01_TAB1DataTable tableFP0409B01_TAB1;

        private FP0410B01_MAINDataTable tableFP0410B01_MAIN;

        private FP0410B01_TAB1DataTable tableFP0410B01_TAB1;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public MonthPers() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected MonthPers(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public FP0405B01_MAINDataTable FP0405B01_MAIN {
            get {
                return this.tableFP0405B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0405B01_TAB1DataTable FP0405B01_TAB1 {
            get {
                return this.tableFP0405B01_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0406B01_MAINDataTable FP0406B01_MAIN {
            get {
                return this.tableFP0406B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0406B01_TAB1DataTable FP0406B01_TAB1 {
            get {
                return this.tableFP0406B01_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0407B01_MAINDataTable FP0407B01_MAIN {
            get {
                return this.tableFP0407B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0407B01_TAB1DataTable FP0407B01_TAB1 {
            get {
                return this.tableFP0407B01_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0408B01_MAINDataTable FP0408B01_MAIN {
            get {
                return this.tableFP0408B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0408B01_TAB1DataTable FP0408B01_TAB1 {
            get {
                return this.tableFP0408B01_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0409B01_MAINDataTable FP0409B01_MAIN {
            get {
                return this.tableFP0409B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0409B01_TAB1DataTable FP0409B01_TAB1 {
            get {
                return this.tableFP0409B01_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0410B01_MAINDataTable FP0410B01_MAIN {
            get {
                return this.tableFP0410B01_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FP0410B01_TAB1DataTable FP0410B01_TAB1 {
            get {
                return this.tableFP0410B01_TAB1;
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
            MonthPers cln = ((MonthPers)(base.Clone()));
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
            if ((ds.Tables["FP0405B01_MAIN"] != null)) {
                base.Tables.Add(new FP0405B01_MAINDataTable(ds.Tables["FP0405B01_MAIN"]));
            }
            if ((ds.Tables["FP0405B01_TAB1"] != null)) {
                base.Tables.Add(new FP0405B01_TAB1DataTable(ds.Tables["FP0405B01_TAB1"]));
            }
            if ((ds.Tables["FP0406B01_MAIN"] != null)) {
                base.Tables.Add(new FP0406B01_MAINDataTable(ds.Tables["FP0406B01_MAIN"]));
            }
            if ((ds.Tables["FP0406B01_TAB1"] != null)) {
                base.Tables.Add(new FP0406B01_TAB1DataTable(ds.Tables["FP0406B01_TAB1"]));
            }
            if ((ds.Tables["FP0407B01_MAIN"] != null)) {
                base.Tables.Add(new FP0407B01_MAINDataTable(ds.Tables["FP0407B01_MAIN"]));
            }
            if ((ds.Tables["FP0407B01_TAB1"] != null)) {
                base.Tables.Add(new FP0407B01_TAB1DataTable(ds.Tables["FP0407B01_TAB1"]));
            }
            if ((ds.Tables["FP0408B01_MAIN"] != null)) {
                base.Tables.Add(new FP0408B01_MAINDataTable(ds.Tables["FP0408B01_MAIN"]));
            }
            if ((ds.Tables["FP0408B01_TAB1"] != null)) {
                base.Tables.Add(new FP0408B01_TAB1DataTable(ds.Tables["FP0408B01_TAB1"]));
            }
            if ((ds.Tables["FP0409B01_MAIN"] != null)) {
                base.Tables.Add(new FP0409B01_MAINDataTable(ds.Tables["FP0409B01_MAIN"]));
            }
            if ((ds.Tables["FP0409B01_TAB1"] != null)) {
                base.Tables.Add(new FP0409B01_TAB1DataTable(ds.Tables["FP0409B01_TAB1"]));
            }
            if ((ds.Tables["FP0410B01_MAIN"] != null)) {
                base.Tables.Add(new FP0410B01_MAINDataTable(ds.Tables["FP0410B01_MAIN"]));
            }
            if ((ds.Tables["FP0410B01_TAB1"] != null)) {
                base.Tables.Add(new FP0410B01_TAB1DataTable(ds.Tables["FP0410B01_TAB1"]));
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
            this.tableFP0405B01_MAIN = ((FP0405B01_MAINDataTable)(base.Tables["FP0405B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0405B01_MAIN != null)) {
                    this.tableFP0405B01_MAIN.InitVars();
                }
            }
            this.tableFP0405B01_TAB1 = ((FP0405B01_TAB1DataTable)(base.Tables["FP0405B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0405B01_TAB1 != null)) {
                    this.tableFP0405B01_TAB1.InitVars();
                }
            }
            this.tableFP0406B01_MAIN = ((FP0406B01_MAINDataTable)(base.Tables["FP0406B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0406B01_MAIN != null)) {
                    this.tableFP0406B01_MAIN.InitVars();
                }
            }
            this.tableFP0406B01_TAB1 = ((FP0406B01_TAB1DataTable)(base.Tables["FP0406B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0406B01_TAB1 != null)) {
                    this.tableFP0406B01_TAB1.InitVars();
                }
            }
            this.tableFP0407B01_MAIN = ((FP0407B01_MAINDataTable)(base.Tables["FP0407B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0407B01_MAIN != null)) {
                    this.tableFP0407B01_MAIN.InitVars();
                }
            }
            this.tableFP0407B01_TAB1 = ((FP0407B01_TAB1DataTable)(base.Tables["FP0407B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0407B01_TAB1 != null)) {
                    this.tableFP0407B01_TAB1.InitVars();
                }
            }
            this.tableFP0408B01_MAIN = ((FP0408B01_MAINDataTable)(base.Tables["FP0408B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0408B01_MAIN != null)) {
                    this.tableFP0408B01_MAIN.InitVars();
                }
            }
            this.tableFP0408B01_TAB1 = ((FP0408B01_TAB1DataTable)(base.Tables["FP0408B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0408B01_TAB1 != null)) {
                    this.tableFP0408B01_TAB1.InitVars();
                }
            }
            this.tableFP0409B01_MAIN = ((FP0409B01_MAINDataTable)(base.Tables["FP0409B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0409B01_MAIN != null)) {
                    this.tableFP0409B01_MAIN.InitVars();
                }
            }
            this.tableFP0409B01_TAB1 = ((FP0409B01_TAB1DataTable)(base.Tables["FP0409B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0409B01_TAB1 != null)) {
                    this.tableFP0409B01_TAB1.InitVars();
                }
            }
            this.tableFP0410B01_MAIN = ((FP0410B01_MAINDataTable)(base.Tables["FP0410B01_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFP0410B01_MAIN != null)) {
                    this.tableFP0410B01_MAIN.InitVars();
                }
            }
            this.tableFP0410B01_TAB1 = ((FP0410B01_TAB1DataTable)(base.Tables["FP0410B01_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFP0410B01_TAB1 != null)) {
                    this.tableFP0410B01_TAB1.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "MonthPers";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MonthPers.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableFP0405B01_MAIN = new FP0405B01_MAINDataTable();
            base.Tables.Add(this.tableFP0405B01_MAIN);
            this.tableFP0405B01_TAB1 = new FP0405B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0405B01_TAB1);
            this.tableFP0406B01_MAIN = new FP0406B01_MAINDataTable();
            base.Tables.Add(this.tableFP0406B01_MAIN);
            this.tableFP0406B01_TAB1 = new FP0406B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0406B01_TAB1);
            this.tableFP0407B01_MAIN = new FP0407B01_MAINDataTable();
            base.Tables.Add(this.tableFP0407B01_MAIN);
            this.tableFP0407B01_TAB1 = new FP0407B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0407B01_TAB1);
            this.tableFP0408B01_MAIN = new FP0408B01_MAINDataTable();
            base.Tables.Add(this.tableFP0408B01_MAIN);
            this.tableFP0408B01_TAB1 = new FP0408B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0408B01_TAB1);
            this.tableFP0409B01_MAIN = new FP0409B01_MAINDataTable();
            base.Tables.Add(this.tableFP0409B01_MAIN);
            this.tableFP0409B01_TAB1 = new FP0409B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0409B01_TAB1);
            this.tableFP0410B01_MAIN = new FP0410B01_MAINDataTable();
            base.Tables.Add(this.tableFP0410B01_MAIN);
            this.tableFP0410B01_TAB1 = new FP0410B01_TAB1DataTable();
            base.Tables.Add(this.tableFP0410B01_TAB1);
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
            MonthPers ds = new MonthPers();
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

        public delegate void FP0405B01_MAINRowChangeEventHandler(object sender, FP0405B01_MAINRowChangeEvent e);

        public delegate void FP0405B01_TAB1RowChangeEventHandler(object sender, FP0405B01_TAB1RowChangeEvent e);

        public delegate void FP0406B01_MAINRowChangeEventHandler(object sender, FP0406B01_MAINRowChangeEvent e);

        public delegate void FP0406B01_TAB1RowChangeEventHandler(object sender, FP0406B01_TAB1RowChangeEvent e);

        public delegate void FP0407B01_MAINRowChangeEventHandler(object sender, FP0407B01_MAINRowChangeEvent e);

        public delegate void FP0407B01_TAB1RowChangeEventHandler(object sender, FP0407B01_TAB1RowChangeEvent e);

        public delegate void FP0408B01_MAINRowChangeEventHandler(object sender, FP0408B01_MAINRowChangeEvent e);

        public delegate void FP0408B01_TAB1RowChangeEventHandler(object sender, FP0408B01_TAB1RowChangeEvent e);

        public delegate void FP0409B01_MAINRowChangeEventHandler(object sender, FP0409B01_MAINRowChangeEvent e);

        public delegate void FP0409B01_TAB1RowChangeEventHandler(object sender, FP0409B01_TAB1RowChangeEvent e);

        public delegate void FP0410B01_MAINRowChangeEventHandler(object sender, FP0410B01_MAINRowChangeEvent e);

        public delegate void FP0410B01_TAB1RowChangeEventHandler(object sender, FP0410B01_TAB1RowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FP0405B01_MAINDataTable : global::System.Data.TypedTableBase<FP0405B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_MAINDataTable() {
                this.TableName = "FP0405B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0405B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0405B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0405B01_MAINRow this[int index] {
                get {
                    return ((FP0405B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0405B01_MAINRowChangeEventHandler FP0405B01_MAINRowChanging;

            public event FP0405B01_MAINRowChangeEventHandler FP0405B01_MAINRowChanged;

            public event FP0405B01_MAINRowChangeEventHandler FP0405B01_MAINRowDeleting;

            public event FP0405B01_MAINRowChangeEventHandler FP0405B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0405B01_MAINRow(FP0405B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_MAINRow AddFP0405B01_MAINRow() {
                FP0405B01_MAINRow rowFP0405B01_MAINRow = ((FP0405B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0405B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0405B01_MAINRow);
                return rowFP0405B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0405B01_MAINDataTable cln = ((FP0405B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0405B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 5 of the monthly personification, as the data layers' adapter of FP0405B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("KR", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_MAINRow NewFP0405B01_MAINRow() {
                return ((FP0405B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0405B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0405B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0405B01_MAINRowChanged != null)) {
                    this.FP0405B01_MAINRowChanged(this, new FP0405B01_MAINRowChangeEvent(((FP0405B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0405B01_MAINRowChanging != null)) {
                    this.FP0405B01_MAINRowChanging(this, new FP0405B01_MAINRowChangeEvent(((FP0405B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0405B01_MAINRowDeleted != null)) {
                    this.FP0405B01_MAINRowDeleted(this, new FP0405B01_MAINRowChangeEvent(((FP0405B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0405B01_MAINRowDeleting != null)) {
                    this.FP0405B01_MAINRowDeleting(this, new FP0405B01_MAINRowChangeEvent(((FP0405B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0405B01_MAINRow(FP0405B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0405B01_MAINDataTable";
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
        public partial class FP0405B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0405B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_TAB1DataTable() {
                this.TableName = "FP0405B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0405B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0405B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0405B01_TAB1Row this[int index] {
                get {
                    return ((FP0405B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0405B01_TAB1RowChangeEventHandler FP0405B01_TAB1RowChanging;

            public event FP0405B01_TAB1RowChangeEventHandler FP0405B01_TAB1RowChanged;

            public event FP0405B01_TAB1RowChangeEventHandler FP0405B01_TAB1RowDeleting;

            public event FP0405B01_TAB1RowChangeEventHandler FP0405B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0405B01_TAB1Row(FP0405B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_TAB1Row AddFP0405B01_TAB1Row() {
                FP0405B01_TAB1Row rowFP0405B01_TAB1Row = ((FP0405B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0405B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0405B01_TAB1Row);
                return rowFP0405B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0405B01_TAB1DataTable cln = ((FP0405B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0405B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The rows of table 5 of the monthly personification, as the data layers' adapter of FP0405B01_TAB1 names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A1", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A2", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A3", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A4", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A5", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A6", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A7", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_TAB1Row NewFP0405B01_TAB1Row() {
                return ((FP0405B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0405B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0405B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0405B01_TAB1RowChanged != null)) {
                    this.FP0405B01_TAB1RowChanged(this, new FP0405B01_TAB1RowChangeEvent(((FP0405B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0405B01_TAB1RowChanging != null)) {
                    this.FP0405B01_TAB1RowChanging(this, new FP0405B01_TAB1RowChangeEvent(((FP0405B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0405B01_TAB1RowDeleted != null)) {
                    this.FP0405B01_TAB1RowDeleted(this, new FP0405B01_TAB1RowChangeEvent(((FP0405B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0405B01_TAB1RowDeleting != null)) {
                    this.FP0405B01_TAB1RowDeleting(this, new FP0405B01_TAB1RowChangeEvent(((FP0405B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0405B01_TAB1Row(FP0405B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0405B01_TAB1DataTable";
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
        public partial class FP0406B01_MAINDataTable : global::System.Data.TypedTableBase<FP0406B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_MAINDataTable() {
                this.TableName = "FP0406B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0406B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0406B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0406B01_MAINRow this[int index] {
                get {
                    return ((FP0406B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0406B01_MAINRowChangeEventHandler FP0406B01_MAINRowChanging;

            public event FP0406B01_MAINRowChangeEventHandler FP0406B01_MAINRowChanged;

            public event FP0406B01_MAINRowChangeEventHandler FP0406B01_MAINRowDeleting;

            public event FP0406B01_MAINRowChangeEventHandler FP0406B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0406B01_MAINRow(FP0406B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_MAINRow AddFP0406B01_MAINRow() {
                FP0406B01_MAINRow rowFP0406B01_MAINRow = ((FP0406B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0406B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0406B01_MAINRow);
                return rowFP0406B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0406B01_MAINDataTable cln = ((FP0406B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0406B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 6 of the monthly personification, as the data layers' adapter of FP0406B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_TOTAL", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_MAINRow NewFP0406B01_MAINRow() {
                return ((FP0406B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0406B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0406B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0406B01_MAINRowChanged != null)) {
                    this.FP0406B01_MAINRowChanged(this, new FP0406B01_MAINRowChangeEvent(((FP0406B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0406B01_MAINRowChanging != null)) {
                    this.FP0406B01_MAINRowChanging(this, new FP0406B01_MAINRowChangeEvent(((FP0406B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0406B01_MAINRowDeleted != null)) {
                    this.FP0406B01_MAINRowDeleted(this, new FP0406B01_MAINRowChangeEvent(((FP0406B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0406B01_MAINRowDeleting != null)) {
                    this.FP0406B01_MAINRowDeleting(this, new FP0406B01_MAINRowChangeEvent(((FP0406B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0406B01_MAINRow(FP0406B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0406B01_MAINDataTable";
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
        public partial class FP0406B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0406B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_TAB1DataTable() {
                this.TableName = "FP0406B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0406B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0406B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0406B01_TAB1Row this[int index] {
                get {
                    return ((FP0406B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0406B01_TAB1RowChangeEventHandler FP0406B01_TAB1RowChanging;

            public event FP0406B01_TAB1RowChangeEventHandler FP0406B01_TAB1RowChanged;

            public event FP0406B01_TAB1RowChangeEventHandler FP0406B01_TAB1RowDeleting;

            public event FP0406B01_TAB1RowChangeEventHandler FP0406B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0406B01_TAB1Row(FP0406B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_TAB1Row AddFP0406B01_TAB1Row() {
                FP0406B01_TAB1Row rowFP0406B01_TAB1Row = ((FP0406B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0406B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0406B01_TAB1Row);
                return rowFP0406B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0406B01_TAB1DataTable cln = ((FP0406B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0406B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The columns of table 6 of the monthly personification that its import and grid fill.
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ROWNUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZO", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZIC", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_TOTAL", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_OTK", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_EXP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NUMIDENT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_LN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_FTN", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_TAB1Row NewFP0406B01_TAB1Row() {
                return ((FP0406B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0406B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0406B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0406B01_TAB1RowChanged != null)) {
                    this.FP0406B01_TAB1RowChanged(this, new FP0406B01_TAB1RowChangeEvent(((FP0406B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0406B01_TAB1RowChanging != null)) {
                    this.FP0406B01_TAB1RowChanging(this, new FP0406B01_TAB1RowChangeEvent(((FP0406B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0406B01_TAB1RowDeleted != null)) {
                    this.FP0406B01_TAB1RowDeleted(this, new FP0406B01_TAB1RowChangeEvent(((FP0406B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0406B01_TAB1RowDeleting != null)) {
                    this.FP0406B01_TAB1RowDeleting(this, new FP0406B01_TAB1RowChangeEvent(((FP0406B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0406B01_TAB1Row(FP0406B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0406B01_TAB1DataTable";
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
        public partial class FP0407B01_MAINDataTable : global::System.Data.TypedTableBase<FP0407B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_MAINDataTable() {
                this.TableName = "FP0407B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0407B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0407B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0407B01_MAINRow this[int index] {
                get {
                    return ((FP0407B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0407B01_MAINRowChangeEventHandler FP0407B01_MAINRowChanging;

            public event FP0407B01_MAINRowChangeEventHandler FP0407B01_MAINRowChanged;

            public event FP0407B01_MAINRowChangeEventHandler FP0407B01_MAINRowDeleting;

            public event FP0407B01_MAINRowChangeEventHandler FP0407B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0407B01_MAINRow(FP0407B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_MAINRow AddFP0407B01_MAINRow() {
                FP0407B01_MAINRow rowFP0407B01_MAINRow = ((FP0407B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0407B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0407B01_MAINRow);
                return rowFP0407B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0407B01_MAINDataTable cln = ((FP0407B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0407B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 7 of the monthly personification, as the data layers' adapter of FP0407B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_TOTAL", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_MAINRow NewFP0407B01_MAINRow() {
                return ((FP0407B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0407B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0407B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0407B01_MAINRowChanged != null)) {
                    this.FP0407B01_MAINRowChanged(this, new FP0407B01_MAINRowChangeEvent(((FP0407B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0407B01_MAINRowChanging != null)) {
                    this.FP0407B01_MAINRowChanging(this, new FP0407B01_MAINRowChangeEvent(((FP0407B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0407B01_MAINRowDeleted != null)) {
                    this.FP0407B01_MAINRowDeleted(this, new FP0407B01_MAINRowChangeEvent(((FP0407B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0407B01_MAINRowDeleting != null)) {
                    this.FP0407B01_MAINRowDeleting(this, new FP0407B01_MAINRowChangeEvent(((FP0407B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0407B01_MAINRow(FP0407B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0407B01_MAINDataTable";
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
        public partial class FP0407B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0407B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_TAB1DataTable() {
                this.TableName = "FP0407B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0407B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0407B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0407B01_TAB1Row this[int index] {
                get {
                    return ((FP0407B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0407B01_TAB1RowChangeEventHandler FP0407B01_TAB1RowChanging;

            public event FP0407B01_TAB1RowChangeEventHandler FP0407B01_TAB1RowChanged;

            public event FP0407B01_TAB1RowChangeEventHandler FP0407B01_TAB1RowDeleting;

            public event FP0407B01_TAB1RowChangeEventHandler FP0407B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0407B01_TAB1Row(FP0407B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_TAB1Row AddFP0407B01_TAB1Row() {
                FP0407B01_TAB1Row rowFP0407B01_TAB1Row = ((FP0407B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0407B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0407B01_TAB1Row);
                return rowFP0407B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0407B01_TAB1DataTable cln = ((FP0407B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0407B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The rows of table 7 of the monthly personification, as the data layers' adapter of FP0407B01_TAB1 names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ROWNUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NUMIDENT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZO", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZIC", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_TOTAL", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_OTK", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_EXP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_LN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_FTN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_PAY_MNTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_PAY_YEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_PAY_TP", typeof(int)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_TAB1Row NewFP0407B01_TAB1Row() {
                return ((FP0407B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0407B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0407B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0407B01_TAB1RowChanged != null)) {
                    this.FP0407B01_TAB1RowChanged(this, new FP0407B01_TAB1RowChangeEvent(((FP0407B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0407B01_TAB1RowChanging != null)) {
                    this.FP0407B01_TAB1RowChanging(this, new FP0407B01_TAB1RowChangeEvent(((FP0407B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0407B01_TAB1RowDeleted != null)) {
                    this.FP0407B01_TAB1RowDeleted(this, new FP0407B01_TAB1RowChangeEvent(((FP0407B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0407B01_TAB1RowDeleting != null)) {
                    this.FP0407B01_TAB1RowDeleting(this, new FP0407B01_TAB1RowChangeEvent(((FP0407B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0407B01_TAB1Row(FP0407B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0407B01_TAB1DataTable";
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
        public partial class FP0408B01_MAINDataTable : global::System.Data.TypedTableBase<FP0408B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_MAINDataTable() {
                this.TableName = "FP0408B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0408B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0408B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0408B01_MAINRow this[int index] {
                get {
                    return ((FP0408B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0408B01_MAINRowChangeEventHandler FP0408B01_MAINRowChanging;

            public event FP0408B01_MAINRowChangeEventHandler FP0408B01_MAINRowChanged;

            public event FP0408B01_MAINRowChangeEventHandler FP0408B01_MAINRowDeleting;

            public event FP0408B01_MAINRowChangeEventHandler FP0408B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0408B01_MAINRow(FP0408B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_MAINRow AddFP0408B01_MAINRow() {
                FP0408B01_MAINRow rowFP0408B01_MAINRow = ((FP0408B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0408B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0408B01_MAINRow);
                return rowFP0408B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0408B01_MAINDataTable cln = ((FP0408B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0408B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 8 of the monthly personification, as the data layers' adapter of FP0408B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_MAINRow NewFP0408B01_MAINRow() {
                return ((FP0408B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0408B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0408B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0408B01_MAINRowChanged != null)) {
                    this.FP0408B01_MAINRowChanged(this, new FP0408B01_MAINRowChangeEvent(((FP0408B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0408B01_MAINRowChanging != null)) {
                    this.FP0408B01_MAINRowChanging(this, new FP0408B01_MAINRowChangeEvent(((FP0408B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0408B01_MAINRowDeleted != null)) {
                    this.FP0408B01_MAINRowDeleted(this, new FP0408B01_MAINRowChangeEvent(((FP0408B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0408B01_MAINRowDeleting != null)) {
                    this.FP0408B01_MAINRowDeleting(this, new FP0408B01_MAINRowChangeEvent(((FP0408B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0408B01_MAINRow(FP0408B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0408B01_MAINDataTable";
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
        public partial class FP0408B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0408B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_TAB1DataTable() {
                this.TableName = "FP0408B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0408B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0408B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0408B01_TAB1Row this[int index] {
                get {
                    return ((FP0408B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0408B01_TAB1RowChangeEventHandler FP0408B01_TAB1RowChanging;

            public event FP0408B01_TAB1RowChangeEventHandler FP0408B01_TAB1RowChanged;

            public event FP0408B01_TAB1RowChangeEventHandler FP0408B01_TAB1RowDeleting;

            public event FP0408B01_TAB1RowChangeEventHandler FP0408B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0408B01_TAB1Row(FP0408B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_TAB1Row AddFP0408B01_TAB1Row() {
                FP0408B01_TAB1Row rowFP0408B01_TAB1Row = ((FP0408B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0408B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0408B01_TAB1Row);
                return rowFP0408B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0408B01_TAB1DataTable cln = ((FP0408B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0408B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The rows of table 8 of the monthly personification, as the data layers' adapter of FP0408B01_TAB1 names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A1", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A2", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A3", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A4", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A5", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A6", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A9", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_LN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_FTN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_A10", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NORMZ", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_HH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_MM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_DAYS", typeof(int)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_TAB1Row NewFP0408B01_TAB1Row() {
                return ((FP0408B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0408B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0408B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0408B01_TAB1RowChanged != null)) {
                    this.FP0408B01_TAB1RowChanged(this, new FP0408B01_TAB1RowChangeEvent(((FP0408B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0408B01_TAB1RowChanging != null)) {
                    this.FP0408B01_TAB1RowChanging(this, new FP0408B01_TAB1RowChangeEvent(((FP0408B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0408B01_TAB1RowDeleted != null)) {
                    this.FP0408B01_TAB1RowDeleted(this, new FP0408B01_TAB1RowChangeEvent(((FP0408B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0408B01_TAB1RowDeleting != null)) {
                    this.FP0408B01_TAB1RowDeleting(this, new FP0408B01_TAB1RowChangeEvent(((FP0408B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0408B01_TAB1Row(FP0408B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0408B01_TAB1DataTable";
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
        public partial class FP0409B01_MAINDataTable : global::System.Data.TypedTableBase<FP0409B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_MAINDataTable() {
                this.TableName = "FP0409B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0409B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0409B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0409B01_MAINRow this[int index] {
                get {
                    return ((FP0409B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0409B01_MAINRowChangeEventHandler FP0409B01_MAINRowChanging;

            public event FP0409B01_MAINRowChangeEventHandler FP0409B01_MAINRowChanged;

            public event FP0409B01_MAINRowChangeEventHandler FP0409B01_MAINRowDeleting;

            public event FP0409B01_MAINRowChangeEventHandler FP0409B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0409B01_MAINRow(FP0409B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_MAINRow AddFP0409B01_MAINRow() {
                FP0409B01_MAINRow rowFP0409B01_MAINRow = ((FP0409B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0409B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0409B01_MAINRow);
                return rowFP0409B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0409B01_MAINDataTable cln = ((FP0409B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0409B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 9 of the monthly personification, as the data layers' adapter of FP0409B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_MAINRow NewFP0409B01_MAINRow() {
                return ((FP0409B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0409B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0409B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0409B01_MAINRowChanged != null)) {
                    this.FP0409B01_MAINRowChanged(this, new FP0409B01_MAINRowChangeEvent(((FP0409B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0409B01_MAINRowChanging != null)) {
                    this.FP0409B01_MAINRowChanging(this, new FP0409B01_MAINRowChangeEvent(((FP0409B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0409B01_MAINRowDeleted != null)) {
                    this.FP0409B01_MAINRowDeleted(this, new FP0409B01_MAINRowChangeEvent(((FP0409B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0409B01_MAINRowDeleting != null)) {
                    this.FP0409B01_MAINRowDeleting(this, new FP0409B01_MAINRowChangeEvent(((FP0409B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0409B01_MAINRow(FP0409B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0409B01_MAINDataTable";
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
        public partial class FP0409B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0409B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_TAB1DataTable() {
                this.TableName = "FP0409B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0409B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0409B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0409B01_TAB1Row this[int index] {
                get {
                    return ((FP0409B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0409B01_TAB1RowChangeEventHandler FP0409B01_TAB1RowChanging;

            public event FP0409B01_TAB1RowChangeEventHandler FP0409B01_TAB1RowChanged;

            public event FP0409B01_TAB1RowChangeEventHandler FP0409B01_TAB1RowDeleting;

            public event FP0409B01_TAB1RowChangeEventHandler FP0409B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0409B01_TAB1Row(FP0409B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_TAB1Row AddFP0409B01_TAB1Row() {
                FP0409B01_TAB1Row rowFP0409B01_TAB1Row = ((FP0409B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0409B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0409B01_TAB1Row);
                return rowFP0409B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0409B01_TAB1DataTable cln = ((FP0409B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0409B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The rows of table 9 of the monthly personification, as the data layers' adapter of FP0409B01_TAB1 names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ROWNUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NUMIDENT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZO", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZIC", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM_MAX", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_LN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_FTN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_START_DT", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_STOP_DT", typeof(int)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_TAB1Row NewFP0409B01_TAB1Row() {
                return ((FP0409B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0409B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0409B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0409B01_TAB1RowChanged != null)) {
                    this.FP0409B01_TAB1RowChanged(this, new FP0409B01_TAB1RowChangeEvent(((FP0409B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0409B01_TAB1RowChanging != null)) {
                    this.FP0409B01_TAB1RowChanging(this, new FP0409B01_TAB1RowChangeEvent(((FP0409B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0409B01_TAB1RowDeleted != null)) {
                    this.FP0409B01_TAB1RowDeleted(this, new FP0409B01_TAB1RowChangeEvent(((FP0409B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0409B01_TAB1RowDeleting != null)) {
                    this.FP0409B01_TAB1RowDeleting(this, new FP0409B01_TAB1RowChangeEvent(((FP0409B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0409B01_TAB1Row(FP0409B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0409B01_TAB1DataTable";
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
        public partial class FP0410B01_MAINDataTable : global::System.Data.TypedTableBase<FP0410B01_MAINRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_MAINDataTable() {
                this.TableName = "FP0410B01_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0410B01_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FP0410B01_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0410B01_MAINRow this[int index] {
                get {
                    return ((FP0410B01_MAINRow)(this.Rows[index]));
                }
            }

            public event FP0410B01_MAINRowChangeEventHandler FP0410B01_MAINRowChanging;

            public event FP0410B01_MAINRowChangeEventHandler FP0410B01_MAINRowChanged;

            public event FP0410B01_MAINRowChangeEventHandler FP0410B01_MAINRowDeleting;

            public event FP0410B01_MAINRowChangeEventHandler FP0410B01_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0410B01_MAINRow(FP0410B01_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_MAINRow AddFP0410B01_MAINRow() {
                FP0410B01_MAINRow rowFP0410B01_MAINRow = ((FP0410B01_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0410B01_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0410B01_MAINRow);
                return rowFP0410B01_MAINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0410B01_MAINDataTable cln = ((FP0410B01_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0410B01_MAINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The header of table 10 of the monthly personification, as the data layers' adapter of FP0410B01_MAIN names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("ID_OUT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_NUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NYEAR", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FORM_TYPE", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_NAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("PAGE_SUM_INS", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("ROWS", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUH", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NMONTH", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("FIRM_PFUDEPT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_NAZV", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERDAT", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("REP_PERTYP", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("PK", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SK", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_MAINRow NewFP0410B01_MAINRow() {
                return ((FP0410B01_MAINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0410B01_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0410B01_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0410B01_MAINRowChanged != null)) {
                    this.FP0410B01_MAINRowChanged(this, new FP0410B01_MAINRowChangeEvent(((FP0410B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0410B01_MAINRowChanging != null)) {
                    this.FP0410B01_MAINRowChanging(this, new FP0410B01_MAINRowChangeEvent(((FP0410B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0410B01_MAINRowDeleted != null)) {
                    this.FP0410B01_MAINRowDeleted(this, new FP0410B01_MAINRowChangeEvent(((FP0410B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0410B01_MAINRowDeleting != null)) {
                    this.FP0410B01_MAINRowDeleting(this, new FP0410B01_MAINRowChangeEvent(((FP0410B01_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0410B01_MAINRow(FP0410B01_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0410B01_MAINDataTable";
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
        public partial class FP0410B01_TAB1DataTable : global::System.Data.TypedTableBase<FP0410B01_TAB1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_TAB1DataTable() {
                this.TableName = "FP0410B01_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0410B01_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FP0410B01_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FP0410B01_TAB1Row this[int index] {
                get {
                    return ((FP0410B01_TAB1Row)(this.Rows[index]));
                }
            }

            public event FP0410B01_TAB1RowChangeEventHandler FP0410B01_TAB1RowChanging;

            public event FP0410B01_TAB1RowChangeEventHandler FP0410B01_TAB1RowChanged;

            public event FP0410B01_TAB1RowChangeEventHandler FP0410B01_TAB1RowDeleting;

            public event FP0410B01_TAB1RowChangeEventHandler FP0410B01_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFP0410B01_TAB1Row(FP0410B01_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_TAB1Row AddFP0410B01_TAB1Row() {
                FP0410B01_TAB1Row rowFP0410B01_TAB1Row = ((FP0410B01_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFP0410B01_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFP0410B01_TAB1Row);
                return rowFP0410B01_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FP0410B01_TAB1DataTable cln = ((FP0410B01_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FP0410B01_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The rows of table 10 of the monthly personification, as the data layers' adapter of FP0410B01_TAB1 names it (its DBF import fills it).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("CARDCODE", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("RECNO", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ROWNUM", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NUMIDENT", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZO", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_ZIC", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_SUM", typeof(decimal)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_LN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_NM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_FTN", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_START_DT", typeof(int)));
                base.Columns.Add(new global::System.Data.DataColumn("TAB1_STOP_DT", typeof(int)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_TAB1Row NewFP0410B01_TAB1Row() {
                return ((FP0410B01_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FP0410B01_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FP0410B01_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FP0410B01_TAB1RowChanged != null)) {
                    this.FP0410B01_TAB1RowChanged(this, new FP0410B01_TAB1RowChangeEvent(((FP0410B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FP0410B01_TAB1RowChanging != null)) {
                    this.FP0410B01_TAB1RowChanging(this, new FP0410B01_TAB1RowChangeEvent(((FP0410B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FP0410B01_TAB1RowDeleted != null)) {
                    this.FP0410B01_TAB1RowDeleted(this, new FP0410B01_TAB1RowChangeEvent(((FP0410B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FP0410B01_TAB1RowDeleting != null)) {
                    this.FP0410B01_TAB1RowDeleting(this, new FP0410B01_TAB1RowChangeEvent(((FP0410B01_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFP0410B01_TAB1Row(FP0410B01_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MonthPers ds = new MonthPers();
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
                attribute2.FixedValue = "FP0410B01_TAB1DataTable";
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
        public partial class FP0405B01_MAINRow : global::System.Data.DataRow {

            private FP0405B01_MAINDataTable tableFP0405B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0405B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0405B01_MAIN = ((FP0405B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0405B01_TAB1Row : global::System.Data.DataRow {

            private FP0405B01_TAB1DataTable tableFP0405B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0405B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0405B01_TAB1 = ((FP0405B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0406B01_MAINRow : global::System.Data.DataRow {

            private FP0406B01_MAINDataTable tableFP0406B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0406B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0406B01_MAIN = ((FP0406B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0406B01_TAB1Row : global::System.Data.DataRow {

            private FP0406B01_TAB1DataTable tableFP0406B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0406B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0406B01_TAB1 = ((FP0406B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0407B01_MAINRow : global::System.Data.DataRow {

            private FP0407B01_MAINDataTable tableFP0407B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0407B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0407B01_MAIN = ((FP0407B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0407B01_TAB1Row : global::System.Data.DataRow {

            private FP0407B01_TAB1DataTable tableFP0407B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0407B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0407B01_TAB1 = ((FP0407B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0408B01_MAINRow : global::System.Data.DataRow {

            private FP0408B01_MAINDataTable tableFP0408B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0408B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0408B01_MAIN = ((FP0408B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0408B01_TAB1Row : global::System.Data.DataRow {

            private FP0408B01_TAB1DataTable tableFP0408B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0408B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0408B01_TAB1 = ((FP0408B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0409B01_MAINRow : global::System.Data.DataRow {

            private FP0409B01_MAINDataTable tableFP0409B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0409B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0409B01_MAIN = ((FP0409B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0409B01_TAB1Row : global::System.Data.DataRow {

            private FP0409B01_TAB1DataTable tableFP0409B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0409B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0409B01_TAB1 = ((FP0409B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0410B01_MAINRow : global::System.Data.DataRow {

            private FP0410B01_MAINDataTable tableFP0410B01_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0410B01_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0410B01_MAIN = ((FP0410B01_MAINDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FP0410B01_TAB1Row : global::System.Data.DataRow {

            private FP0410B01_TAB1DataTable tableFP0410B01_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FP0410B01_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFP0410B01_TAB1 = ((FP0410B01_TAB1DataTable)(this.Table));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FP0405B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0405B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_MAINRowChangeEvent(FP0405B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0405B01_MAINRow Row {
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
        public class FP0405B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0405B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0405B01_TAB1RowChangeEvent(FP0405B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0405B01_TAB1Row Row {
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
        public class FP0406B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0406B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_MAINRowChangeEvent(FP0406B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0406B01_MAINRow Row {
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
        public class FP0406B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0406B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0406B01_TAB1RowChangeEvent(FP0406B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0406B01_TAB1Row Row {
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
        public class FP0407B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0407B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_MAINRowChangeEvent(FP0407B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0407B01_MAINRow Row {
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
        public class FP0407B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0407B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0407B01_TAB1RowChangeEvent(FP0407B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0407B01_TAB1Row Row {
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
        public class FP0408B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0408B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_MAINRowChangeEvent(FP0408B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0408B01_MAINRow Row {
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
        public class FP0408B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0408B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0408B01_TAB1RowChangeEvent(FP0408B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0408B01_TAB1Row Row {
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
        public class FP0409B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0409B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_MAINRowChangeEvent(FP0409B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0409B01_MAINRow Row {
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
        public class FP0409B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0409B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0409B01_TAB1RowChangeEvent(FP0409B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0409B01_TAB1Row Row {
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
        public class FP0410B01_MAINRowChangeEvent : global::System.EventArgs {

            private FP0410B01_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_MAINRowChangeEvent(FP0410B01_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0410B01_MAINRow Row {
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
        public class FP0410B01_TAB1RowChangeEvent : global::System.EventArgs {

            private FP0410B01_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FP0410B01_TAB1RowChangeEvent(FP0410B01_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FP0410B01_TAB1Row Row {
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
