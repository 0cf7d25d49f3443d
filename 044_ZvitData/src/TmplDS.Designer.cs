namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("TmplDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class TmplDS : global::System.Data.DataSet {

        private FORMANSDataTable tableFORMANS;

        private FORMCMPLDataTable tableFORMCMPL;

        private FORMCNTDataTable tableFORMCNT;

        private FORMCODESDataTable tableFORMCODES;

        private FORMDataTable tableFORM;

        private FORMPACKAGEDataTable tableFORMPACKAGE;

        private FORMPERIODDataTable tableFORMPERIOD;

        private FormPropertyDataTable tableFormProperty;

        private FormPRTDataTable tableFormPRT;

        private FORMPRTUSRDataTable tableFORMPRTUSR;

        private FORMQUDataTable tableFORMQU;

        private PARTDataTable tablePART;

        private REPCODEDataTable tableREPCODE;

        private FORMPRTJOINDataTable tableFORMPRTJOIN;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public TmplDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected TmplDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public FORMANSDataTable FORMANS {
            get {
                return this.tableFORMANS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMCMPLDataTable FORMCMPL {
            get {
                return this.tableFORMCMPL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMCNTDataTable FORMCNT {
            get {
                return this.tableFORMCNT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMCODESDataTable FORMCODES {
            get {
                return this.tableFORMCODES;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMDataTable FORM {
            get {
                return this.tableFORM;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMPACKAGEDataTable FORMPACKAGE {
            get {
                return this.tableFORMPACKAGE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMPERIODDataTable FORMPERIOD {
            get {
                return this.tableFORMPERIOD;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FormPropertyDataTable FormProperty {
            get {
                return this.tableFormProperty;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FormPRTDataTable FormPRT {
            get {
                return this.tableFormPRT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMPRTUSRDataTable FORMPRTUSR {
            get {
                return this.tableFORMPRTUSR;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMQUDataTable FORMQU {
            get {
                return this.tableFORMQU;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PARTDataTable PART {
            get {
                return this.tablePART;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REPCODEDataTable REPCODE {
            get {
                return this.tableREPCODE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FORMPRTJOINDataTable FORMPRTJOIN {
            get {
                return this.tableFORMPRTJOIN;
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
            TmplDS cln = ((TmplDS)(base.Clone()));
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
            if ((ds.Tables["FORMANS"] != null)) {
                base.Tables.Add(new FORMANSDataTable(ds.Tables["FORMANS"]));
            }
            if ((ds.Tables["FORMCMPL"] != null)) {
                base.Tables.Add(new FORMCMPLDataTable(ds.Tables["FORMCMPL"]));
            }
            if ((ds.Tables["FORMCNT"] != null)) {
                base.Tables.Add(new FORMCNTDataTable(ds.Tables["FORMCNT"]));
            }
            if ((ds.Tables["FORMCODES"] != null)) {
                base.Tables.Add(new FORMCODESDataTable(ds.Tables["FORMCODES"]));
            }
            if ((ds.Tables["FORM"] != null)) {
                base.Tables.Add(new FORMDataTable(ds.Tables["FORM"]));
            }
            if ((ds.Tables["FORMPACKAGE"] != null)) {
                base.Tables.Add(new FORMPACKAGEDataTable(ds.Tables["FORMPACKAGE"]));
            }
            if ((ds.Tables["FORMPERIOD"] != null)) {
                base.Tables.Add(new FORMPERIODDataTable(ds.Tables["FORMPERIOD"]));
            }
            if ((ds.Tables["FormProperty"] != null)) {
                base.Tables.Add(new FormPropertyDataTable(ds.Tables["FormProperty"]));
            }
            if ((ds.Tables["FormPRT"] != null)) {
                base.Tables.Add(new FormPRTDataTable(ds.Tables["FormPRT"]));
            }
            if ((ds.Tables["FORMPRTUSR"] != null)) {
                base.Tables.Add(new FORMPRTUSRDataTable(ds.Tables["FORMPRTUSR"]));
            }
            if ((ds.Tables["FORMQU"] != null)) {
                base.Tables.Add(new FORMQUDataTable(ds.Tables["FORMQU"]));
            }
            if ((ds.Tables["PART"] != null)) {
                base.Tables.Add(new PARTDataTable(ds.Tables["PART"]));
            }
            if ((ds.Tables["REPCODE"] != null)) {
                base.Tables.Add(new REPCODEDataTable(ds.Tables["REPCODE"]));
            }
            if ((ds.Tables["FORMPRTJOIN"] != null)) {
                base.Tables.Add(new FORMPRTJOINDataTable(ds.Tables["FORMPRTJOIN"]));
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
            this.tableFORMANS = ((FORMANSDataTable)(base.Tables["FORMANS"]));
            if ((initTable == true)) {
                if ((this.tableFORMANS != null)) {
                    this.tableFORMANS.InitVars();
                }
            }
            this.tableFORMCMPL = ((FORMCMPLDataTable)(base.Tables["FORMCMPL"]));
            if ((initTable == true)) {
                if ((this.tableFORMCMPL != null)) {
                    this.tableFORMCMPL.InitVars();
                }
            }
            this.tableFORMCNT = ((FORMCNTDataTable)(base.Tables["FORMCNT"]));
            if ((initTable == true)) {
                if ((this.tableFORMCNT != null)) {
                    this.tableFORMCNT.InitVars();
                }
            }
            this.tableFORMCODES = ((FORMCODESDataTable)(base.Tables["FORMCODES"]));
            if ((initTable == true)) {
                if ((this.tableFORMCODES != null)) {
                    this.tableFORMCODES.InitVars();
                }
            }
            this.tableFORM = ((FORMDataTable)(base.Tables["FORM"]));
            if ((initTable == true)) {
                if ((this.tableFORM != null)) {
                    this.tableFORM.InitVars();
                }
            }
            this.tableFORMPACKAGE = ((FORMPACKAGEDataTable)(base.Tables["FORMPACKAGE"]));
            if ((initTable == true)) {
                if ((this.tableFORMPACKAGE != null)) {
                    this.tableFORMPACKAGE.InitVars();
                }
            }
            this.tableFORMPERIOD = ((FORMPERIODDataTable)(base.Tables["FORMPERIOD"]));
            if ((initTable == true)) {
                if ((this.tableFORMPERIOD != null)) {
                    this.tableFORMPERIOD.InitVars();
                }
            }
            this.tableFormProperty = ((FormPropertyDataTable)(base.Tables["FormProperty"]));
            if ((initTable == true)) {
                if ((this.tableFormProperty != null)) {
                    this.tableFormProperty.InitVars();
                }
            }
            this.tableFormPRT = ((FormPRTDataTable)(base.Tables["FormPRT"]));
            if ((initTable == true)) {
                if ((this.tableFormPRT != null)) {
                    this.tableFormPRT.InitVars();
                }
            }
            this.tableFORMPRTUSR = ((FORMPRTUSRDataTable)(base.Tables["FORMPRTUSR"]));
            if ((initTable == true)) {
                if ((this.tableFORMPRTUSR != null)) {
                    this.tableFORMPRTUSR.InitVars();
                }
            }
            this.tableFORMQU = ((FORMQUDataTable)(base.Tables["FORMQU"]));
            if ((initTable == true)) {
                if ((this.tableFORMQU != null)) {
                    this.tableFORMQU.InitVars();
                }
            }
            this.tablePART = ((PARTDataTable)(base.Tables["PART"]));
            if ((initTable == true)) {
                if ((this.tablePART != null)) {
                    this.tablePART.InitVars();
                }
            }
            this.tableREPCODE = ((REPCODEDataTable)(base.Tables["REPCODE"]));
            if ((initTable == true)) {
                if ((this.tableREPCODE != null)) {
                    this.tableREPCODE.InitVars();
                }
            }
            this.tableFORMPRTJOIN = ((FORMPRTJOINDataTable)(base.Tables["FORMPRTJOIN"]));
            if ((initTable == true)) {
                if ((this.tableFORMPRTJOIN != null)) {
                    this.tableFORMPRTJOIN.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "TmplDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/TmplDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableFORMANS = new FORMANSDataTable();
            base.Tables.Add(this.tableFORMANS);
            this.tableFORMCMPL = new FORMCMPLDataTable();
            base.Tables.Add(this.tableFORMCMPL);
            this.tableFORMCNT = new FORMCNTDataTable();
            base.Tables.Add(this.tableFORMCNT);
            this.tableFORMCODES = new FORMCODESDataTable();
            base.Tables.Add(this.tableFORMCODES);
            this.tableFORM = new FORMDataTable();
            base.Tables.Add(this.tableFORM);
            this.tableFORMPACKAGE = new FORMPACKAGEDataTable();
            base.Tables.Add(this.tableFORMPACKAGE);
            this.tableFORMPERIOD = new FORMPERIODDataTable();
            base.Tables.Add(this.tableFORMPERIOD);
            this.tableFormProperty = new FormPropertyDataTable();
            base.Tables.Add(this.tableFormProperty);
            this.tableFormPRT = new FormPRTDataTable();
            base.Tables.Add(this.tableFormPRT);
            this.tableFORMPRTUSR = new FORMPRTUSRDataTable();
            base.Tables.Add(this.tableFORMPRTUSR);
            this.tableFORMQU = new FORMQUDataTable();
            base.Tables.Add(this.tableFORMQU);
            this.tablePART = new PARTDataTable();
            base.Tables.Add(this.tablePART);
            this.tableREPCODE = new REPCODEDataTable();
            base.Tables.Add(this.tableREPCODE);
            this.tableFORMPRTJOIN = new FORMPRTJOINDataTable();
            base.Tables.Add(this.tableFORMPRTJOIN);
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
            TmplDS ds = new TmplDS();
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

        public delegate void FORMANSRowChangeEventHandler(object sender, FORMANSRowChangeEvent e);

        public delegate void FORMCMPLRowChangeEventHandler(object sender, FORMCMPLRowChangeEvent e);

        public delegate void FORMCNTRowChangeEventHandler(object sender, FORMCNTRowChangeEvent e);

        public delegate void FORMCODESRowChangeEventHandler(object sender, FORMCODESRowChangeEvent e);

        public delegate void FORMRowChangeEventHandler(object sender, FORMRowChangeEvent e);

        public delegate void FORMPACKAGERowChangeEventHandler(object sender, FORMPACKAGERowChangeEvent e);

        public delegate void FORMPERIODRowChangeEventHandler(object sender, FORMPERIODRowChangeEvent e);

        public delegate void FormPropertyRowChangeEventHandler(object sender, FormPropertyRowChangeEvent e);

        public delegate void FormPRTRowChangeEventHandler(object sender, FormPRTRowChangeEvent e);

        public delegate void FORMPRTUSRRowChangeEventHandler(object sender, FORMPRTUSRRowChangeEvent e);

        public delegate void FORMQURowChangeEventHandler(object sender, FORMQURowChangeEvent e);

        public delegate void PARTRowChangeEventHandler(object sender, PARTRowChangeEvent e);

        public delegate void REPCODERowChangeEventHandler(object sender, REPCODERowChangeEvent e);

        public delegate void FORMPRTJOINRowChangeEventHandler(object sender, FORMPRTJOINRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FORMANSDataTable : global::System.Data.TypedTableBase<FORMANSRow> {

            private global::System.Data.DataColumn columnFORMGRPCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMANSDataTable() {
                this.TableName = "FORMANS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMANSDataTable(global::System.Data.DataTable table) {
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
            protected FORMANSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn FORMGRPCODEColumn {
                get {
                    return this.columnFORMGRPCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMANSRow this[int index] {
                get {
                    return ((FORMANSRow)(this.Rows[index]));
                }
            }

            public event FORMANSRowChangeEventHandler FORMANSRowChanging;

            public event FORMANSRowChangeEventHandler FORMANSRowChanged;

            public event FORMANSRowChangeEventHandler FORMANSRowDeleting;

            public event FORMANSRowChangeEventHandler FORMANSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMANSRow(FORMANSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMANSDataTable cln = ((FORMANSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMANSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFORMGRPCODE = base.Columns["FORMGRPCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFORMGRPCODE = new global::System.Data.DataColumn("FORMGRPCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMGRPCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMANSRow NewFORMANSRow() {
                return ((FORMANSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMANSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMANSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMANSRowChanged != null)) {
                    this.FORMANSRowChanged(this, new FORMANSRowChangeEvent(((FORMANSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMANSRowChanging != null)) {
                    this.FORMANSRowChanging(this, new FORMANSRowChangeEvent(((FORMANSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMANSRowDeleted != null)) {
                    this.FORMANSRowDeleted(this, new FORMANSRowChangeEvent(((FORMANSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMANSRowDeleting != null)) {
                    this.FORMANSRowDeleting(this, new FORMANSRowChangeEvent(((FORMANSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMANSRow(FORMANSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMANSDataTable";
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
        public partial class FORMCMPLDataTable : global::System.Data.TypedTableBase<FORMCMPLRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnFORMCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSELECTED;

            private global::System.Data.DataColumn columnCREATED;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCMPLDataTable() {
                this.TableName = "FORMCMPL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCMPLDataTable(global::System.Data.DataTable table) {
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
            protected FORMCMPLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn FORMCODEColumn {
                get {
                    return this.columnFORMCODE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn SELECTEDColumn {
                get {
                    return this.columnSELECTED;
                }
            }

            public global::System.Data.DataColumn CREATEDColumn {
                get {
                    return this.columnCREATED;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMCMPLRow this[int index] {
                get {
                    return ((FORMCMPLRow)(this.Rows[index]));
                }
            }

            public event FORMCMPLRowChangeEventHandler FORMCMPLRowChanging;

            public event FORMCMPLRowChangeEventHandler FORMCMPLRowChanged;

            public event FORMCMPLRowChangeEventHandler FORMCMPLRowDeleting;

            public event FORMCMPLRowChangeEventHandler FORMCMPLRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMCMPLRow(FORMCMPLRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCMPLRow AddFORMCMPLRow(long FORMCODE, string NAME, string CHARCODE, int CREATED, bool SELECTED) {
                FORMCMPLRow rowFORMCMPLRow = ((FORMCMPLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FORMCODE,
                        NAME,
                        CHARCODE,
                        CREATED,
                        SELECTED};
                rowFORMCMPLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMCMPLRow);
                return rowFORMCMPLRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMCMPLDataTable cln = ((FORMCMPLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMCMPLDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnFORMCODE = base.Columns["FORMCODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSELECTED = base.Columns["SELECTED"];
                this.columnCREATED = base.Columns["CREATED"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFORMCODE = new global::System.Data.DataColumn("FORMCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCREATED = new global::System.Data.DataColumn("CREATED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED);
                this.columnSELECTED = new global::System.Data.DataColumn("SELECTED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSELECTED);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCMPLRow NewFORMCMPLRow() {
                return ((FORMCMPLRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMCMPLRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMCMPLRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMCMPLRowChanged != null)) {
                    this.FORMCMPLRowChanged(this, new FORMCMPLRowChangeEvent(((FORMCMPLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMCMPLRowChanging != null)) {
                    this.FORMCMPLRowChanging(this, new FORMCMPLRowChangeEvent(((FORMCMPLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMCMPLRowDeleted != null)) {
                    this.FORMCMPLRowDeleted(this, new FORMCMPLRowChangeEvent(((FORMCMPLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMCMPLRowDeleting != null)) {
                    this.FORMCMPLRowDeleting(this, new FORMCMPLRowChangeEvent(((FORMCMPLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMCMPLRow(FORMCMPLRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMCMPLDataTable";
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
        public partial class FORMCNTDataTable : global::System.Data.TypedTableBase<FORMCNTRow> {

            private global::System.Data.DataColumn columnFROMCNT;

            private global::System.Data.DataColumn columnISCUSTOMCNT;

            private global::System.Data.DataColumn columnPERDATE;

            private global::System.Data.DataColumn columnPERTYPE;

            private global::System.Data.DataColumn columnTOCNT;

            private global::System.Data.DataColumn columnCDOCCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCNTDataTable() {
                this.TableName = "FORMCNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCNTDataTable(global::System.Data.DataTable table) {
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
            protected FORMCNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn FROMCNTColumn {
                get {
                    return this.columnFROMCNT;
                }
            }

            public global::System.Data.DataColumn ISCUSTOMCNTColumn {
                get {
                    return this.columnISCUSTOMCNT;
                }
            }

            public global::System.Data.DataColumn PERDATEColumn {
                get {
                    return this.columnPERDATE;
                }
            }

            public global::System.Data.DataColumn PERTYPEColumn {
                get {
                    return this.columnPERTYPE;
                }
            }

            public global::System.Data.DataColumn TOCNTColumn {
                get {
                    return this.columnTOCNT;
                }
            }

            public global::System.Data.DataColumn CDOCCNTColumn {
                get {
                    return this.columnCDOCCNT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMCNTRow this[int index] {
                get {
                    return ((FORMCNTRow)(this.Rows[index]));
                }
            }

            public event FORMCNTRowChangeEventHandler FORMCNTRowChanging;

            public event FORMCNTRowChangeEventHandler FORMCNTRowChanged;

            public event FORMCNTRowChangeEventHandler FORMCNTRowDeleting;

            public event FORMCNTRowChangeEventHandler FORMCNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMCNTRow(FORMCNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCNTRow AddFORMCNTRow(int FROMCNT, bool ISCUSTOMCNT, global::System.DateTime PERDATE, short PERTYPE, int TOCNT) {
                FORMCNTRow rowFORMCNTRow = ((FORMCNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FROMCNT,
                        ISCUSTOMCNT,
                        PERDATE,
                        PERTYPE,
                        TOCNT};
                rowFORMCNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMCNTRow);
                return rowFORMCNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMCNTDataTable cln = ((FORMCNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMCNTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFROMCNT = base.Columns["FROMCNT"];
                this.columnISCUSTOMCNT = base.Columns["ISCUSTOMCNT"];
                this.columnPERDATE = base.Columns["PERDATE"];
                this.columnPERTYPE = base.Columns["PERTYPE"];
                this.columnTOCNT = base.Columns["TOCNT"];
                this.columnCDOCCNT = base.Columns["CDOCCNT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFROMCNT = new global::System.Data.DataColumn("FROMCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFROMCNT);
                this.columnISCUSTOMCNT = new global::System.Data.DataColumn("ISCUSTOMCNT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCUSTOMCNT);
                this.columnPERDATE = new global::System.Data.DataColumn("PERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERDATE);
                this.columnPERTYPE = new global::System.Data.DataColumn("PERTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPE);
                this.columnTOCNT = new global::System.Data.DataColumn("TOCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOCNT);
                this.columnCDOCCNT = new global::System.Data.DataColumn("CDOCCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDOCCNT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCNTRow NewFORMCNTRow() {
                return ((FORMCNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMCNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMCNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMCNTRowChanged != null)) {
                    this.FORMCNTRowChanged(this, new FORMCNTRowChangeEvent(((FORMCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMCNTRowChanging != null)) {
                    this.FORMCNTRowChanging(this, new FORMCNTRowChangeEvent(((FORMCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMCNTRowDeleted != null)) {
                    this.FORMCNTRowDeleted(this, new FORMCNTRowChangeEvent(((FORMCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMCNTRowDeleting != null)) {
                    this.FORMCNTRowDeleting(this, new FORMCNTRowChangeEvent(((FORMCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMCNTRow(FORMCNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMCNTDataTable";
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
        public partial class FORMCODESDataTable : global::System.Data.TypedTableBase<FORMCODESRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnIDCLASSIF;

            private global::System.Data.DataColumn columnPARTNAME;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnEMAILABLE;

            private global::System.Data.DataColumn columnCANDUPLICATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCODESDataTable() {
                this.TableName = "FORMCODES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCODESDataTable(global::System.Data.DataTable table) {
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
            protected FORMCODESDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn IDCLASSIFColumn {
                get {
                    return this.columnIDCLASSIF;
                }
            }

            public global::System.Data.DataColumn PARTNAMEColumn {
                get {
                    return this.columnPARTNAME;
                }
            }

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            public global::System.Data.DataColumn EMAILABLEColumn {
                get {
                    return this.columnEMAILABLE;
                }
            }

            public global::System.Data.DataColumn CANDUPLICATEColumn {
                get {
                    return this.columnCANDUPLICATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMCODESRow this[int index] {
                get {
                    return ((FORMCODESRow)(this.Rows[index]));
                }
            }

            public event FORMCODESRowChangeEventHandler FORMCODESRowChanging;

            public event FORMCODESRowChangeEventHandler FORMCODESRowChanged;

            public event FORMCODESRowChangeEventHandler FORMCODESRowDeleting;

            public event FORMCODESRowChangeEventHandler FORMCODESRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMCODESRow(FORMCODESRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCODESRow AddFORMCODESRow(string CHARCODE, long CODE, string NAME, long IDCLASSIF, string PARTNAME, global::System.DateTime DATEBEG, global::System.DateTime DATEEND, string EMAILABLE, string CANDUPLICATE) {
                FORMCODESRow rowFORMCODESRow = ((FORMCODESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CODE,
                        NAME,
                        IDCLASSIF,
                        PARTNAME,
                        DATEBEG,
                        DATEEND,
                        EMAILABLE,
                        CANDUPLICATE};
                rowFORMCODESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMCODESRow);
                return rowFORMCODESRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMCODESDataTable cln = ((FORMCODESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMCODESDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnIDCLASSIF = base.Columns["IDCLASSIF"];
                this.columnPARTNAME = base.Columns["PARTNAME"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnEMAILABLE = base.Columns["EMAILABLE"];
                this.columnCANDUPLICATE = base.Columns["CANDUPLICATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnIDCLASSIF = new global::System.Data.DataColumn("IDCLASSIF", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDCLASSIF);
                this.columnPARTNAME = new global::System.Data.DataColumn("PARTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNAME);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnEMAILABLE = new global::System.Data.DataColumn("EMAILABLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAILABLE);
                this.columnCANDUPLICATE = new global::System.Data.DataColumn("CANDUPLICATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCANDUPLICATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCODESRow NewFORMCODESRow() {
                return ((FORMCODESRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMCODESRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMCODESRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMCODESRowChanged != null)) {
                    this.FORMCODESRowChanged(this, new FORMCODESRowChangeEvent(((FORMCODESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMCODESRowChanging != null)) {
                    this.FORMCODESRowChanging(this, new FORMCODESRowChangeEvent(((FORMCODESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMCODESRowDeleted != null)) {
                    this.FORMCODESRowDeleted(this, new FORMCODESRowChangeEvent(((FORMCODESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMCODESRowDeleting != null)) {
                    this.FORMCODESRowDeleting(this, new FORMCODESRowChangeEvent(((FORMCODESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMCODESRow(FORMCODESRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMCODESDataTable";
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
        public partial class FORMDataTable : global::System.Data.TypedTableBase<FORMRow> {

            private global::System.Data.DataColumn columnNOTUSED;

            private global::System.Data.DataColumn columnCANDUPLICATE;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnGRPCODE;

            private global::System.Data.DataColumn columnSIGNCMPL;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnEMAILABLE;

            private global::System.Data.DataColumn columnTXTFILE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMDataTable() {
                this.TableName = "FORM";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMDataTable(global::System.Data.DataTable table) {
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
            protected FORMDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CANDUPLICATEColumn {
                get {
                    return this.columnCANDUPLICATE;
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

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn GRPCODEColumn {
                get {
                    return this.columnGRPCODE;
                }
            }

            public global::System.Data.DataColumn TXTFILEColumn {
                get {
                    return this.columnTXTFILE;
                }
            }

            public global::System.Data.DataColumn SIGNCMPLColumn {
                get {
                    return this.columnSIGNCMPL;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn EMAILABLEColumn {
                get {
                    return this.columnEMAILABLE;
                }
            }

            public global::System.Data.DataColumn NOTUSEDColumn {
                get {
                    return this.columnNOTUSED;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMRow this[int index] {
                get {
                    return ((FORMRow)(this.Rows[index]));
                }
            }

            public event FORMRowChangeEventHandler FORMRowChanging;

            public event FORMRowChangeEventHandler FORMRowChanged;

            public event FORMRowChangeEventHandler FORMRowDeleting;

            public event FORMRowChangeEventHandler FORMRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMRow(FORMRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMRow AddFORMRow(int CANDUPLICATE, string CHARCODE, long CODE, global::System.DateTime DATEBEG, string GRPCODE, int SIGNCMPL, string NAME, int EMAILABLE) {
                FORMRow rowFORMRow = ((FORMRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CANDUPLICATE,
                        CHARCODE,
                        CODE,
                        DATEBEG,
                        GRPCODE,
                        SIGNCMPL,
                        NAME,
                        EMAILABLE};
                rowFORMRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMRow);
                return rowFORMRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMDataTable cln = ((FORMDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnNOTUSED = base.Columns["NOTUSED"];
                this.columnCANDUPLICATE = base.Columns["CANDUPLICATE"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnGRPCODE = base.Columns["GRPCODE"];
                this.columnSIGNCMPL = base.Columns["SIGNCMPL"];
                this.columnNAME = base.Columns["NAME"];
                this.columnEMAILABLE = base.Columns["EMAILABLE"];
                this.columnTXTFILE = base.Columns["TXTFILE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnNOTUSED = new global::System.Data.DataColumn("NOTUSED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTUSED);
                this.columnCANDUPLICATE = new global::System.Data.DataColumn("CANDUPLICATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCANDUPLICATE);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnGRPCODE = new global::System.Data.DataColumn("GRPCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPCODE);
                this.columnSIGNCMPL = new global::System.Data.DataColumn("SIGNCMPL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNCMPL);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnEMAILABLE = new global::System.Data.DataColumn("EMAILABLE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAILABLE);
                this.columnTXTFILE = new global::System.Data.DataColumn("TXTFILE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTXTFILE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMRow NewFORMRow() {
                return ((FORMRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMRowChanged != null)) {
                    this.FORMRowChanged(this, new FORMRowChangeEvent(((FORMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMRowChanging != null)) {
                    this.FORMRowChanging(this, new FORMRowChangeEvent(((FORMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMRowDeleted != null)) {
                    this.FORMRowDeleted(this, new FORMRowChangeEvent(((FORMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMRowDeleting != null)) {
                    this.FORMRowDeleting(this, new FORMRowChangeEvent(((FORMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMRow(FORMRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMDataTable";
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
        public partial class FORMPACKAGEDataTable : global::System.Data.TypedTableBase<FORMPACKAGERow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnPRTNAME;

            private global::System.Data.DataColumn columnTBLNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPACKAGEDataTable() {
                this.TableName = "FORMPACKAGE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPACKAGEDataTable(global::System.Data.DataTable table) {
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
            protected FORMPACKAGEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn PRTNAMEColumn {
                get {
                    return this.columnPRTNAME;
                }
            }

            public global::System.Data.DataColumn TBLNAMEColumn {
                get {
                    return this.columnTBLNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMPACKAGERow this[int index] {
                get {
                    return ((FORMPACKAGERow)(this.Rows[index]));
                }
            }

            public event FORMPACKAGERowChangeEventHandler FORMPACKAGERowChanging;

            public event FORMPACKAGERowChangeEventHandler FORMPACKAGERowChanged;

            public event FORMPACKAGERowChangeEventHandler FORMPACKAGERowDeleting;

            public event FORMPACKAGERowChangeEventHandler FORMPACKAGERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMPACKAGERow(FORMPACKAGERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPACKAGERow AddFORMPACKAGERow(double CODE, string PRTNAME, string TBLNAME) {
                FORMPACKAGERow rowFORMPACKAGERow = ((FORMPACKAGERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        PRTNAME,
                        TBLNAME};
                rowFORMPACKAGERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMPACKAGERow);
                return rowFORMPACKAGERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPACKAGERow FindByCODE(double CODE) {
                return ((FORMPACKAGERow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMPACKAGEDataTable cln = ((FORMPACKAGEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMPACKAGEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnPRTNAME = base.Columns["PRTNAME"];
                this.columnTBLNAME = base.Columns["TBLNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnPRTNAME = new global::System.Data.DataColumn("PRTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRTNAME);
                this.columnTBLNAME = new global::System.Data.DataColumn("TBLNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTBLNAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCODE}, true));
                this.columnCODE.AllowDBNull = false;
                this.columnCODE.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPACKAGERow NewFORMPACKAGERow() {
                return ((FORMPACKAGERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMPACKAGERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMPACKAGERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMPACKAGERowChanged != null)) {
                    this.FORMPACKAGERowChanged(this, new FORMPACKAGERowChangeEvent(((FORMPACKAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMPACKAGERowChanging != null)) {
                    this.FORMPACKAGERowChanging(this, new FORMPACKAGERowChangeEvent(((FORMPACKAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMPACKAGERowDeleted != null)) {
                    this.FORMPACKAGERowDeleted(this, new FORMPACKAGERowChangeEvent(((FORMPACKAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMPACKAGERowDeleting != null)) {
                    this.FORMPACKAGERowDeleting(this, new FORMPACKAGERowChangeEvent(((FORMPACKAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMPACKAGERow(FORMPACKAGERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMPACKAGEDataTable";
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
        public partial class FORMPERIODDataTable : global::System.Data.TypedTableBase<FORMPERIODRow> {

            private global::System.Data.DataColumn columnPERIODCHECK;

            private global::System.Data.DataColumn columnPDATE;

            private global::System.Data.DataColumn columnPTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPERIODDataTable() {
                this.TableName = "FORMPERIOD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPERIODDataTable(global::System.Data.DataTable table) {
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
            protected FORMPERIODDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn PERIODCHECKColumn {
                get {
                    return this.columnPERIODCHECK;
                }
            }

            public global::System.Data.DataColumn PDATEColumn {
                get {
                    return this.columnPDATE;
                }
            }

            public global::System.Data.DataColumn PTYPEColumn {
                get {
                    return this.columnPTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMPERIODRow this[int index] {
                get {
                    return ((FORMPERIODRow)(this.Rows[index]));
                }
            }

            public event FORMPERIODRowChangeEventHandler FORMPERIODRowChanging;

            public event FORMPERIODRowChangeEventHandler FORMPERIODRowChanged;

            public event FORMPERIODRowChangeEventHandler FORMPERIODRowDeleting;

            public event FORMPERIODRowChangeEventHandler FORMPERIODRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMPERIODRow(FORMPERIODRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPERIODRow AddFORMPERIODRow(int PERIODCHECK, global::System.DateTime PDATE, int PTYPE) {
                FORMPERIODRow rowFORMPERIODRow = ((FORMPERIODRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PERIODCHECK,
                        PDATE,
                        PTYPE};
                rowFORMPERIODRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMPERIODRow);
                return rowFORMPERIODRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMPERIODDataTable cln = ((FORMPERIODDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMPERIODDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPERIODCHECK = base.Columns["PERIODCHECK"];
                this.columnPDATE = base.Columns["PDATE"];
                this.columnPTYPE = base.Columns["PTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPERIODCHECK = new global::System.Data.DataColumn("PERIODCHECK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIODCHECK);
                this.columnPDATE = new global::System.Data.DataColumn("PDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDATE);
                this.columnPTYPE = new global::System.Data.DataColumn("PTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTYPE);
                // the columns the properties dialog (FormBlankProperty) fills by name and IReps.GetPeriodTable, RecalculationCalForms set
                base.Columns.Add("PERIODNAME", typeof(string));
                base.Columns.Add("PRNAME", typeof(string));
                base.Columns.Add("BDATE", typeof(global::System.DateTime));
                base.Columns.Add("SDATE", typeof(global::System.DateTime));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPERIODRow NewFORMPERIODRow() {
                return ((FORMPERIODRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMPERIODRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMPERIODRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMPERIODRowChanged != null)) {
                    this.FORMPERIODRowChanged(this, new FORMPERIODRowChangeEvent(((FORMPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMPERIODRowChanging != null)) {
                    this.FORMPERIODRowChanging(this, new FORMPERIODRowChangeEvent(((FORMPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMPERIODRowDeleted != null)) {
                    this.FORMPERIODRowDeleted(this, new FORMPERIODRowChangeEvent(((FORMPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMPERIODRowDeleting != null)) {
                    this.FORMPERIODRowDeleting(this, new FORMPERIODRowChangeEvent(((FORMPERIODRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMPERIODRow(FORMPERIODRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMPERIODDataTable";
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
        public partial class FormPropertyDataTable : global::System.Data.TypedTableBase<FormPropertyRow> {

            private global::System.Data.DataColumn columnCanDuplicate;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCMPL;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnFLG;

            private global::System.Data.DataColumn columnFORM;

            private global::System.Data.DataColumn columnGROUPCMPL;

            private global::System.Data.DataColumn columnGRPCODE;

            private global::System.Data.DataColumn columnPARTCMPL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPropertyDataTable() {
                this.TableName = "FormProperty";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormPropertyDataTable(global::System.Data.DataTable table) {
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
            protected FormPropertyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CanDuplicateColumn {
                get {
                    return this.columnCanDuplicate;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CMPLColumn {
                get {
                    return this.columnCMPL;
                }
            }

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            public global::System.Data.DataColumn FLGColumn {
                get {
                    return this.columnFLG;
                }
            }

            public global::System.Data.DataColumn FORMColumn {
                get {
                    return this.columnFORM;
                }
            }

            public global::System.Data.DataColumn GROUPCMPLColumn {
                get {
                    return this.columnGROUPCMPL;
                }
            }

            public global::System.Data.DataColumn GRPCODEColumn {
                get {
                    return this.columnGRPCODE;
                }
            }

            public global::System.Data.DataColumn PARTCMPLColumn {
                get {
                    return this.columnPARTCMPL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FormPropertyRow this[int index] {
                get {
                    return ((FormPropertyRow)(this.Rows[index]));
                }
            }

            public event FormPropertyRowChangeEventHandler FormPropertyRowChanging;

            public event FormPropertyRowChangeEventHandler FormPropertyRowChanged;

            public event FormPropertyRowChangeEventHandler FormPropertyRowDeleting;

            public event FormPropertyRowChangeEventHandler FormPropertyRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFormPropertyRow(FormPropertyRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPropertyRow AddFormPropertyRow(int CanDuplicate, string CHARCODE, int CMPL, global::System.DateTime DATEBEG, global::System.DateTime DATEEND, string FLG, long FORM, string GROUPCMPL, string GRPCODE, string PARTCMPL) {
                FormPropertyRow rowFormPropertyRow = ((FormPropertyRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CanDuplicate,
                        CHARCODE,
                        CMPL,
                        DATEBEG,
                        DATEEND,
                        FLG,
                        FORM,
                        GROUPCMPL,
                        GRPCODE,
                        PARTCMPL};
                rowFormPropertyRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFormPropertyRow);
                return rowFormPropertyRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FormPropertyDataTable cln = ((FormPropertyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FormPropertyDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCanDuplicate = base.Columns["CanDuplicate"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCMPL = base.Columns["CMPL"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnFLG = base.Columns["FLG"];
                this.columnFORM = base.Columns["FORM"];
                this.columnGROUPCMPL = base.Columns["GROUPCMPL"];
                this.columnGRPCODE = base.Columns["GRPCODE"];
                this.columnPARTCMPL = base.Columns["PARTCMPL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCanDuplicate = new global::System.Data.DataColumn("CanDuplicate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanDuplicate);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCMPL = new global::System.Data.DataColumn("CMPL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCMPL);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnFLG = new global::System.Data.DataColumn("FLG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLG);
                this.columnFORM = new global::System.Data.DataColumn("FORM", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORM);
                this.columnGROUPCMPL = new global::System.Data.DataColumn("GROUPCMPL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPCMPL);
                this.columnGRPCODE = new global::System.Data.DataColumn("GRPCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPCODE);
                this.columnPARTCMPL = new global::System.Data.DataColumn("PARTCMPL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCMPL);
                // the columns of IReps.GetFormProperty that the properties dialog (FormBlankProperty) binds and sets by name
                foreach (string name in new[] { "PART", "GRP", "TEST", "NOTUSED", "EMAILABLE", "UM", "EMPTYTYPE", "EMPTYTYPEALL", "FORMCLS", "JAN", "FEB", "MAR", "QUART1", "APR", "MAY", "JUN", "QUART2", "HALF1",
                    "JUL", "AUG", "SEP", "QUART3", "MONTH9", "OKT", "NOV", "DECEMB", "QUART4", "HALF2", "ISYEAR" })
                    base.Columns.Add(name, typeof(int));
                foreach (string name in new[] { "NAME", "TXTFILE", "WINFILE", "REASON", "CMPLNAME", "YEARMONTH" })
                    base.Columns.Add(name, typeof(string));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPropertyRow NewFormPropertyRow() {
                return ((FormPropertyRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FormPropertyRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FormPropertyRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FormPropertyRowChanged != null)) {
                    this.FormPropertyRowChanged(this, new FormPropertyRowChangeEvent(((FormPropertyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FormPropertyRowChanging != null)) {
                    this.FormPropertyRowChanging(this, new FormPropertyRowChangeEvent(((FormPropertyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FormPropertyRowDeleted != null)) {
                    this.FormPropertyRowDeleted(this, new FormPropertyRowChangeEvent(((FormPropertyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FormPropertyRowDeleting != null)) {
                    this.FormPropertyRowDeleting(this, new FormPropertyRowChangeEvent(((FormPropertyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFormPropertyRow(FormPropertyRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FormPropertyDataTable";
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
        public partial class FormPRTDataTable : global::System.Data.TypedTableBase<FormPRTRow> {

            private global::System.Data.DataColumn columnGROUPCODE;

            private global::System.Data.DataColumn columnGROUPNAME;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnPARTNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPRTDataTable() {
                this.TableName = "FormPRT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormPRTDataTable(global::System.Data.DataTable table) {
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
            protected FormPRTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn GROUPCODEColumn {
                get {
                    return this.columnGROUPCODE;
                }
            }

            public global::System.Data.DataColumn GROUPNAMEColumn {
                get {
                    return this.columnGROUPNAME;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn PARTNAMEColumn {
                get {
                    return this.columnPARTNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FormPRTRow this[int index] {
                get {
                    return ((FormPRTRow)(this.Rows[index]));
                }
            }

            public event FormPRTRowChangeEventHandler FormPRTRowChanging;

            public event FormPRTRowChangeEventHandler FormPRTRowChanged;

            public event FormPRTRowChangeEventHandler FormPRTRowDeleting;

            public event FormPRTRowChangeEventHandler FormPRTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFormPRTRow(FormPRTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPRTRow AddFormPRTRow(int GROUPCODE, string GROUPNAME, int PARTCODE, string PARTNAME) {
                FormPRTRow rowFormPRTRow = ((FormPRTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GROUPCODE,
                        GROUPNAME,
                        PARTCODE,
                        PARTNAME};
                rowFormPRTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFormPRTRow);
                return rowFormPRTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FormPRTDataTable cln = ((FormPRTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FormPRTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnGROUPCODE = base.Columns["GROUPCODE"];
                this.columnGROUPNAME = base.Columns["GROUPNAME"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnPARTNAME = base.Columns["PARTNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnGROUPCODE = new global::System.Data.DataColumn("GROUPCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPCODE);
                this.columnGROUPNAME = new global::System.Data.DataColumn("GROUPNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPNAME);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnPARTNAME = new global::System.Data.DataColumn("PARTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPRTRow NewFormPRTRow() {
                return ((FormPRTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FormPRTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FormPRTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FormPRTRowChanged != null)) {
                    this.FormPRTRowChanged(this, new FormPRTRowChangeEvent(((FormPRTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FormPRTRowChanging != null)) {
                    this.FormPRTRowChanging(this, new FormPRTRowChangeEvent(((FormPRTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FormPRTRowDeleted != null)) {
                    this.FormPRTRowDeleted(this, new FormPRTRowChangeEvent(((FormPRTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FormPRTRowDeleting != null)) {
                    this.FormPRTRowDeleting(this, new FormPRTRowChangeEvent(((FormPRTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFormPRTRow(FormPRTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FormPRTDataTable";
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
        public partial class FORMPRTUSRDataTable : global::System.Data.TypedTableBase<FORMPRTUSRRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnFORM;

            private global::System.Data.DataColumn columnGRP;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnPART;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTUSRDataTable() {
                this.TableName = "FORMPRTUSR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPRTUSRDataTable(global::System.Data.DataTable table) {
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
            protected FORMPRTUSRDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn PARTColumn {
                get {
                    return this.columnPART;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn FORMColumn {
                get {
                    return this.columnFORM;
                }
            }

            public global::System.Data.DataColumn GRPColumn {
                get {
                    return this.columnGRP;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMPRTUSRRow this[int index] {
                get {
                    return ((FORMPRTUSRRow)(this.Rows[index]));
                }
            }

            public event FORMPRTUSRRowChangeEventHandler FORMPRTUSRRowChanging;

            public event FORMPRTUSRRowChangeEventHandler FORMPRTUSRRowChanged;

            public event FORMPRTUSRRowChangeEventHandler FORMPRTUSRRowDeleting;

            public event FORMPRTUSRRowChangeEventHandler FORMPRTUSRRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMPRTUSRRow(FORMPRTUSRRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMPRTUSRDataTable cln = ((FORMPRTUSRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMPRTUSRDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnFORM = base.Columns["FORM"];
                this.columnGRP = base.Columns["GRP"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnPART = base.Columns["PART"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnFORM = new global::System.Data.DataColumn("FORM", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORM);
                this.columnGRP = new global::System.Data.DataColumn("GRP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRP);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnPART = new global::System.Data.DataColumn("PART", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPART);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTUSRRow NewFORMPRTUSRRow() {
                return ((FORMPRTUSRRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMPRTUSRRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMPRTUSRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMPRTUSRRowChanged != null)) {
                    this.FORMPRTUSRRowChanged(this, new FORMPRTUSRRowChangeEvent(((FORMPRTUSRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMPRTUSRRowChanging != null)) {
                    this.FORMPRTUSRRowChanging(this, new FORMPRTUSRRowChangeEvent(((FORMPRTUSRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMPRTUSRRowDeleted != null)) {
                    this.FORMPRTUSRRowDeleted(this, new FORMPRTUSRRowChangeEvent(((FORMPRTUSRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMPRTUSRRowDeleting != null)) {
                    this.FORMPRTUSRRowDeleting(this, new FORMPRTUSRRowChangeEvent(((FORMPRTUSRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMPRTUSRRow(FORMPRTUSRRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMPRTUSRDataTable";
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
        public partial class FORMQUDataTable : global::System.Data.TypedTableBase<FORMQURow> {

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnTEXTQU;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMQUDataTable() {
                this.TableName = "FORMQU";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMQUDataTable(global::System.Data.DataTable table) {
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
            protected FORMQUDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn TEXTQUColumn {
                get {
                    return this.columnTEXTQU;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMQURow this[int index] {
                get {
                    return ((FORMQURow)(this.Rows[index]));
                }
            }

            public event FORMQURowChangeEventHandler FORMQURowChanging;

            public event FORMQURowChangeEventHandler FORMQURowChanged;

            public event FORMQURowChangeEventHandler FORMQURowDeleting;

            public event FORMQURowChangeEventHandler FORMQURowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMQURow(FORMQURow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMQURow AddFORMQURow(int NUM, string TEXTQU) {
                FORMQURow rowFORMQURow = ((FORMQURow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        NUM,
                        TEXTQU};
                rowFORMQURow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMQURow);
                return rowFORMQURow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMQUDataTable cln = ((FORMQUDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMQUDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnNUM = base.Columns["NUM"];
                this.columnTEXTQU = base.Columns["TEXTQU"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnTEXTQU = new global::System.Data.DataColumn("TEXTQU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEXTQU);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMQURow NewFORMQURow() {
                return ((FORMQURow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMQURow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMQURow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMQURowChanged != null)) {
                    this.FORMQURowChanged(this, new FORMQURowChangeEvent(((FORMQURow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMQURowChanging != null)) {
                    this.FORMQURowChanging(this, new FORMQURowChangeEvent(((FORMQURow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMQURowDeleted != null)) {
                    this.FORMQURowDeleted(this, new FORMQURowChangeEvent(((FORMQURow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMQURowDeleting != null)) {
                    this.FORMQURowDeleting(this, new FORMQURowChangeEvent(((FORMQURow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMQURow(FORMQURow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMQUDataTable";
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
        public partial class PARTDataTable : global::System.Data.TypedTableBase<PARTRow> {

            private global::System.Data.DataColumn columnCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTDataTable() {
                this.TableName = "PART";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PARTDataTable(global::System.Data.DataTable table) {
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
            protected PARTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PARTRow this[int index] {
                get {
                    return ((PARTRow)(this.Rows[index]));
                }
            }

            public event PARTRowChangeEventHandler PARTRowChanging;

            public event PARTRowChangeEventHandler PARTRowChanged;

            public event PARTRowChangeEventHandler PARTRowDeleting;

            public event PARTRowChangeEventHandler PARTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPARTRow(PARTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PARTDataTable cln = ((PARTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PARTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTRow NewPARTRow() {
                return ((PARTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PARTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PARTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PARTRowChanged != null)) {
                    this.PARTRowChanged(this, new PARTRowChangeEvent(((PARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PARTRowChanging != null)) {
                    this.PARTRowChanging(this, new PARTRowChangeEvent(((PARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PARTRowDeleted != null)) {
                    this.PARTRowDeleted(this, new PARTRowChangeEvent(((PARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PARTRowDeleting != null)) {
                    this.PARTRowDeleting(this, new PARTRowChangeEvent(((PARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePARTRow(PARTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "PARTDataTable";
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
        public partial class REPCODEDataTable : global::System.Data.TypedTableBase<REPCODERow> {

            private global::System.Data.DataColumn columnCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCODEDataTable() {
                this.TableName = "REPCODE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCODEDataTable(global::System.Data.DataTable table) {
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
            protected REPCODEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public REPCODERow this[int index] {
                get {
                    return ((REPCODERow)(this.Rows[index]));
                }
            }

            public event REPCODERowChangeEventHandler REPCODERowChanging;

            public event REPCODERowChangeEventHandler REPCODERowChanged;

            public event REPCODERowChangeEventHandler REPCODERowDeleting;

            public event REPCODERowChangeEventHandler REPCODERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREPCODERow(REPCODERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REPCODEDataTable cln = ((REPCODEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REPCODEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCODERow NewREPCODERow() {
                return ((REPCODERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REPCODERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REPCODERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REPCODERowChanged != null)) {
                    this.REPCODERowChanged(this, new REPCODERowChangeEvent(((REPCODERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REPCODERowChanging != null)) {
                    this.REPCODERowChanging(this, new REPCODERowChangeEvent(((REPCODERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REPCODERowDeleted != null)) {
                    this.REPCODERowDeleted(this, new REPCODERowChangeEvent(((REPCODERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REPCODERowDeleting != null)) {
                    this.REPCODERowDeleting(this, new REPCODERowChangeEvent(((REPCODERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREPCODERow(REPCODERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "REPCODEDataTable";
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
        public partial class FORMPRTJOINDataTable : global::System.Data.TypedTableBase<FORMPRTJOINRow> {

            private global::System.Data.DataColumn columnFORMCODE;

            private global::System.Data.DataColumn columnFORMNAME;

            private global::System.Data.DataColumn columnFORMCHARCODE;

            private global::System.Data.DataColumn columnGROUPCODE;

            private global::System.Data.DataColumn columnGROUPNAME;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnPARTNAME;

            private global::System.Data.DataColumn columnFORMGRPCODE;

            private global::System.Data.DataColumn columnISSELECTED;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDATEEND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTJOINDataTable() {
                this.TableName = "FORMPRTJOIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPRTJOINDataTable(global::System.Data.DataTable table) {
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
            protected FORMPRTJOINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn FORMCODEColumn {
                get {
                    return this.columnFORMCODE;
                }
            }

            public global::System.Data.DataColumn FORMNAMEColumn {
                get {
                    return this.columnFORMNAME;
                }
            }

            public global::System.Data.DataColumn FORMCHARCODEColumn {
                get {
                    return this.columnFORMCHARCODE;
                }
            }

            public global::System.Data.DataColumn GROUPCODEColumn {
                get {
                    return this.columnGROUPCODE;
                }
            }

            public global::System.Data.DataColumn GROUPNAMEColumn {
                get {
                    return this.columnGROUPNAME;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn PARTNAMEColumn {
                get {
                    return this.columnPARTNAME;
                }
            }

            public global::System.Data.DataColumn FORMGRPCODEColumn {
                get {
                    return this.columnFORMGRPCODE;
                }
            }

            public global::System.Data.DataColumn ISSELECTEDColumn {
                get {
                    return this.columnISSELECTED;
                }
            }

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FORMPRTJOINRow this[int index] {
                get {
                    return ((FORMPRTJOINRow)(this.Rows[index]));
                }
            }

            public event FORMPRTJOINRowChangeEventHandler FORMPRTJOINRowChanging;

            public event FORMPRTJOINRowChangeEventHandler FORMPRTJOINRowChanged;

            public event FORMPRTJOINRowChangeEventHandler FORMPRTJOINRowDeleting;

            public event FORMPRTJOINRowChangeEventHandler FORMPRTJOINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFORMPRTJOINRow(FORMPRTJOINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTJOINRow AddFORMPRTJOINRow() {
                FORMPRTJOINRow rowFORMPRTJOINRow = ((FORMPRTJOINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowFORMPRTJOINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORMPRTJOINRow);
                return rowFORMPRTJOINRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FORMPRTJOINDataTable cln = ((FORMPRTJOINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORMPRTJOINDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFORMCODE = base.Columns["FORMCODE"];
                this.columnFORMNAME = base.Columns["FORMNAME"];
                this.columnFORMCHARCODE = base.Columns["FORMCHARCODE"];
                this.columnGROUPCODE = base.Columns["GROUPCODE"];
                this.columnGROUPNAME = base.Columns["GROUPNAME"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnPARTNAME = base.Columns["PARTNAME"];
                this.columnFORMGRPCODE = base.Columns["FORMGRPCODE"];
                this.columnISSELECTED = base.Columns["ISSELECTED"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDATEEND = base.Columns["DATEEND"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFORMCODE = new global::System.Data.DataColumn("FORMCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMCODE);
                this.columnFORMNAME = new global::System.Data.DataColumn("FORMNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMNAME);
                this.columnFORMCHARCODE = new global::System.Data.DataColumn("FORMCHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMCHARCODE);
                this.columnGROUPCODE = new global::System.Data.DataColumn("GROUPCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPCODE);
                this.columnGROUPNAME = new global::System.Data.DataColumn("GROUPNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPNAME);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnPARTNAME = new global::System.Data.DataColumn("PARTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNAME);
                this.columnFORMGRPCODE = new global::System.Data.DataColumn("FORMGRPCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMGRPCODE);
                this.columnISSELECTED = new global::System.Data.DataColumn("ISSELECTED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSELECTED);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTJOINRow NewFORMPRTJOINRow() {
                return ((FORMPRTJOINRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORMPRTJOINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FORMPRTJOINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORMPRTJOINRowChanged != null)) {
                    this.FORMPRTJOINRowChanged(this, new FORMPRTJOINRowChangeEvent(((FORMPRTJOINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORMPRTJOINRowChanging != null)) {
                    this.FORMPRTJOINRowChanging(this, new FORMPRTJOINRowChangeEvent(((FORMPRTJOINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORMPRTJOINRowDeleted != null)) {
                    this.FORMPRTJOINRowDeleted(this, new FORMPRTJOINRowChangeEvent(((FORMPRTJOINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORMPRTJOINRowDeleting != null)) {
                    this.FORMPRTJOINRowDeleting(this, new FORMPRTJOINRowChangeEvent(((FORMPRTJOINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFORMPRTJOINRow(FORMPRTJOINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                TmplDS ds = new TmplDS();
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
                attribute2.FixedValue = "FORMPRTJOINDataTable";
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
        public partial class FORMANSRow : global::System.Data.DataRow {

            private FORMANSDataTable tableFORMANS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMANSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMANS = ((FORMANSDataTable)(this.Table));
            }

            public string FORMGRPCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORMANS.FORMGRPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMGRPCODE\' в таблице \'FORMANS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMANS.FORMGRPCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMGRPCODENull() {
                return this.IsNull(this.tableFORMANS.FORMGRPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMGRPCODENull() {
                this[this.tableFORMANS.FORMGRPCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMCMPLRow : global::System.Data.DataRow {

            private FORMCMPLDataTable tableFORMCMPL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCMPLRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMCMPL = ((FORMCMPLDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORMCMPL.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FORMCMPL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCMPL.CHARCODEColumn] = value;
                }
            }

            public long FORMCODE {
                get {
                    try {
                        return ((long)(this[this.tableFORMCMPL.FORMCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMCODE\' в таблице \'FORMCMPL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCMPL.FORMCODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMCMPL.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FORMCMPL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCMPL.NAMEColumn] = value;
                }
            }

            public bool SELECTED {
                get {
                    try {
                        return ((bool)(this[this.tableFORMCMPL.SELECTEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SELECTED\' в таблице \'FORMCMPL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCMPL.SELECTEDColumn] = value;
                }
            }

            public int CREATED {
                get {
                    try {
                        return ((int)(this[this.tableFORMCMPL.CREATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CREATED\' в таблице \'FORMCMPL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCMPL.CREATEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFORMCMPL.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFORMCMPL.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMCODENull() {
                return this.IsNull(this.tableFORMCMPL.FORMCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMCODENull() {
                this[this.tableFORMCMPL.FORMCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFORMCMPL.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFORMCMPL.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSELECTEDNull() {
                return this.IsNull(this.tableFORMCMPL.SELECTEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSELECTEDNull() {
                this[this.tableFORMCMPL.SELECTEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCREATEDNull() {
                return this.IsNull(this.tableFORMCMPL.CREATEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCREATEDNull() {
                this[this.tableFORMCMPL.CREATEDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMCNTRow : global::System.Data.DataRow {

            private FORMCNTDataTable tableFORMCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMCNT = ((FORMCNTDataTable)(this.Table));
            }

            public int FROMCNT {
                get {
                    try {
                        return ((int)(this[this.tableFORMCNT.FROMCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FROMCNT\' в таблице \'FORMCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCNT.FROMCNTColumn] = value;
                }
            }

            public bool ISCUSTOMCNT {
                get {
                    try {
                        return ((bool)(this[this.tableFORMCNT.ISCUSTOMCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCUSTOMCNT\' в таблице \'FORMCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCNT.ISCUSTOMCNTColumn] = value;
                }
            }

            public global::System.DateTime PERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFORMCNT.PERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERDATE\' в таблице \'FORMCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCNT.PERDATEColumn] = value;
                }
            }

            public short PERTYPE {
                get {
                    try {
                        return ((short)(this[this.tableFORMCNT.PERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPE\' в таблице \'FORMCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCNT.PERTYPEColumn] = value;
                }
            }

            public int TOCNT {
                get {
                    try {
                        return ((int)(this[this.tableFORMCNT.TOCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TOCNT\' в таблице \'FORMCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCNT.TOCNTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFROMCNTNull() {
                return this.IsNull(this.tableFORMCNT.FROMCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFROMCNTNull() {
                this[this.tableFORMCNT.FROMCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCUSTOMCNTNull() {
                return this.IsNull(this.tableFORMCNT.ISCUSTOMCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCUSTOMCNTNull() {
                this[this.tableFORMCNT.ISCUSTOMCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERDATENull() {
                return this.IsNull(this.tableFORMCNT.PERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERDATENull() {
                this[this.tableFORMCNT.PERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPENull() {
                return this.IsNull(this.tableFORMCNT.PERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPENull() {
                this[this.tableFORMCNT.PERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTOCNTNull() {
                return this.IsNull(this.tableFORMCNT.TOCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTOCNTNull() {
                this[this.tableFORMCNT.TOCNTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMCODESRow : global::System.Data.DataRow {

            private FORMCODESDataTable tableFORMCODES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMCODESRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMCODES = ((FORMCODESDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORMCODES.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.CHARCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFORMCODES.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.CODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMCODES.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.NAMEColumn] = value;
                }
            }

            public long IDCLASSIF {
                get {
                    try {
                        return ((long)(this[this.tableFORMCODES.IDCLASSIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDCLASSIF\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.IDCLASSIFColumn] = value;
                }
            }

            public string PARTNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMCODES.PARTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNAME\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.PARTNAMEColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFORMCODES.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.DATEBEGColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFORMCODES.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.DATEENDColumn] = value;
                }
            }

            public string EMAILABLE {
                get {
                    try {
                        return ((string)(this[this.tableFORMCODES.EMAILABLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAILABLE\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.EMAILABLEColumn] = value;
                }
            }

            public string CANDUPLICATE {
                get {
                    try {
                        return ((string)(this[this.tableFORMCODES.CANDUPLICATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CANDUPLICATE\' в таблице \'FORMCODES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMCODES.CANDUPLICATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFORMCODES.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFORMCODES.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFORMCODES.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFORMCODES.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFORMCODES.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFORMCODES.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDCLASSIFNull() {
                return this.IsNull(this.tableFORMCODES.IDCLASSIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDCLASSIFNull() {
                this[this.tableFORMCODES.IDCLASSIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNAMENull() {
                return this.IsNull(this.tableFORMCODES.PARTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNAMENull() {
                this[this.tableFORMCODES.PARTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableFORMCODES.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableFORMCODES.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableFORMCODES.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableFORMCODES.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILABLENull() {
                return this.IsNull(this.tableFORMCODES.EMAILABLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILABLENull() {
                this[this.tableFORMCODES.EMAILABLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCANDUPLICATENull() {
                return this.IsNull(this.tableFORMCODES.CANDUPLICATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCANDUPLICATENull() {
                this[this.tableFORMCODES.CANDUPLICATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMRow : global::System.Data.DataRow {

            private FORMDataTable tableFORM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORM = ((FORMDataTable)(this.Table));
            }

            public int CANDUPLICATE {
                get {
                    try {
                        return ((int)(this[this.tableFORM.CANDUPLICATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CANDUPLICATE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.CANDUPLICATEColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.CHARCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFORM.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.CODEColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFORM.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.DATEBEGColumn] = value;
                }
            }

            public string GRPCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM.GRPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPCODE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.GRPCODEColumn] = value;
                }
            }

            public int SIGNCMPL {
                get {
                    try {
                        return ((int)(this[this.tableFORM.SIGNCMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNCMPL\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.SIGNCMPLColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.NAMEColumn] = value;
                }
            }

            public int EMAILABLE {
                get {
                    try {
                        return ((int)(this[this.tableFORM.EMAILABLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAILABLE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.EMAILABLEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCANDUPLICATENull() {
                return this.IsNull(this.tableFORM.CANDUPLICATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCANDUPLICATENull() {
                this[this.tableFORM.CANDUPLICATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFORM.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFORM.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFORM.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFORM.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableFORM.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableFORM.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPCODENull() {
                return this.IsNull(this.tableFORM.GRPCODEColumn);
            }

            public string TXTFILE {
                get {
                    try {
                        return ((string)(this[this.tableFORM.TXTFILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TXTFILE\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.TXTFILEColumn] = value;
                }
            }

            public bool IsTXTFILENull() {
                return this.IsNull(this.tableFORM.TXTFILEColumn);
            }

            public void SetTXTFILENull() {
                this[this.tableFORM.TXTFILEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPCODENull() {
                this[this.tableFORM.GRPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNCMPLNull() {
                return this.IsNull(this.tableFORM.SIGNCMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNCMPLNull() {
                this[this.tableFORM.SIGNCMPLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFORM.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFORM.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILABLENull() {
                return this.IsNull(this.tableFORM.EMAILABLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILABLENull() {
                this[this.tableFORM.EMAILABLEColumn] = global::System.Convert.DBNull;
            }
            /// <summary>1 when the template is no longer used (copying the document is blocked).</summary>
            public int NOTUSED {
                get {
                    try {
                        return ((int)(this[this.tableFORM.NOTUSEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTUSED\' в таблице \'FORM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORM.NOTUSEDColumn] = value;
                }
            }

            public bool IsNOTUSEDNull() {
                return this.IsNull(this.tableFORM.NOTUSEDColumn);
            }

            public void SetNOTUSEDNull() {
                this[this.tableFORM.NOTUSEDColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMPACKAGERow : global::System.Data.DataRow {

            private FORMPACKAGEDataTable tableFORMPACKAGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPACKAGERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMPACKAGE = ((FORMPACKAGEDataTable)(this.Table));
            }

            public double CODE {
                get {
                    return ((double)(this[this.tableFORMPACKAGE.CODEColumn]));
                }
                set {
                    this[this.tableFORMPACKAGE.CODEColumn] = value;
                }
            }

            public string PRTNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMPACKAGE.PRTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRTNAME\' в таблице \'FORMPACKAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPACKAGE.PRTNAMEColumn] = value;
                }
            }

            public string TBLNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMPACKAGE.TBLNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TBLNAME\' в таблице \'FORMPACKAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPACKAGE.TBLNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRTNAMENull() {
                return this.IsNull(this.tableFORMPACKAGE.PRTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRTNAMENull() {
                this[this.tableFORMPACKAGE.PRTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTBLNAMENull() {
                return this.IsNull(this.tableFORMPACKAGE.TBLNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTBLNAMENull() {
                this[this.tableFORMPACKAGE.TBLNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMPERIODRow : global::System.Data.DataRow {

            private FORMPERIODDataTable tableFORMPERIOD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPERIODRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMPERIOD = ((FORMPERIODDataTable)(this.Table));
            }

            public int PERIODCHECK {
                get {
                    try {
                        return ((int)(this[this.tableFORMPERIOD.PERIODCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIODCHECK\' в таблице \'FORMPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPERIOD.PERIODCHECKColumn] = value;
                }
            }

            public global::System.DateTime PDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFORMPERIOD.PDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDATE\' в таблице \'FORMPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPERIOD.PDATEColumn] = value;
                }
            }

            public int PTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFORMPERIOD.PTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTYPE\' в таблице \'FORMPERIOD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPERIOD.PTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERIODCHECKNull() {
                return this.IsNull(this.tableFORMPERIOD.PERIODCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERIODCHECKNull() {
                this[this.tableFORMPERIOD.PERIODCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDATENull() {
                return this.IsNull(this.tableFORMPERIOD.PDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDATENull() {
                this[this.tableFORMPERIOD.PDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTYPENull() {
                return this.IsNull(this.tableFORMPERIOD.PTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTYPENull() {
                this[this.tableFORMPERIOD.PTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FormPropertyRow : global::System.Data.DataRow {

            private FormPropertyDataTable tableFormProperty;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormPropertyRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFormProperty = ((FormPropertyDataTable)(this.Table));
            }

            public int CanDuplicate {
                get {
                    try {
                        return ((int)(this[this.tableFormProperty.CanDuplicateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CanDuplicate\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.CanDuplicateColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFormProperty.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.CHARCODEColumn] = value;
                }
            }

            public int CMPL {
                get {
                    try {
                        return ((int)(this[this.tableFormProperty.CMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CMPL\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.CMPLColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFormProperty.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.DATEBEGColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFormProperty.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.DATEENDColumn] = value;
                }
            }

            public string FLG {
                get {
                    try {
                        return ((string)(this[this.tableFormProperty.FLGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLG\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.FLGColumn] = value;
                }
            }

            public long FORM {
                get {
                    try {
                        return ((long)(this[this.tableFormProperty.FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORM\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.FORMColumn] = value;
                }
            }

            public string GROUPCMPL {
                get {
                    try {
                        return ((string)(this[this.tableFormProperty.GROUPCMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPCMPL\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.GROUPCMPLColumn] = value;
                }
            }

            public string GRPCODE {
                get {
                    try {
                        return ((string)(this[this.tableFormProperty.GRPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPCODE\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.GRPCODEColumn] = value;
                }
            }

            public string PARTCMPL {
                get {
                    try {
                        return ((string)(this[this.tableFormProperty.PARTCMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCMPL\' в таблице \'FormProperty\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormProperty.PARTCMPLColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCanDuplicateNull() {
                return this.IsNull(this.tableFormProperty.CanDuplicateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCanDuplicateNull() {
                this[this.tableFormProperty.CanDuplicateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFormProperty.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFormProperty.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCMPLNull() {
                return this.IsNull(this.tableFormProperty.CMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCMPLNull() {
                this[this.tableFormProperty.CMPLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableFormProperty.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableFormProperty.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableFormProperty.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableFormProperty.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLGNull() {
                return this.IsNull(this.tableFormProperty.FLGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLGNull() {
                this[this.tableFormProperty.FLGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMNull() {
                return this.IsNull(this.tableFormProperty.FORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMNull() {
                this[this.tableFormProperty.FORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGROUPCMPLNull() {
                return this.IsNull(this.tableFormProperty.GROUPCMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGROUPCMPLNull() {
                this[this.tableFormProperty.GROUPCMPLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPCODENull() {
                return this.IsNull(this.tableFormProperty.GRPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPCODENull() {
                this[this.tableFormProperty.GRPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCMPLNull() {
                return this.IsNull(this.tableFormProperty.PARTCMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCMPLNull() {
                this[this.tableFormProperty.PARTCMPLColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FormPRTRow : global::System.Data.DataRow {

            private FormPRTDataTable tableFormPRT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormPRTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFormPRT = ((FormPRTDataTable)(this.Table));
            }

            public int GROUPCODE {
                get {
                    try {
                        return ((int)(this[this.tableFormPRT.GROUPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPCODE\' в таблице \'FormPRT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormPRT.GROUPCODEColumn] = value;
                }
            }

            public string GROUPNAME {
                get {
                    try {
                        return ((string)(this[this.tableFormPRT.GROUPNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPNAME\' в таблице \'FormPRT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormPRT.GROUPNAMEColumn] = value;
                }
            }

            public int PARTCODE {
                get {
                    try {
                        return ((int)(this[this.tableFormPRT.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'FormPRT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormPRT.PARTCODEColumn] = value;
                }
            }

            public string PARTNAME {
                get {
                    try {
                        return ((string)(this[this.tableFormPRT.PARTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNAME\' в таблице \'FormPRT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFormPRT.PARTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGROUPCODENull() {
                return this.IsNull(this.tableFormPRT.GROUPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGROUPCODENull() {
                this[this.tableFormPRT.GROUPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGROUPNAMENull() {
                return this.IsNull(this.tableFormPRT.GROUPNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGROUPNAMENull() {
                this[this.tableFormPRT.GROUPNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableFormPRT.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableFormPRT.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNAMENull() {
                return this.IsNull(this.tableFormPRT.PARTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNAMENull() {
                this[this.tableFormPRT.PARTNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMPRTUSRRow : global::System.Data.DataRow {

            private FORMPRTUSRDataTable tableFORMPRTUSR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPRTUSRRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMPRTUSR = ((FORMPRTUSRDataTable)(this.Table));
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableFORMPRTUSR.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'FORMPRTUSR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTUSR.IDORGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableFORMPRTUSR.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableFORMPRTUSR.IDORGColumn] = global::System.Convert.DBNull;
            }

            /// <summary>The part of the forms that the organisation's set of blanks holds.</summary>
            public int PART {
                get {
                    try {
                        return ((int)(this[this.tableFORMPRTUSR.PARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PART\' в таблице \'FORMPRTUSR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTUSR.PARTColumn] = value;
                }
            }
            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFORMPRTUSR.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FORMPRTUSR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTUSR.CODEColumn] = value;
                }
            }

            public bool IsCODENull() {
                return this.IsNull(this.tableFORMPRTUSR.CODEColumn);
            }

            public void SetCODENull() {
                this[this.tableFORMPRTUSR.CODEColumn] = global::System.Convert.DBNull;
            }

            public long FORM {
                get {
                    try {
                        return ((long)(this[this.tableFORMPRTUSR.FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORM\' в таблице \'FORMPRTUSR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTUSR.FORMColumn] = value;
                }
            }

            public bool IsFORMNull() {
                return this.IsNull(this.tableFORMPRTUSR.FORMColumn);
            }

            public void SetFORMNull() {
                this[this.tableFORMPRTUSR.FORMColumn] = global::System.Convert.DBNull;
            }

            public int GRP {
                get {
                    try {
                        return ((int)(this[this.tableFORMPRTUSR.GRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRP\' в таблице \'FORMPRTUSR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTUSR.GRPColumn] = value;
                }
            }

            public bool IsGRPNull() {
                return this.IsNull(this.tableFORMPRTUSR.GRPColumn);
            }

            public void SetGRPNull() {
                this[this.tableFORMPRTUSR.GRPColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMQURow : global::System.Data.DataRow {

            private FORMQUDataTable tableFORMQU;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMQURow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMQU = ((FORMQUDataTable)(this.Table));
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableFORMQU.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'FORMQU\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMQU.NUMColumn] = value;
                }
            }

            public string TEXTQU {
                get {
                    try {
                        return ((string)(this[this.tableFORMQU.TEXTQUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TEXTQU\' в таблице \'FORMQU\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMQU.TEXTQUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableFORMQU.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableFORMQU.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTEXTQUNull() {
                return this.IsNull(this.tableFORMQU.TEXTQUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTEXTQUNull() {
                this[this.tableFORMQU.TEXTQUColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PARTRow : global::System.Data.DataRow {

            private PARTDataTable tablePART;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PARTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePART = ((PARTDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tablePART.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'PART\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePART.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tablePART.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tablePART.CODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class REPCODERow : global::System.Data.DataRow {

            private REPCODEDataTable tableREPCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCODERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREPCODE = ((REPCODEDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableREPCODE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'REPCODE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCODE.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableREPCODE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableREPCODE.CODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORMPRTJOINRow : global::System.Data.DataRow {

            private FORMPRTJOINDataTable tableFORMPRTJOIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FORMPRTJOINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFORMPRTJOIN = ((FORMPRTJOINDataTable)(this.Table));
            }
            /// <summary>The form's code.</summary>
            public long FORMCODE {
                get {
                    try {
                        return ((long)(this[this.tableFORMPRTJOIN.FORMCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMCODE\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.FORMCODEColumn] = value;
                }
            }

            public bool IsFORMCODENull() {
                return this.IsNull(this.tableFORMPRTJOIN.FORMCODEColumn);
            }

            public void SetFORMCODENull() {
                this[this.tableFORMPRTJOIN.FORMCODEColumn] = global::System.Convert.DBNull;
            }

            public string FORMNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMPRTJOIN.FORMNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMNAME\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.FORMNAMEColumn] = value;
                }
            }

            public bool IsFORMNAMENull() {
                return this.IsNull(this.tableFORMPRTJOIN.FORMNAMEColumn);
            }

            public void SetFORMNAMENull() {
                this[this.tableFORMPRTJOIN.FORMNAMEColumn] = global::System.Convert.DBNull;
            }

            public string FORMCHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORMPRTJOIN.FORMCHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMCHARCODE\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.FORMCHARCODEColumn] = value;
                }
            }

            public bool IsFORMCHARCODENull() {
                return this.IsNull(this.tableFORMPRTJOIN.FORMCHARCODEColumn);
            }

            public void SetFORMCHARCODENull() {
                this[this.tableFORMPRTJOIN.FORMCHARCODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>The group of the part that the form stands in.</summary>
            public int GROUPCODE {
                get {
                    try {
                        return ((int)(this[this.tableFORMPRTJOIN.GROUPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPCODE\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.GROUPCODEColumn] = value;
                }
            }

            public bool IsGROUPCODENull() {
                return this.IsNull(this.tableFORMPRTJOIN.GROUPCODEColumn);
            }

            public void SetGROUPCODENull() {
                this[this.tableFORMPRTJOIN.GROUPCODEColumn] = global::System.Convert.DBNull;
            }

            public string GROUPNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMPRTJOIN.GROUPNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GROUPNAME\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.GROUPNAMEColumn] = value;
                }
            }

            public bool IsGROUPNAMENull() {
                return this.IsNull(this.tableFORMPRTJOIN.GROUPNAMEColumn);
            }

            public void SetGROUPNAMENull() {
                this[this.tableFORMPRTJOIN.GROUPNAMEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>The part of the forms (the tree's node) that the form stands in.</summary>
            public int PARTCODE {
                get {
                    try {
                        return ((int)(this[this.tableFORMPRTJOIN.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.PARTCODEColumn] = value;
                }
            }

            public bool IsPARTCODENull() {
                return this.IsNull(this.tableFORMPRTJOIN.PARTCODEColumn);
            }

            public void SetPARTCODENull() {
                this[this.tableFORMPRTJOIN.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            public string PARTNAME {
                get {
                    try {
                        return ((string)(this[this.tableFORMPRTJOIN.PARTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNAME\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.PARTNAMEColumn] = value;
                }
            }

            public bool IsPARTNAMENull() {
                return this.IsNull(this.tableFORMPRTJOIN.PARTNAMEColumn);
            }

            public void SetPARTNAMENull() {
                this[this.tableFORMPRTJOIN.PARTNAMEColumn] = global::System.Convert.DBNull;
            }

            public string FORMGRPCODE {
                get {
                    try {
                        return ((string)(this[this.tableFORMPRTJOIN.FORMGRPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMGRPCODE\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.FORMGRPCODEColumn] = value;
                }
            }

            public bool IsFORMGRPCODENull() {
                return this.IsNull(this.tableFORMPRTJOIN.FORMGRPCODEColumn);
            }

            public void SetFORMGRPCODENull() {
                this[this.tableFORMPRTJOIN.FORMGRPCODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>Whether the organisation's set of blanks holds the form.</summary>
            public bool ISSELECTED {
                get {
                    try {
                        return ((bool)(this[this.tableFORMPRTJOIN.ISSELECTEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSELECTED\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.ISSELECTEDColumn] = value;
                }
            }

            public bool IsISSELECTEDNull() {
                return this.IsNull(this.tableFORMPRTJOIN.ISSELECTEDColumn);
            }

            public void SetISSELECTEDNull() {
                this[this.tableFORMPRTJOIN.ISSELECTEDColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DATEBEG {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableFORMPRTJOIN.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.DATEBEGColumn] = value;
                }
            }

            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableFORMPRTJOIN.DATEBEGColumn);
            }

            public void SetDATEBEGNull() {
                this[this.tableFORMPRTJOIN.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            /// <summary>The last day the form is in force.</summary>
            public System.DateTime DATEEND {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableFORMPRTJOIN.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'FORMPRTJOIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFORMPRTJOIN.DATEENDColumn] = value;
                }
            }

            public bool IsDATEENDNull() {
                return this.IsNull(this.tableFORMPRTJOIN.DATEENDColumn);
            }

            public void SetDATEENDNull() {
                this[this.tableFORMPRTJOIN.DATEENDColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FORMANSRowChangeEvent : global::System.EventArgs {

            private FORMANSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMANSRowChangeEvent(FORMANSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMANSRow Row {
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
        public class FORMCMPLRowChangeEvent : global::System.EventArgs {

            private FORMCMPLRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCMPLRowChangeEvent(FORMCMPLRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMCMPLRow Row {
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
        public class FORMCNTRowChangeEvent : global::System.EventArgs {

            private FORMCNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCNTRowChangeEvent(FORMCNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMCNTRow Row {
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
        public class FORMCODESRowChangeEvent : global::System.EventArgs {

            private FORMCODESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMCODESRowChangeEvent(FORMCODESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMCODESRow Row {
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
        public class FORMRowChangeEvent : global::System.EventArgs {

            private FORMRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMRowChangeEvent(FORMRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMRow Row {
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
        public class FORMPACKAGERowChangeEvent : global::System.EventArgs {

            private FORMPACKAGERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPACKAGERowChangeEvent(FORMPACKAGERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMPACKAGERow Row {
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
        public class FORMPERIODRowChangeEvent : global::System.EventArgs {

            private FORMPERIODRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPERIODRowChangeEvent(FORMPERIODRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMPERIODRow Row {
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
        public class FormPropertyRowChangeEvent : global::System.EventArgs {

            private FormPropertyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPropertyRowChangeEvent(FormPropertyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FormPropertyRow Row {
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
        public class FormPRTRowChangeEvent : global::System.EventArgs {

            private FormPRTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormPRTRowChangeEvent(FormPRTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FormPRTRow Row {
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
        public class FORMPRTUSRRowChangeEvent : global::System.EventArgs {

            private FORMPRTUSRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTUSRRowChangeEvent(FORMPRTUSRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMPRTUSRRow Row {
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
        public class FORMQURowChangeEvent : global::System.EventArgs {

            private FORMQURow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMQURowChangeEvent(FORMQURow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMQURow Row {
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
        public class PARTRowChangeEvent : global::System.EventArgs {

            private PARTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTRowChangeEvent(PARTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PARTRow Row {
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
        public class REPCODERowChangeEvent : global::System.EventArgs {

            private REPCODERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCODERowChangeEvent(REPCODERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public REPCODERow Row {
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
        public class FORMPRTJOINRowChangeEvent : global::System.EventArgs {

            private FORMPRTJOINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FORMPRTJOINRowChangeEvent(FORMPRTJOINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FORMPRTJOINRow Row {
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
