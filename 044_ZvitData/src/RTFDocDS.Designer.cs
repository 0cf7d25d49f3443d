namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RTFDocDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RTFDocDS : global::System.Data.DataSet {

        private RDGROUPDataTable tableRDGROUP;

        private RDLINKSRSTDataTable tableRDLINKSRST;

        private RDOPWAITRSTDataTable tableRDOPWAITRST;

        private RDPARTDataTable tableRDPART;

        private RDPCTEVENTSDataTable tableRDPCTEVENTS;

        private RDRSTCNTDataTable tableRDRSTCNT;

        private RDRSTDataTable tableRDRST;

        private RDSYSVALSDataTable tableRDSYSVALS;

        private RDTEMPLATEDataTable tableRDTEMPLATE;

        private AutoProcRstDataTable tableAutoProcRst;

        private RDAUTONUMDataTable tableRDAUTONUM;

        private RDCARDDataTable tableRDCARD;

        private RDLINKSRST_CHILDDataTable tableRDLINKSRST_CHILD;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public RTFDocDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected RTFDocDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public RDGROUPDataTable RDGROUP {
            get {
                return this.tableRDGROUP;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDLINKSRSTDataTable RDLINKSRST {
            get {
                return this.tableRDLINKSRST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDOPWAITRSTDataTable RDOPWAITRST {
            get {
                return this.tableRDOPWAITRST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDPARTDataTable RDPART {
            get {
                return this.tableRDPART;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDPCTEVENTSDataTable RDPCTEVENTS {
            get {
                return this.tableRDPCTEVENTS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDRSTCNTDataTable RDRSTCNT {
            get {
                return this.tableRDRSTCNT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDRSTDataTable RDRST {
            get {
                return this.tableRDRST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDSYSVALSDataTable RDSYSVALS {
            get {
                return this.tableRDSYSVALS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDTEMPLATEDataTable RDTEMPLATE {
            get {
                return this.tableRDTEMPLATE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AutoProcRstDataTable AutoProcRst {
            get {
                return this.tableAutoProcRst;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDAUTONUMDataTable RDAUTONUM {
            get {
                return this.tableRDAUTONUM;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDCARDDataTable RDCARD {
            get {
                return this.tableRDCARD;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDLINKSRST_CHILDDataTable RDLINKSRST_CHILD {
            get {
                return this.tableRDLINKSRST_CHILD;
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
            RTFDocDS cln = ((RTFDocDS)(base.Clone()));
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
            if ((ds.Tables["RDGROUP"] != null)) {
                base.Tables.Add(new RDGROUPDataTable(ds.Tables["RDGROUP"]));
            }
            if ((ds.Tables["RDLINKSRST"] != null)) {
                base.Tables.Add(new RDLINKSRSTDataTable(ds.Tables["RDLINKSRST"]));
            }
            if ((ds.Tables["RDOPWAITRST"] != null)) {
                base.Tables.Add(new RDOPWAITRSTDataTable(ds.Tables["RDOPWAITRST"]));
            }
            if ((ds.Tables["RDPART"] != null)) {
                base.Tables.Add(new RDPARTDataTable(ds.Tables["RDPART"]));
            }
            if ((ds.Tables["RDPCTEVENTS"] != null)) {
                base.Tables.Add(new RDPCTEVENTSDataTable(ds.Tables["RDPCTEVENTS"]));
            }
            if ((ds.Tables["RDRSTCNT"] != null)) {
                base.Tables.Add(new RDRSTCNTDataTable(ds.Tables["RDRSTCNT"]));
            }
            if ((ds.Tables["RDRST"] != null)) {
                base.Tables.Add(new RDRSTDataTable(ds.Tables["RDRST"]));
            }
            if ((ds.Tables["RDSYSVALS"] != null)) {
                base.Tables.Add(new RDSYSVALSDataTable(ds.Tables["RDSYSVALS"]));
            }
            if ((ds.Tables["RDTEMPLATE"] != null)) {
                base.Tables.Add(new RDTEMPLATEDataTable(ds.Tables["RDTEMPLATE"]));
            }
            if ((ds.Tables["AutoProcRst"] != null)) {
                base.Tables.Add(new AutoProcRstDataTable(ds.Tables["AutoProcRst"]));
            }
            if ((ds.Tables["RDAUTONUM"] != null)) {
                base.Tables.Add(new RDAUTONUMDataTable(ds.Tables["RDAUTONUM"]));
            }
            if ((ds.Tables["RDCARD"] != null)) {
                base.Tables.Add(new RDCARDDataTable(ds.Tables["RDCARD"]));
            }
            if ((ds.Tables["RDLINKSRST_CHILD"] != null)) {
                base.Tables.Add(new RDLINKSRST_CHILDDataTable(ds.Tables["RDLINKSRST_CHILD"]));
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
            this.tableRDGROUP = ((RDGROUPDataTable)(base.Tables["RDGROUP"]));
            if ((initTable == true)) {
                if ((this.tableRDGROUP != null)) {
                    this.tableRDGROUP.InitVars();
                }
            }
            this.tableRDLINKSRST = ((RDLINKSRSTDataTable)(base.Tables["RDLINKSRST"]));
            if ((initTable == true)) {
                if ((this.tableRDLINKSRST != null)) {
                    this.tableRDLINKSRST.InitVars();
                }
            }
            this.tableRDOPWAITRST = ((RDOPWAITRSTDataTable)(base.Tables["RDOPWAITRST"]));
            if ((initTable == true)) {
                if ((this.tableRDOPWAITRST != null)) {
                    this.tableRDOPWAITRST.InitVars();
                }
            }
            this.tableRDPART = ((RDPARTDataTable)(base.Tables["RDPART"]));
            if ((initTable == true)) {
                if ((this.tableRDPART != null)) {
                    this.tableRDPART.InitVars();
                }
            }
            this.tableRDPCTEVENTS = ((RDPCTEVENTSDataTable)(base.Tables["RDPCTEVENTS"]));
            if ((initTable == true)) {
                if ((this.tableRDPCTEVENTS != null)) {
                    this.tableRDPCTEVENTS.InitVars();
                }
            }
            this.tableRDRSTCNT = ((RDRSTCNTDataTable)(base.Tables["RDRSTCNT"]));
            if ((initTable == true)) {
                if ((this.tableRDRSTCNT != null)) {
                    this.tableRDRSTCNT.InitVars();
                }
            }
            this.tableRDRST = ((RDRSTDataTable)(base.Tables["RDRST"]));
            if ((initTable == true)) {
                if ((this.tableRDRST != null)) {
                    this.tableRDRST.InitVars();
                }
            }
            this.tableRDSYSVALS = ((RDSYSVALSDataTable)(base.Tables["RDSYSVALS"]));
            if ((initTable == true)) {
                if ((this.tableRDSYSVALS != null)) {
                    this.tableRDSYSVALS.InitVars();
                }
            }
            this.tableRDTEMPLATE = ((RDTEMPLATEDataTable)(base.Tables["RDTEMPLATE"]));
            if ((initTable == true)) {
                if ((this.tableRDTEMPLATE != null)) {
                    this.tableRDTEMPLATE.InitVars();
                }
            }
            this.tableAutoProcRst = ((AutoProcRstDataTable)(base.Tables["AutoProcRst"]));
            if ((initTable == true)) {
                if ((this.tableAutoProcRst != null)) {
                    this.tableAutoProcRst.InitVars();
                }
            }
            this.tableRDAUTONUM = ((RDAUTONUMDataTable)(base.Tables["RDAUTONUM"]));
            if ((initTable == true)) {
                if ((this.tableRDAUTONUM != null)) {
                    this.tableRDAUTONUM.InitVars();
                }
            }
            this.tableRDCARD = ((RDCARDDataTable)(base.Tables["RDCARD"]));
            if ((initTable == true)) {
                if ((this.tableRDCARD != null)) {
                    this.tableRDCARD.InitVars();
                }
            }
            this.tableRDLINKSRST_CHILD = ((RDLINKSRST_CHILDDataTable)(base.Tables["RDLINKSRST_CHILD"]));
            if ((initTable == true)) {
                if ((this.tableRDLINKSRST_CHILD != null)) {
                    this.tableRDLINKSRST_CHILD.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "RTFDocDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/RTFDocDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableRDGROUP = new RDGROUPDataTable();
            base.Tables.Add(this.tableRDGROUP);
            this.tableRDLINKSRST = new RDLINKSRSTDataTable();
            base.Tables.Add(this.tableRDLINKSRST);
            this.tableRDOPWAITRST = new RDOPWAITRSTDataTable();
            base.Tables.Add(this.tableRDOPWAITRST);
            this.tableRDPART = new RDPARTDataTable();
            base.Tables.Add(this.tableRDPART);
            this.tableRDPCTEVENTS = new RDPCTEVENTSDataTable();
            base.Tables.Add(this.tableRDPCTEVENTS);
            this.tableRDRSTCNT = new RDRSTCNTDataTable();
            base.Tables.Add(this.tableRDRSTCNT);
            this.tableRDRST = new RDRSTDataTable();
            base.Tables.Add(this.tableRDRST);
            this.tableRDSYSVALS = new RDSYSVALSDataTable();
            base.Tables.Add(this.tableRDSYSVALS);
            this.tableRDTEMPLATE = new RDTEMPLATEDataTable();
            base.Tables.Add(this.tableRDTEMPLATE);
            this.tableAutoProcRst = new AutoProcRstDataTable();
            base.Tables.Add(this.tableAutoProcRst);
            this.tableRDAUTONUM = new RDAUTONUMDataTable();
            base.Tables.Add(this.tableRDAUTONUM);
            this.tableRDCARD = new RDCARDDataTable();
            base.Tables.Add(this.tableRDCARD);
            this.tableRDLINKSRST_CHILD = new RDLINKSRST_CHILDDataTable();
            base.Tables.Add(this.tableRDLINKSRST_CHILD);
            // the linked documents' grid shows the documents under the main one in its second band (UCLinkedDocs)
            base.Relations.Add(new global::System.Data.DataRelation("RDLINKSRST_RDLINKSRST_CHILD", this.tableRDLINKSRST.CODEColumn, this.tableRDLINKSRST_CHILD.Columns["IDPARENT"], false));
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
            RTFDocDS ds = new RTFDocDS();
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

        public delegate void RDGROUPRowChangeEventHandler(object sender, RDGROUPRowChangeEvent e);

        public delegate void RDLINKSRSTRowChangeEventHandler(object sender, RDLINKSRSTRowChangeEvent e);

        public delegate void RDOPWAITRSTRowChangeEventHandler(object sender, RDOPWAITRSTRowChangeEvent e);

        public delegate void RDPARTRowChangeEventHandler(object sender, RDPARTRowChangeEvent e);

        public delegate void RDPCTEVENTSRowChangeEventHandler(object sender, RDPCTEVENTSRowChangeEvent e);

        public delegate void RDRSTCNTRowChangeEventHandler(object sender, RDRSTCNTRowChangeEvent e);

        public delegate void RDRSTRowChangeEventHandler(object sender, RDRSTRowChangeEvent e);

        public delegate void RDSYSVALSRowChangeEventHandler(object sender, RDSYSVALSRowChangeEvent e);

        public delegate void RDTEMPLATERowChangeEventHandler(object sender, RDTEMPLATERowChangeEvent e);

        public delegate void AutoProcRstRowChangeEventHandler(object sender, AutoProcRstRowChangeEvent e);

        public delegate void RDAUTONUMRowChangeEventHandler(object sender, RDAUTONUMRowChangeEvent e);

        public delegate void RDCARDRowChangeEventHandler(object sender, RDCARDRowChangeEvent e);

        public delegate void RDLINKSRST_CHILDRowChangeEventHandler(object sender, RDLINKSRST_CHILDRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RDGROUPDataTable : global::System.Data.TypedTableBase<RDGROUPRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnPARENTCODE;

            private global::System.Data.DataColumn columnISUSER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDGROUPDataTable() {
                this.TableName = "RDGROUP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDGROUPDataTable(global::System.Data.DataTable table) {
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
            protected RDGROUPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn PARENTCODEColumn {
                get {
                    return this.columnPARENTCODE;
                }
            }

            public global::System.Data.DataColumn ISUSERColumn {
                get {
                    return this.columnISUSER;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDGROUPRow this[int index] {
                get {
                    return ((RDGROUPRow)(this.Rows[index]));
                }
            }

            public event RDGROUPRowChangeEventHandler RDGROUPRowChanging;

            public event RDGROUPRowChangeEventHandler RDGROUPRowChanged;

            public event RDGROUPRowChangeEventHandler RDGROUPRowDeleting;

            public event RDGROUPRowChangeEventHandler RDGROUPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDGROUPRow(RDGROUPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDGROUPRow AddRDGROUPRow(long CODE, long PARTCODE, string NAME, long PARENTCODE, bool ISUSER) {
                RDGROUPRow rowRDGROUPRow = ((RDGROUPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        PARTCODE,
                        NAME,
                        PARENTCODE,
                        ISUSER};
                rowRDGROUPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDGROUPRow);
                return rowRDGROUPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDGROUPDataTable cln = ((RDGROUPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDGROUPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnPARENTCODE = base.Columns["PARENTCODE"];
                this.columnISUSER = base.Columns["ISUSER"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnPARENTCODE = new global::System.Data.DataColumn("PARENTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARENTCODE);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDGROUPRow NewRDGROUPRow() {
                return ((RDGROUPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDGROUPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDGROUPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDGROUPRowChanged != null)) {
                    this.RDGROUPRowChanged(this, new RDGROUPRowChangeEvent(((RDGROUPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDGROUPRowChanging != null)) {
                    this.RDGROUPRowChanging(this, new RDGROUPRowChangeEvent(((RDGROUPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDGROUPRowDeleted != null)) {
                    this.RDGROUPRowDeleted(this, new RDGROUPRowChangeEvent(((RDGROUPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDGROUPRowDeleting != null)) {
                    this.RDGROUPRowDeleting(this, new RDGROUPRowChangeEvent(((RDGROUPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDGROUPRow(RDGROUPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDGROUPDataTable";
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
        public partial class RDLINKSRSTDataTable : global::System.Data.TypedTableBase<RDLINKSRSTRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnISCARD;

            private global::System.Data.DataColumn columnDOGDATE;

            private global::System.Data.DataColumn columnDOGNUM;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnSENDSTTNAME;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnGRPID;

            private global::System.Data.DataColumn columnDOCSUM;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnSENDDPA;

            private global::System.Data.DataColumn columnSENDPERSON;

            private global::System.Data.DataColumn columnKVTSTT;

            private global::System.Data.DataColumn columnNEXTSTT;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnISMAINDOC;

            private global::System.Data.DataColumn columnTAG;

            private global::System.Data.DataColumn columnNOTATION;

            private global::System.Data.DataColumn columnTYPENAME;

            private global::System.Data.DataColumn columnRDLINKSRST_RDLINKSRST_CHILD;

            private global::System.Data.DataColumn columnSUMWITHOUTPDV;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRSTDataTable() {
                this.TableName = "RDLINKSRST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDLINKSRSTDataTable(global::System.Data.DataTable table) {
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
            protected RDLINKSRSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn ISCARDColumn {
                get {
                    return this.columnISCARD;
                }
            }

            public global::System.Data.DataColumn DOGDATEColumn {
                get {
                    return this.columnDOGDATE;
                }
            }

            public global::System.Data.DataColumn DOGNUMColumn {
                get {
                    return this.columnDOGNUM;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn SENDSTTNAMEColumn {
                get {
                    return this.columnSENDSTTNAME;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn GRPIDColumn {
                get {
                    return this.columnGRPID;
                }
            }

            public global::System.Data.DataColumn DOCSUMColumn {
                get {
                    return this.columnDOCSUM;
                }
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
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

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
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

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn ISMAINDOCColumn {
                get {
                    return this.columnISMAINDOC;
                }
            }

            public global::System.Data.DataColumn TAGColumn {
                get {
                    return this.columnTAG;
                }
            }

            public global::System.Data.DataColumn NOTATIONColumn {
                get {
                    return this.columnNOTATION;
                }
            }

            public global::System.Data.DataColumn TYPENAMEColumn {
                get {
                    return this.columnTYPENAME;
                }
            }

            public global::System.Data.DataColumn RDLINKSRST_RDLINKSRST_CHILDColumn {
                get {
                    return this.columnRDLINKSRST_RDLINKSRST_CHILD;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDLINKSRSTRow this[int index] {
                get {
                    return ((RDLINKSRSTRow)(this.Rows[index]));
                }
            }

            public event RDLINKSRSTRowChangeEventHandler RDLINKSRSTRowChanging;

            public event RDLINKSRSTRowChangeEventHandler RDLINKSRSTRowChanged;

            public event RDLINKSRSTRowChangeEventHandler RDLINKSRSTRowDeleting;

            public event RDLINKSRSTRowChangeEventHandler RDLINKSRSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDLINKSRSTRow(RDLINKSRSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRSTRow AddRDLINKSRSTRow(long CODE, long IDPARENT, long ISCARD, global::System.DateTime DOGDATE, string DOGNUM, string STATUS, string SENDSTT, string DOCNAME, string SENDSTTNAME, string DOCNUM, global::System.DateTime DOCDATE, string GRPID, decimal DOCSUM, long XCHGCODE, string SENDDPA, string SENDPERSON, string KVTSTT, string NEXTSTT, long IDORG, string ROUTE, string SDOCTYPE, string CHARCODE, short ISMAINDOC, string TAG, string NOTATION, string TYPENAME, string RDLINKSRST_RDLINKSRST_CHILD) {
                RDLINKSRSTRow rowRDLINKSRSTRow = ((RDLINKSRSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARENT,
                        ISCARD,
                        DOGDATE,
                        DOGNUM,
                        STATUS,
                        SENDSTT,
                        DOCNAME,
                        SENDSTTNAME,
                        DOCNUM,
                        DOCDATE,
                        GRPID,
                        DOCSUM,
                        XCHGCODE,
                        SENDDPA,
                        SENDPERSON,
                        KVTSTT,
                        NEXTSTT,
                        IDORG,
                        ROUTE,
                        SDOCTYPE,
                        CHARCODE,
                        ISMAINDOC,
                        TAG,
                        NOTATION,
                        TYPENAME,
                        RDLINKSRST_RDLINKSRST_CHILD};
                rowRDLINKSRSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDLINKSRSTRow);
                return rowRDLINKSRSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDLINKSRSTDataTable cln = ((RDLINKSRSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDLINKSRSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnISCARD = base.Columns["ISCARD"];
                this.columnDOGDATE = base.Columns["DOGDATE"];
                this.columnDOGNUM = base.Columns["DOGNUM"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnSENDSTTNAME = base.Columns["SENDSTTNAME"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnGRPID = base.Columns["GRPID"];
                this.columnDOCSUM = base.Columns["DOCSUM"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnSENDDPA = base.Columns["SENDDPA"];
                this.columnSENDPERSON = base.Columns["SENDPERSON"];
                this.columnKVTSTT = base.Columns["KVTSTT"];
                this.columnNEXTSTT = base.Columns["NEXTSTT"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnISMAINDOC = base.Columns["ISMAINDOC"];
                this.columnTAG = base.Columns["TAG"];
                this.columnNOTATION = base.Columns["NOTATION"];
                this.columnTYPENAME = base.Columns["TYPENAME"];
                this.columnRDLINKSRST_RDLINKSRST_CHILD = base.Columns["RDLINKSRST_RDLINKSRST_CHILD"];
                this.columnSUMWITHOUTPDV = base.Columns["SUMWITHOUTPDV"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnISCARD = new global::System.Data.DataColumn("ISCARD", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCARD);
                this.columnDOGDATE = new global::System.Data.DataColumn("DOGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOGDATE);
                this.columnDOGNUM = new global::System.Data.DataColumn("DOGNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOGNUM);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnSENDSTTNAME = new global::System.Data.DataColumn("SENDSTTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTNAME);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnGRPID = new global::System.Data.DataColumn("GRPID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPID);
                this.columnDOCSUM = new global::System.Data.DataColumn("DOCSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCSUM);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnSENDDPA = new global::System.Data.DataColumn("SENDDPA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDDPA);
                this.columnSENDPERSON = new global::System.Data.DataColumn("SENDPERSON", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDPERSON);
                this.columnKVTSTT = new global::System.Data.DataColumn("KVTSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVTSTT);
                this.columnNEXTSTT = new global::System.Data.DataColumn("NEXTSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEXTSTT);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnISMAINDOC = new global::System.Data.DataColumn("ISMAINDOC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISMAINDOC);
                this.columnTAG = new global::System.Data.DataColumn("TAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAG);
                this.columnNOTATION = new global::System.Data.DataColumn("NOTATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTATION);
                this.columnTYPENAME = new global::System.Data.DataColumn("TYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPENAME);
                this.columnRDLINKSRST_RDLINKSRST_CHILD = new global::System.Data.DataColumn("RDLINKSRST_RDLINKSRST_CHILD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRDLINKSRST_RDLINKSRST_CHILD);
                this.columnSUMWITHOUTPDV = new global::System.Data.DataColumn("SUMWITHOUTPDV", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMWITHOUTPDV);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRSTRow NewRDLINKSRSTRow() {
                return ((RDLINKSRSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDLINKSRSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDLINKSRSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDLINKSRSTRowChanged != null)) {
                    this.RDLINKSRSTRowChanged(this, new RDLINKSRSTRowChangeEvent(((RDLINKSRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDLINKSRSTRowChanging != null)) {
                    this.RDLINKSRSTRowChanging(this, new RDLINKSRSTRowChangeEvent(((RDLINKSRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDLINKSRSTRowDeleted != null)) {
                    this.RDLINKSRSTRowDeleted(this, new RDLINKSRSTRowChangeEvent(((RDLINKSRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDLINKSRSTRowDeleting != null)) {
                    this.RDLINKSRSTRowDeleting(this, new RDLINKSRSTRowChangeEvent(((RDLINKSRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDLINKSRSTRow(RDLINKSRSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDLINKSRSTDataTable";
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
        public partial class RDOPWAITRSTDataTable : global::System.Data.TypedTableBase<RDOPWAITRSTRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnPOPEDRPOU;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPWAITRSTDataTable() {
                this.TableName = "RDOPWAITRST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPWAITRSTDataTable(global::System.Data.DataTable table) {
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
            protected RDOPWAITRSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn POPEDRPOUColumn {
                get {
                    return this.columnPOPEDRPOU;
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

            public RDOPWAITRSTRow this[int index] {
                get {
                    return ((RDOPWAITRSTRow)(this.Rows[index]));
                }
            }

            public event RDOPWAITRSTRowChangeEventHandler RDOPWAITRSTRowChanging;

            public event RDOPWAITRSTRowChangeEventHandler RDOPWAITRSTRowChanged;

            public event RDOPWAITRSTRowChangeEventHandler RDOPWAITRSTRowDeleting;

            public event RDOPWAITRSTRowChangeEventHandler RDOPWAITRSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDOPWAITRSTRow(RDOPWAITRSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPWAITRSTRow AddRDOPWAITRSTRow(long CODE, long CARDCODE, global::System.DateTime DOCDATE, string POPEDRPOU, string NAME) {
                RDOPWAITRSTRow rowRDOPWAITRSTRow = ((RDOPWAITRSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CARDCODE,
                        DOCDATE,
                        POPEDRPOU,
                        NAME};
                rowRDOPWAITRSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDOPWAITRSTRow);
                return rowRDOPWAITRSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDOPWAITRSTDataTable cln = ((RDOPWAITRSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDOPWAITRSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnPOPEDRPOU = base.Columns["POPEDRPOU"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnPOPEDRPOU = new global::System.Data.DataColumn("POPEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOPEDRPOU);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPWAITRSTRow NewRDOPWAITRSTRow() {
                return ((RDOPWAITRSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDOPWAITRSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDOPWAITRSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDOPWAITRSTRowChanged != null)) {
                    this.RDOPWAITRSTRowChanged(this, new RDOPWAITRSTRowChangeEvent(((RDOPWAITRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDOPWAITRSTRowChanging != null)) {
                    this.RDOPWAITRSTRowChanging(this, new RDOPWAITRSTRowChangeEvent(((RDOPWAITRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDOPWAITRSTRowDeleted != null)) {
                    this.RDOPWAITRSTRowDeleted(this, new RDOPWAITRSTRowChangeEvent(((RDOPWAITRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDOPWAITRSTRowDeleting != null)) {
                    this.RDOPWAITRSTRowDeleting(this, new RDOPWAITRSTRowChangeEvent(((RDOPWAITRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDOPWAITRSTRow(RDOPWAITRSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDOPWAITRSTDataTable";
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
        public partial class RDPARTDataTable : global::System.Data.TypedTableBase<RDPARTRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTDataTable() {
                this.TableName = "RDPART";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPARTDataTable(global::System.Data.DataTable table) {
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
            protected RDPARTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDPARTRow this[int index] {
                get {
                    return ((RDPARTRow)(this.Rows[index]));
                }
            }

            public event RDPARTRowChangeEventHandler RDPARTRowChanging;

            public event RDPARTRowChangeEventHandler RDPARTRowChanged;

            public event RDPARTRowChangeEventHandler RDPARTRowDeleting;

            public event RDPARTRowChangeEventHandler RDPARTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDPARTRow(RDPARTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTRow AddRDPARTRow(int CODE, string NAME) {
                RDPARTRow rowRDPARTRow = ((RDPARTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NAME};
                rowRDPARTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDPARTRow);
                return rowRDPARTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDPARTDataTable cln = ((RDPARTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDPARTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTRow NewRDPARTRow() {
                return ((RDPARTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDPARTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDPARTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDPARTRowChanged != null)) {
                    this.RDPARTRowChanged(this, new RDPARTRowChangeEvent(((RDPARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDPARTRowChanging != null)) {
                    this.RDPARTRowChanging(this, new RDPARTRowChangeEvent(((RDPARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDPARTRowDeleted != null)) {
                    this.RDPARTRowDeleted(this, new RDPARTRowChangeEvent(((RDPARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDPARTRowDeleting != null)) {
                    this.RDPARTRowDeleting(this, new RDPARTRowChangeEvent(((RDPARTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDPARTRow(RDPARTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDPARTDataTable";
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
        public partial class RDPCTEVENTSDataTable : global::System.Data.TypedTableBase<RDPCTEVENTSRow> {

            private global::System.Data.DataColumn columnDOCNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPCTEVENTSDataTable() {
                this.TableName = "RDPCTEVENTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPCTEVENTSDataTable(global::System.Data.DataTable table) {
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
            protected RDPCTEVENTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDPCTEVENTSRow this[int index] {
                get {
                    return ((RDPCTEVENTSRow)(this.Rows[index]));
                }
            }

            public event RDPCTEVENTSRowChangeEventHandler RDPCTEVENTSRowChanging;

            public event RDPCTEVENTSRowChangeEventHandler RDPCTEVENTSRowChanged;

            public event RDPCTEVENTSRowChangeEventHandler RDPCTEVENTSRowDeleting;

            public event RDPCTEVENTSRowChangeEventHandler RDPCTEVENTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDPCTEVENTSRow(RDPCTEVENTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDPCTEVENTSDataTable cln = ((RDPCTEVENTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDPCTEVENTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDOCNAME = base.Columns["DOCNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPCTEVENTSRow NewRDPCTEVENTSRow() {
                return ((RDPCTEVENTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDPCTEVENTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDPCTEVENTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDPCTEVENTSRowChanged != null)) {
                    this.RDPCTEVENTSRowChanged(this, new RDPCTEVENTSRowChangeEvent(((RDPCTEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDPCTEVENTSRowChanging != null)) {
                    this.RDPCTEVENTSRowChanging(this, new RDPCTEVENTSRowChangeEvent(((RDPCTEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDPCTEVENTSRowDeleted != null)) {
                    this.RDPCTEVENTSRowDeleted(this, new RDPCTEVENTSRowChangeEvent(((RDPCTEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDPCTEVENTSRowDeleting != null)) {
                    this.RDPCTEVENTSRowDeleting(this, new RDPCTEVENTSRowChangeEvent(((RDPCTEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDPCTEVENTSRow(RDPCTEVENTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDPCTEVENTSDataTable";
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
        public partial class RDRSTCNTDataTable : global::System.Data.TypedTableBase<RDRSTCNTRow> {

            private global::System.Data.DataColumn columnDOCTYPECODE;

            private global::System.Data.DataColumn columnUREADCNT;

            private global::System.Data.DataColumn columnCNT;

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            private global::System.Data.DataColumn columnSENDSTT;

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            private global::System.Data.DataColumn columnSTATUS;

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            private global::System.Data.DataColumn columnPARTCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTCNTDataTable() {
                this.TableName = "RDRSTCNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDRSTCNTDataTable(global::System.Data.DataTable table) {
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
            protected RDRSTCNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DOCTYPECODEColumn {
                get {
                    return this.columnDOCTYPECODE;
                }
            }

            public global::System.Data.DataColumn UREADCNTColumn {
                get {
                    return this.columnUREADCNT;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDRSTCNTRow this[int index] {
                get {
                    return ((RDRSTCNTRow)(this.Rows[index]));
                }
            }

            public event RDRSTCNTRowChangeEventHandler RDRSTCNTRowChanging;

            public event RDRSTCNTRowChangeEventHandler RDRSTCNTRowChanged;

            public event RDRSTCNTRowChangeEventHandler RDRSTCNTRowDeleting;

            public event RDRSTCNTRowChangeEventHandler RDRSTCNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDRSTCNTRow(RDRSTCNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTCNTRow AddRDRSTCNTRow(short DOCTYPECODE, int UREADCNT, long PARTCODE) {
                RDRSTCNTRow rowRDRSTCNTRow = ((RDRSTCNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DOCTYPECODE,
                        UREADCNT,
                        PARTCODE};
                rowRDRSTCNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDRSTCNTRow);
                return rowRDRSTCNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDRSTCNTDataTable cln = ((RDRSTCNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDRSTCNTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDOCTYPECODE = base.Columns["DOCTYPECODE"];
                this.columnUREADCNT = base.Columns["UREADCNT"];
                this.columnCNT = base.Columns["CNT"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDOCTYPECODE = new global::System.Data.DataColumn("DOCTYPECODE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCTYPECODE);
                this.columnUREADCNT = new global::System.Data.DataColumn("UREADCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUREADCNT);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTCNTRow NewRDRSTCNTRow() {
                return ((RDRSTCNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDRSTCNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDRSTCNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDRSTCNTRowChanged != null)) {
                    this.RDRSTCNTRowChanged(this, new RDRSTCNTRowChangeEvent(((RDRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDRSTCNTRowChanging != null)) {
                    this.RDRSTCNTRowChanging(this, new RDRSTCNTRowChangeEvent(((RDRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDRSTCNTRowDeleted != null)) {
                    this.RDRSTCNTRowDeleted(this, new RDRSTCNTRowChangeEvent(((RDRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDRSTCNTRowDeleting != null)) {
                    this.RDRSTCNTRowDeleting(this, new RDRSTCNTRowChangeEvent(((RDRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDRSTCNTRow(RDRSTCNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDRSTCNTDataTable";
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
        public partial class RDRSTDataTable : global::System.Data.TypedTableBase<RDRSTRow> {

            private global::System.Data.DataColumn columnDOCTYPE;

            private global::System.Data.DataColumn columnNNSTAN;

            private global::System.Data.DataColumn columnPCTTYPE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnSENDDPA;

            private global::System.Data.DataColumn columnSENDPERSON;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnSTAN;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnDOCSUM;

            private global::System.Data.DataColumn columnFIRM_INN;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnPARTNER_INN;

            private global::System.Data.DataColumn columnPEDRPOU;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSUMPDV;

            private global::System.Data.DataColumn columnSUMWITHOUTPDV;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnUREADCNT;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnPNAME;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnOPUREADCNT;

            private global::System.Data.DataColumn columnAPPUREADCNT;

            private global::System.Data.DataColumn columnNTUREADCNT;

            private global::System.Data.DataColumn columnINSUMFACT;

            private global::System.Data.DataColumn columnINSUM;

            private global::System.Data.DataColumn columnOUTSUMFACT;

            private global::System.Data.DataColumn columnOUTSUM;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnDPARNN;

            private global::System.Data.DataColumn columnMODUSERNAME;

            private global::System.Data.DataColumn columnDPADATE;

            private global::System.Data.DataColumn columnDOGNUM;

            private global::System.Data.DataColumn columnUREAD;

            private global::System.Data.DataColumn columnLASTSNDTIME;

            private global::System.Data.DataColumn columnCODENDS;

            private global::System.Data.DataColumn columnOSSKL;

            private global::System.Data.DataColumn columnFLAGS;

            private global::System.Data.DataColumn columnPDVSTT;

            private global::System.Data.DataColumn columnNAKLDATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTDataTable() {
                this.TableName = "RDRST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDRSTDataTable(global::System.Data.DataTable table) {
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
            protected RDRSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DOCTYPEColumn {
                get {
                    return this.columnDOCTYPE;
                }
            }

            public global::System.Data.DataColumn NNSTANColumn {
                get {
                    return this.columnNNSTAN;
                }
            }

            public global::System.Data.DataColumn PCTTYPEColumn {
                get {
                    return this.columnPCTTYPE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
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

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn STANColumn {
                get {
                    return this.columnSTAN;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn DOCSUMColumn {
                get {
                    return this.columnDOCSUM;
                }
            }

            public global::System.Data.DataColumn FIRM_INNColumn {
                get {
                    return this.columnFIRM_INN;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn PARTNER_INNColumn {
                get {
                    return this.columnPARTNER_INN;
                }
            }

            public global::System.Data.DataColumn PEDRPOUColumn {
                get {
                    return this.columnPEDRPOU;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SUMPDVColumn {
                get {
                    return this.columnSUMPDV;
                }
            }

            public global::System.Data.DataColumn SUMWITHOUTPDVColumn {
                get {
                    return this.columnSUMWITHOUTPDV;
                }
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
                }
            }

            public global::System.Data.DataColumn UREADCNTColumn {
                get {
                    return this.columnUREADCNT;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn PNAMEColumn {
                get {
                    return this.columnPNAME;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn OPUREADCNTColumn {
                get {
                    return this.columnOPUREADCNT;
                }
            }

            public global::System.Data.DataColumn APPUREADCNTColumn {
                get {
                    return this.columnAPPUREADCNT;
                }
            }

            public global::System.Data.DataColumn NTUREADCNTColumn {
                get {
                    return this.columnNTUREADCNT;
                }
            }

            public global::System.Data.DataColumn INSUMFACTColumn {
                get {
                    return this.columnINSUMFACT;
                }
            }

            public global::System.Data.DataColumn INSUMColumn {
                get {
                    return this.columnINSUM;
                }
            }

            public global::System.Data.DataColumn OUTSUMFACTColumn {
                get {
                    return this.columnOUTSUMFACT;
                }
            }

            public global::System.Data.DataColumn OUTSUMColumn {
                get {
                    return this.columnOUTSUM;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn DPARNNColumn {
                get {
                    return this.columnDPARNN;
                }
            }

            public global::System.Data.DataColumn MODUSERNAMEColumn {
                get {
                    return this.columnMODUSERNAME;
                }
            }

            public global::System.Data.DataColumn DPADATEColumn {
                get {
                    return this.columnDPADATE;
                }
            }

            public global::System.Data.DataColumn DOGNUMColumn {
                get {
                    return this.columnDOGNUM;
                }
            }

            public global::System.Data.DataColumn UREADColumn {
                get {
                    return this.columnUREAD;
                }
            }

            public global::System.Data.DataColumn LASTSNDTIMEColumn {
                get {
                    return this.columnLASTSNDTIME;
                }
            }

            public global::System.Data.DataColumn CODENDSColumn {
                get {
                    return this.columnCODENDS;
                }
            }

            public global::System.Data.DataColumn OSSKLColumn {
                get {
                    return this.columnOSSKL;
                }
            }

            public global::System.Data.DataColumn FLAGSColumn {
                get {
                    return this.columnFLAGS;
                }
            }

            public global::System.Data.DataColumn PDVSTTColumn {
                get {
                    return this.columnPDVSTT;
                }
            }

            public global::System.Data.DataColumn NAKLDATEColumn {
                get {
                    return this.columnNAKLDATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDRSTRow this[int index] {
                get {
                    return ((RDRSTRow)(this.Rows[index]));
                }
            }

            public event RDRSTRowChangeEventHandler RDRSTRowChanging;

            public event RDRSTRowChangeEventHandler RDRSTRowChanged;

            public event RDRSTRowChangeEventHandler RDRSTRowDeleting;

            public event RDRSTRowChangeEventHandler RDRSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDRSTRow(RDRSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTRow AddRDRSTRow(string DOCTYPE, string NNSTAN, string PCTTYPE, short SDOCTYPE, int SENDDPA, int SENDPERSON, int SENDSTT, string STAN, int STATUS, long CARDCODE, global::System.DateTime DOCDATE, decimal DOCSUM, string FIRM_INN, string NUM, string PARTNER_INN, string PEDRPOU, int ROUTE, double SUMPDV, decimal SUMWITHOUTPDV, long XCHGCODE, int UREADCNT, string DOCNAME, long CODE, string PNAME, long PARTCODE, int OPUREADCNT, int APPUREADCNT, int NTUREADCNT, string INSUMFACT, decimal INSUM, string OUTSUMFACT, decimal OUTSUM, global::System.DateTime MODDATE, string DPARNN, string MODUSERNAME, global::System.DateTime DPADATE, string DOGNUM, string UREAD, global::System.DateTime LASTSNDTIME, long CODENDS, string OSSKL, string FLAGS, string PDVSTT, global::System.DateTime NAKLDATE) {
                RDRSTRow rowRDRSTRow = ((RDRSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DOCTYPE,
                        NNSTAN,
                        PCTTYPE,
                        SDOCTYPE,
                        SENDDPA,
                        SENDPERSON,
                        SENDSTT,
                        STAN,
                        STATUS,
                        CARDCODE,
                        DOCDATE,
                        DOCSUM,
                        FIRM_INN,
                        NUM,
                        PARTNER_INN,
                        PEDRPOU,
                        ROUTE,
                        SUMPDV,
                        SUMWITHOUTPDV,
                        XCHGCODE,
                        UREADCNT,
                        DOCNAME,
                        CODE,
                        PNAME,
                        PARTCODE,
                        OPUREADCNT,
                        APPUREADCNT,
                        NTUREADCNT,
                        INSUMFACT,
                        INSUM,
                        OUTSUMFACT,
                        OUTSUM,
                        MODDATE,
                        DPARNN,
                        MODUSERNAME,
                        DPADATE,
                        DOGNUM,
                        UREAD,
                        LASTSNDTIME,
                        CODENDS,
                        OSSKL,
                        FLAGS,
                        PDVSTT,
                        NAKLDATE};
                rowRDRSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDRSTRow);
                return rowRDRSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDRSTDataTable cln = ((RDRSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDRSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDOCTYPE = base.Columns["DOCTYPE"];
                this.columnNNSTAN = base.Columns["NNSTAN"];
                this.columnPCTTYPE = base.Columns["PCTTYPE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnSENDDPA = base.Columns["SENDDPA"];
                this.columnSENDPERSON = base.Columns["SENDPERSON"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSTAN = base.Columns["STAN"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnDOCSUM = base.Columns["DOCSUM"];
                this.columnFIRM_INN = base.Columns["FIRM_INN"];
                this.columnNUM = base.Columns["NUM"];
                this.columnPARTNER_INN = base.Columns["PARTNER_INN"];
                this.columnPEDRPOU = base.Columns["PEDRPOU"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSUMPDV = base.Columns["SUMPDV"];
                this.columnSUMWITHOUTPDV = base.Columns["SUMWITHOUTPDV"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnUREADCNT = base.Columns["UREADCNT"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnCODE = base.Columns["CODE"];
                this.columnPNAME = base.Columns["PNAME"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnOPUREADCNT = base.Columns["OPUREADCNT"];
                this.columnAPPUREADCNT = base.Columns["APPUREADCNT"];
                this.columnNTUREADCNT = base.Columns["NTUREADCNT"];
                this.columnINSUMFACT = base.Columns["INSUMFACT"];
                this.columnINSUM = base.Columns["INSUM"];
                this.columnOUTSUMFACT = base.Columns["OUTSUMFACT"];
                this.columnOUTSUM = base.Columns["OUTSUM"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnDPARNN = base.Columns["DPARNN"];
                this.columnMODUSERNAME = base.Columns["MODUSERNAME"];
                this.columnDPADATE = base.Columns["DPADATE"];
                this.columnDOGNUM = base.Columns["DOGNUM"];
                this.columnUREAD = base.Columns["UREAD"];
                this.columnLASTSNDTIME = base.Columns["LASTSNDTIME"];
                this.columnCODENDS = base.Columns["CODENDS"];
                this.columnOSSKL = base.Columns["OSSKL"];
                this.columnFLAGS = base.Columns["FLAGS"];
                this.columnPDVSTT = base.Columns["PDVSTT"];
                this.columnNAKLDATE = base.Columns["NAKLDATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDOCTYPE = new global::System.Data.DataColumn("DOCTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCTYPE);
                this.columnNNSTAN = new global::System.Data.DataColumn("NNSTAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNSTAN);
                this.columnPCTTYPE = new global::System.Data.DataColumn("PCTTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCTTYPE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnSENDDPA = new global::System.Data.DataColumn("SENDDPA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDDPA);
                this.columnSENDPERSON = new global::System.Data.DataColumn("SENDPERSON", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDPERSON);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSTAN = new global::System.Data.DataColumn("STAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTAN);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnDOCSUM = new global::System.Data.DataColumn("DOCSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCSUM);
                this.columnFIRM_INN = new global::System.Data.DataColumn("FIRM_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_INN);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnPARTNER_INN = new global::System.Data.DataColumn("PARTNER_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNER_INN);
                this.columnPEDRPOU = new global::System.Data.DataColumn("PEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPEDRPOU);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSUMPDV = new global::System.Data.DataColumn("SUMPDV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMPDV);
                this.columnSUMWITHOUTPDV = new global::System.Data.DataColumn("SUMWITHOUTPDV", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMWITHOUTPDV);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnUREADCNT = new global::System.Data.DataColumn("UREADCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUREADCNT);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnPNAME = new global::System.Data.DataColumn("PNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPNAME);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnOPUREADCNT = new global::System.Data.DataColumn("OPUREADCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPUREADCNT);
                this.columnAPPUREADCNT = new global::System.Data.DataColumn("APPUREADCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPUREADCNT);
                this.columnNTUREADCNT = new global::System.Data.DataColumn("NTUREADCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNTUREADCNT);
                this.columnINSUMFACT = new global::System.Data.DataColumn("INSUMFACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUMFACT);
                this.columnINSUM = new global::System.Data.DataColumn("INSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUM);
                this.columnOUTSUMFACT = new global::System.Data.DataColumn("OUTSUMFACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOUTSUMFACT);
                this.columnOUTSUM = new global::System.Data.DataColumn("OUTSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOUTSUM);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnDPARNN = new global::System.Data.DataColumn("DPARNN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDPARNN);
                this.columnMODUSERNAME = new global::System.Data.DataColumn("MODUSERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSERNAME);
                this.columnDPADATE = new global::System.Data.DataColumn("DPADATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDPADATE);
                this.columnDOGNUM = new global::System.Data.DataColumn("DOGNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOGNUM);
                this.columnUREAD = new global::System.Data.DataColumn("UREAD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUREAD);
                this.columnLASTSNDTIME = new global::System.Data.DataColumn("LASTSNDTIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTSNDTIME);
                this.columnCODENDS = new global::System.Data.DataColumn("CODENDS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODENDS);
                this.columnOSSKL = new global::System.Data.DataColumn("OSSKL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOSSKL);
                this.columnFLAGS = new global::System.Data.DataColumn("FLAGS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLAGS);
                this.columnPDVSTT = new global::System.Data.DataColumn("PDVSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDVSTT);
                this.columnNAKLDATE = new global::System.Data.DataColumn("NAKLDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLDATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTRow NewRDRSTRow() {
                return ((RDRSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDRSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDRSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDRSTRowChanged != null)) {
                    this.RDRSTRowChanged(this, new RDRSTRowChangeEvent(((RDRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDRSTRowChanging != null)) {
                    this.RDRSTRowChanging(this, new RDRSTRowChangeEvent(((RDRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDRSTRowDeleted != null)) {
                    this.RDRSTRowDeleted(this, new RDRSTRowChangeEvent(((RDRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDRSTRowDeleting != null)) {
                    this.RDRSTRowDeleting(this, new RDRSTRowChangeEvent(((RDRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDRSTRow(RDRSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDRSTDataTable";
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
        public partial class RDSYSVALSDataTable : global::System.Data.TypedTableBase<RDSYSVALSRow> {

            private global::System.Data.DataColumn columnIDORG;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDSYSVALSDataTable() {
                this.TableName = "RDSYSVALS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDSYSVALSDataTable(global::System.Data.DataTable table) {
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
            protected RDSYSVALSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDSYSVALSRow this[int index] {
                get {
                    return ((RDSYSVALSRow)(this.Rows[index]));
                }
            }

            public event RDSYSVALSRowChangeEventHandler RDSYSVALSRowChanging;

            public event RDSYSVALSRowChangeEventHandler RDSYSVALSRowChanged;

            public event RDSYSVALSRowChangeEventHandler RDSYSVALSRowDeleting;

            public event RDSYSVALSRowChangeEventHandler RDSYSVALSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDSYSVALSRow(RDSYSVALSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDSYSVALSDataTable cln = ((RDSYSVALSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDSYSVALSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnIDORG = base.Columns["IDORG"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDSYSVALSRow NewRDSYSVALSRow() {
                return ((RDSYSVALSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDSYSVALSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDSYSVALSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDSYSVALSRowChanged != null)) {
                    this.RDSYSVALSRowChanged(this, new RDSYSVALSRowChangeEvent(((RDSYSVALSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDSYSVALSRowChanging != null)) {
                    this.RDSYSVALSRowChanging(this, new RDSYSVALSRowChangeEvent(((RDSYSVALSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDSYSVALSRowDeleted != null)) {
                    this.RDSYSVALSRowDeleted(this, new RDSYSVALSRowChangeEvent(((RDSYSVALSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDSYSVALSRowDeleting != null)) {
                    this.RDSYSVALSRowDeleting(this, new RDSYSVALSRowChangeEvent(((RDSYSVALSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDSYSVALSRow(RDSYSVALSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDSYSVALSDataTable";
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
        public partial class RDTEMPLATEDataTable : global::System.Data.TypedTableBase<RDTEMPLATERow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnISUSER;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnCRTUSER;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnCOMMENT;

            private global::System.Data.DataColumn columnSTATE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnPCTTYPE;

            private global::System.Data.DataColumn columnOPTYPE;

            private global::System.Data.DataColumn columnIDGRP;

            private global::System.Data.DataColumn columnGUID;

            private global::System.Data.DataColumn columnOWNEREDRPOU;

            private global::System.Data.DataColumn columnGB_ACCESS;

            private global::System.Data.DataColumn columnFAVORITES;

            private global::System.Data.DataColumn columnARCH_VER;

            private global::System.Data.DataColumn columnPUBLISHED;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATEDataTable() {
                this.TableName = "RDTEMPLATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTEMPLATEDataTable(global::System.Data.DataTable table) {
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
            protected RDTEMPLATEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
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

            public global::System.Data.DataColumn ISUSERColumn {
                get {
                    return this.columnISUSER;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn CRTUSERColumn {
                get {
                    return this.columnCRTUSER;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn MODUSERColumn {
                get {
                    return this.columnMODUSER;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn COMMENTColumn {
                get {
                    return this.columnCOMMENT;
                }
            }

            public global::System.Data.DataColumn STATEColumn {
                get {
                    return this.columnSTATE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn PCTTYPEColumn {
                get {
                    return this.columnPCTTYPE;
                }
            }

            public global::System.Data.DataColumn OPTYPEColumn {
                get {
                    return this.columnOPTYPE;
                }
            }

            public global::System.Data.DataColumn IDGRPColumn {
                get {
                    return this.columnIDGRP;
                }
            }

            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
                }
            }

            public global::System.Data.DataColumn OWNEREDRPOUColumn {
                get {
                    return this.columnOWNEREDRPOU;
                }
            }

            public global::System.Data.DataColumn GB_ACCESSColumn {
                get {
                    return this.columnGB_ACCESS;
                }
            }

            public global::System.Data.DataColumn FAVORITESColumn {
                get {
                    return this.columnFAVORITES;
                }
            }

            public global::System.Data.DataColumn ARCH_VERColumn {
                get {
                    return this.columnARCH_VER;
                }
            }

            public global::System.Data.DataColumn PUBLISHEDColumn {
                get {
                    return this.columnPUBLISHED;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDTEMPLATERow this[int index] {
                get {
                    return ((RDTEMPLATERow)(this.Rows[index]));
                }
            }

            public event RDTEMPLATERowChangeEventHandler RDTEMPLATERowChanging;

            public event RDTEMPLATERowChangeEventHandler RDTEMPLATERowChanged;

            public event RDTEMPLATERowChangeEventHandler RDTEMPLATERowDeleting;

            public event RDTEMPLATERowChangeEventHandler RDTEMPLATERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTEMPLATERow(RDTEMPLATERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERow AddRDTEMPLATERow(long CODE, string CHARCODE, string NAME, bool ISUSER, long PARTCODE, string CRTUSER, global::System.DateTime CRTDATE, string MODUSER, global::System.DateTime MODDATE, string COMMENT, string STATE, int SDOCTYPE, string PCTTYPE, string OPTYPE, long IDGRP, string GUID, string OWNEREDRPOU) {
                RDTEMPLATERow rowRDTEMPLATERow = ((RDTEMPLATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CHARCODE,
                        NAME,
                        ISUSER,
                        PARTCODE,
                        CRTUSER,
                        CRTDATE,
                        MODUSER,
                        MODDATE,
                        COMMENT,
                        STATE,
                        SDOCTYPE,
                        PCTTYPE,
                        OPTYPE,
                        IDGRP,
                        GUID,
                        OWNEREDRPOU};
                rowRDTEMPLATERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDTEMPLATERow);
                return rowRDTEMPLATERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTEMPLATEDataTable cln = ((RDTEMPLATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTEMPLATEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnISUSER = base.Columns["ISUSER"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnCRTUSER = base.Columns["CRTUSER"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnCOMMENT = base.Columns["COMMENT"];
                this.columnSTATE = base.Columns["STATE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnPCTTYPE = base.Columns["PCTTYPE"];
                this.columnOPTYPE = base.Columns["OPTYPE"];
                this.columnIDGRP = base.Columns["IDGRP"];
                this.columnGUID = base.Columns["GUID"];
                this.columnOWNEREDRPOU = base.Columns["OWNEREDRPOU"];
                this.columnGB_ACCESS = base.Columns["GB_ACCESS"];
                this.columnFAVORITES = base.Columns["FAVORITES"];
                this.columnARCH_VER = base.Columns["ARCH_VER"];
                this.columnPUBLISHED = base.Columns["PUBLISHED"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnCRTUSER = new global::System.Data.DataColumn("CRTUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTUSER);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnCOMMENT = new global::System.Data.DataColumn("COMMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT);
                this.columnSTATE = new global::System.Data.DataColumn("STATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnPCTTYPE = new global::System.Data.DataColumn("PCTTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCTTYPE);
                this.columnOPTYPE = new global::System.Data.DataColumn("OPTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPTYPE);
                this.columnIDGRP = new global::System.Data.DataColumn("IDGRP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDGRP);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnOWNEREDRPOU = new global::System.Data.DataColumn("OWNEREDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNEREDRPOU);
                this.columnGB_ACCESS = new global::System.Data.DataColumn("GB_ACCESS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGB_ACCESS);
                this.columnFAVORITES = new global::System.Data.DataColumn("FAVORITES", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAVORITES);
                this.columnARCH_VER = new global::System.Data.DataColumn("ARCH_VER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARCH_VER);
                this.columnPUBLISHED = new global::System.Data.DataColumn("PUBLISHED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPUBLISHED);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERow NewRDTEMPLATERow() {
                return ((RDTEMPLATERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTEMPLATERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTEMPLATERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTEMPLATERowChanged != null)) {
                    this.RDTEMPLATERowChanged(this, new RDTEMPLATERowChangeEvent(((RDTEMPLATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTEMPLATERowChanging != null)) {
                    this.RDTEMPLATERowChanging(this, new RDTEMPLATERowChangeEvent(((RDTEMPLATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTEMPLATERowDeleted != null)) {
                    this.RDTEMPLATERowDeleted(this, new RDTEMPLATERowChangeEvent(((RDTEMPLATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTEMPLATERowDeleting != null)) {
                    this.RDTEMPLATERowDeleting(this, new RDTEMPLATERowChangeEvent(((RDTEMPLATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTEMPLATERow(RDTEMPLATERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDTEMPLATEDataTable";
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
        public partial class AutoProcRstDataTable : global::System.Data.TypedTableBase<AutoProcRstRow> {

            private global::System.Data.DataColumn columnSTTNAME;

            private global::System.Data.DataColumn columnCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AutoProcRstDataTable() {
                this.TableName = "AutoProcRst";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal AutoProcRstDataTable(global::System.Data.DataTable table) {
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
            protected AutoProcRstDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public AutoProcRstRow this[int index] {
                get {
                    return ((AutoProcRstRow)(this.Rows[index]));
                }
            }

            public event AutoProcRstRowChangeEventHandler AutoProcRstRowChanging;

            public event AutoProcRstRowChangeEventHandler AutoProcRstRowChanged;

            public event AutoProcRstRowChangeEventHandler AutoProcRstRowDeleting;

            public event AutoProcRstRowChangeEventHandler AutoProcRstRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddAutoProcRstRow(AutoProcRstRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AutoProcRstRow AddAutoProcRstRow() {
                AutoProcRstRow rowAutoProcRstRow = ((AutoProcRstRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowAutoProcRstRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAutoProcRstRow);
                return rowAutoProcRstRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                AutoProcRstDataTable cln = ((AutoProcRstDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AutoProcRstDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSTTNAME = base.Columns["STTNAME"];
                this.columnCNT = base.Columns["CNT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSTTNAME = new global::System.Data.DataColumn("STTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTTNAME);
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AutoProcRstRow NewAutoProcRstRow() {
                return ((AutoProcRstRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AutoProcRstRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(AutoProcRstRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AutoProcRstRowChanged != null)) {
                    this.AutoProcRstRowChanged(this, new AutoProcRstRowChangeEvent(((AutoProcRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AutoProcRstRowChanging != null)) {
                    this.AutoProcRstRowChanging(this, new AutoProcRstRowChangeEvent(((AutoProcRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AutoProcRstRowDeleted != null)) {
                    this.AutoProcRstRowDeleted(this, new AutoProcRstRowChangeEvent(((AutoProcRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AutoProcRstRowDeleting != null)) {
                    this.AutoProcRstRowDeleting(this, new AutoProcRstRowChangeEvent(((AutoProcRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveAutoProcRstRow(AutoProcRstRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "AutoProcRstDataTable";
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
        public partial class RDAUTONUMDataTable : global::System.Data.TypedTableBase<RDAUTONUMRow> {

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnSDOCCODE;

            private global::System.Data.DataColumn columnNMSUFFIX;

            private global::System.Data.DataColumn columnNMPREFIX;

            private global::System.Data.DataColumn columnSTARTVAL;

            private global::System.Data.DataColumn columnPADZEROES;

            private global::System.Data.DataColumn columnENABLED;

            private global::System.Data.DataColumn columnSDOCNAME;

            private global::System.Data.DataColumn columnPERTYPE;

            private global::System.Data.DataColumn columnSETONIMPORT;

            private global::System.Data.DataColumn columnPERYEAR;

            private global::System.Data.DataColumn columnPERMONTH;

            private global::System.Data.DataColumn columnPERTYPEYCNT;

            private global::System.Data.DataColumn columnPERTYPEMCNT;

            private global::System.Data.DataColumn columnMAXNUMLEN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAUTONUMDataTable() {
                this.TableName = "RDAUTONUM";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAUTONUMDataTable(global::System.Data.DataTable table) {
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
            protected RDAUTONUMDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn SDOCCODEColumn {
                get {
                    return this.columnSDOCCODE;
                }
            }

            public global::System.Data.DataColumn NMSUFFIXColumn {
                get {
                    return this.columnNMSUFFIX;
                }
            }

            public global::System.Data.DataColumn NMPREFIXColumn {
                get {
                    return this.columnNMPREFIX;
                }
            }

            public global::System.Data.DataColumn STARTVALColumn {
                get {
                    return this.columnSTARTVAL;
                }
            }

            public global::System.Data.DataColumn PADZEROESColumn {
                get {
                    return this.columnPADZEROES;
                }
            }

            public global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }

            public global::System.Data.DataColumn SDOCNAMEColumn {
                get {
                    return this.columnSDOCNAME;
                }
            }

            public global::System.Data.DataColumn PERTYPEColumn {
                get {
                    return this.columnPERTYPE;
                }
            }

            public global::System.Data.DataColumn SETONIMPORTColumn {
                get {
                    return this.columnSETONIMPORT;
                }
            }

            public global::System.Data.DataColumn PERYEARColumn {
                get {
                    return this.columnPERYEAR;
                }
            }

            public global::System.Data.DataColumn PERMONTHColumn {
                get {
                    return this.columnPERMONTH;
                }
            }

            public global::System.Data.DataColumn PERTYPEYCNTColumn {
                get {
                    return this.columnPERTYPEYCNT;
                }
            }

            public global::System.Data.DataColumn PERTYPEMCNTColumn {
                get {
                    return this.columnPERTYPEMCNT;
                }
            }

            public global::System.Data.DataColumn MAXNUMLENColumn {
                get {
                    return this.columnMAXNUMLEN;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDAUTONUMRow this[int index] {
                get {
                    return ((RDAUTONUMRow)(this.Rows[index]));
                }
            }

            public event RDAUTONUMRowChangeEventHandler RDAUTONUMRowChanging;

            public event RDAUTONUMRowChangeEventHandler RDAUTONUMRowChanged;

            public event RDAUTONUMRowChangeEventHandler RDAUTONUMRowDeleting;

            public event RDAUTONUMRowChangeEventHandler RDAUTONUMRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDAUTONUMRow(RDAUTONUMRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAUTONUMRow AddRDAUTONUMRow(long IDORG, long SDOCCODE, string NMSUFFIX, string NMPREFIX, string STARTVAL, string PADZEROES, string ENABLED, string SDOCNAME, string PERTYPE, string SETONIMPORT, string PERYEAR, string PERMONTH, int PERTYPEYCNT, int PERTYPEMCNT, string MAXNUMLEN) {
                RDAUTONUMRow rowRDAUTONUMRow = ((RDAUTONUMRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        IDORG,
                        SDOCCODE,
                        NMSUFFIX,
                        NMPREFIX,
                        STARTVAL,
                        PADZEROES,
                        ENABLED,
                        SDOCNAME,
                        PERTYPE,
                        SETONIMPORT,
                        PERYEAR,
                        PERMONTH,
                        PERTYPEYCNT,
                        PERTYPEMCNT,
                        MAXNUMLEN};
                rowRDAUTONUMRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDAUTONUMRow);
                return rowRDAUTONUMRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDAUTONUMDataTable cln = ((RDAUTONUMDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDAUTONUMDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnIDORG = base.Columns["IDORG"];
                this.columnSDOCCODE = base.Columns["SDOCCODE"];
                this.columnNMSUFFIX = base.Columns["NMSUFFIX"];
                this.columnNMPREFIX = base.Columns["NMPREFIX"];
                this.columnSTARTVAL = base.Columns["STARTVAL"];
                this.columnPADZEROES = base.Columns["PADZEROES"];
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnSDOCNAME = base.Columns["SDOCNAME"];
                this.columnPERTYPE = base.Columns["PERTYPE"];
                this.columnSETONIMPORT = base.Columns["SETONIMPORT"];
                this.columnPERYEAR = base.Columns["PERYEAR"];
                this.columnPERMONTH = base.Columns["PERMONTH"];
                this.columnPERTYPEYCNT = base.Columns["PERTYPEYCNT"];
                this.columnPERTYPEMCNT = base.Columns["PERTYPEMCNT"];
                this.columnMAXNUMLEN = base.Columns["MAXNUMLEN"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnSDOCCODE = new global::System.Data.DataColumn("SDOCCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCCODE);
                this.columnNMSUFFIX = new global::System.Data.DataColumn("NMSUFFIX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNMSUFFIX);
                this.columnNMPREFIX = new global::System.Data.DataColumn("NMPREFIX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNMPREFIX);
                this.columnSTARTVAL = new global::System.Data.DataColumn("STARTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTARTVAL);
                this.columnPADZEROES = new global::System.Data.DataColumn("PADZEROES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPADZEROES);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnSDOCNAME = new global::System.Data.DataColumn("SDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCNAME);
                this.columnPERTYPE = new global::System.Data.DataColumn("PERTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPE);
                this.columnSETONIMPORT = new global::System.Data.DataColumn("SETONIMPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSETONIMPORT);
                this.columnPERYEAR = new global::System.Data.DataColumn("PERYEAR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERYEAR);
                this.columnPERMONTH = new global::System.Data.DataColumn("PERMONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERMONTH);
                this.columnPERTYPEYCNT = new global::System.Data.DataColumn("PERTYPEYCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPEYCNT);
                this.columnPERTYPEMCNT = new global::System.Data.DataColumn("PERTYPEMCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPEMCNT);
                this.columnMAXNUMLEN = new global::System.Data.DataColumn("MAXNUMLEN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAXNUMLEN);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAUTONUMRow NewRDAUTONUMRow() {
                return ((RDAUTONUMRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDAUTONUMRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDAUTONUMRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDAUTONUMRowChanged != null)) {
                    this.RDAUTONUMRowChanged(this, new RDAUTONUMRowChangeEvent(((RDAUTONUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDAUTONUMRowChanging != null)) {
                    this.RDAUTONUMRowChanging(this, new RDAUTONUMRowChangeEvent(((RDAUTONUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDAUTONUMRowDeleted != null)) {
                    this.RDAUTONUMRowDeleted(this, new RDAUTONUMRowChangeEvent(((RDAUTONUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDAUTONUMRowDeleting != null)) {
                    this.RDAUTONUMRowDeleting(this, new RDAUTONUMRowChangeEvent(((RDAUTONUMRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDAUTONUMRow(RDAUTONUMRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDAUTONUMDataTable";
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
        public partial class RDCARDDataTable : global::System.Data.TypedTableBase<RDCARDRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDDataTable() {
                this.TableName = "RDCARD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDCARDDataTable(global::System.Data.DataTable table) {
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
            protected RDCARDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public RDCARDRow this[int index] {
                get {
                    return ((RDCARDRow)(this.Rows[index]));
                }
            }

            public event RDCARDRowChangeEventHandler RDCARDRowChanging;

            public event RDCARDRowChangeEventHandler RDCARDRowChanged;

            public event RDCARDRowChangeEventHandler RDCARDRowDeleting;

            public event RDCARDRowChangeEventHandler RDCARDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDCARDRow(RDCARDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDCARDDataTable cln = ((RDCARDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDCARDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDRow NewRDCARDRow() {
                return ((RDCARDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDCARDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDCARDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDCARDRowChanged != null)) {
                    this.RDCARDRowChanged(this, new RDCARDRowChangeEvent(((RDCARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDCARDRowChanging != null)) {
                    this.RDCARDRowChanging(this, new RDCARDRowChangeEvent(((RDCARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDCARDRowDeleted != null)) {
                    this.RDCARDRowDeleted(this, new RDCARDRowChangeEvent(((RDCARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDCARDRowDeleting != null)) {
                    this.RDCARDRowDeleting(this, new RDCARDRowChangeEvent(((RDCARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDCARDRow(RDCARDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDCARDDataTable";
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
        public partial class RDLINKSRST_CHILDDataTable : global::System.Data.TypedTableBase<RDLINKSRST_CHILDRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnISCARD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRST_CHILDDataTable() {
                this.TableName = "RDLINKSRST_CHILD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDLINKSRST_CHILDDataTable(global::System.Data.DataTable table) {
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
            protected RDLINKSRST_CHILDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn ISCARDColumn {
                get {
                    return this.columnISCARD;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDLINKSRST_CHILDRow this[int index] {
                get {
                    return ((RDLINKSRST_CHILDRow)(this.Rows[index]));
                }
            }

            public event RDLINKSRST_CHILDRowChangeEventHandler RDLINKSRST_CHILDRowChanging;

            public event RDLINKSRST_CHILDRowChangeEventHandler RDLINKSRST_CHILDRowChanged;

            public event RDLINKSRST_CHILDRowChangeEventHandler RDLINKSRST_CHILDRowDeleting;

            public event RDLINKSRST_CHILDRowChangeEventHandler RDLINKSRST_CHILDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDLINKSRST_CHILDRow(RDLINKSRST_CHILDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRST_CHILDRow AddRDLINKSRST_CHILDRow(long CODE, long ISCARD) {
                RDLINKSRST_CHILDRow rowRDLINKSRST_CHILDRow = ((RDLINKSRST_CHILDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        ISCARD};
                rowRDLINKSRST_CHILDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDLINKSRST_CHILDRow);
                return rowRDLINKSRST_CHILDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDLINKSRST_CHILDDataTable cln = ((RDLINKSRST_CHILDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDLINKSRST_CHILDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnISCARD = base.Columns["ISCARD"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnISCARD = new global::System.Data.DataColumn("ISCARD", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCARD);
                base.Columns.Add(new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element));
                // the columns of the first band that UCLinkedDocs sets on the second too
                base.Columns.Add(new global::System.Data.DataColumn("DOGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DOGNUM", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DOCSUM", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TAG", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("NOTATION", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TYPENAME", typeof(string), null, global::System.Data.MappingType.Element));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRST_CHILDRow NewRDLINKSRST_CHILDRow() {
                return ((RDLINKSRST_CHILDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDLINKSRST_CHILDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDLINKSRST_CHILDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDLINKSRST_CHILDRowChanged != null)) {
                    this.RDLINKSRST_CHILDRowChanged(this, new RDLINKSRST_CHILDRowChangeEvent(((RDLINKSRST_CHILDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDLINKSRST_CHILDRowChanging != null)) {
                    this.RDLINKSRST_CHILDRowChanging(this, new RDLINKSRST_CHILDRowChangeEvent(((RDLINKSRST_CHILDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDLINKSRST_CHILDRowDeleted != null)) {
                    this.RDLINKSRST_CHILDRowDeleted(this, new RDLINKSRST_CHILDRowChangeEvent(((RDLINKSRST_CHILDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDLINKSRST_CHILDRowDeleting != null)) {
                    this.RDLINKSRST_CHILDRowDeleting(this, new RDLINKSRST_CHILDRowChangeEvent(((RDLINKSRST_CHILDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDLINKSRST_CHILDRow(RDLINKSRST_CHILDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFDocDS ds = new RTFDocDS();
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
                attribute2.FixedValue = "RDLINKSRST_CHILDDataTable";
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
        public partial class RDGROUPRow : global::System.Data.DataRow {

            private RDGROUPDataTable tableRDGROUP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDGROUPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDGROUP = ((RDGROUPDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDGROUP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDGROUP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDGROUP.CODEColumn] = value;
                }
            }

            public long PARTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDGROUP.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDGROUP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDGROUP.PARTCODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDGROUP.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDGROUP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDGROUP.NAMEColumn] = value;
                }
            }

            public long PARENTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDGROUP.PARENTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARENTCODE\' в таблице \'RDGROUP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDGROUP.PARENTCODEColumn] = value;
                }
            }

            public bool ISUSER {
                get {
                    try {
                        return ((bool)(this[this.tableRDGROUP.ISUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUSER\' в таблице \'RDGROUP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDGROUP.ISUSERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDGROUP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDGROUP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDGROUP.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDGROUP.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDGROUP.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDGROUP.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARENTCODENull() {
                return this.IsNull(this.tableRDGROUP.PARENTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARENTCODENull() {
                this[this.tableRDGROUP.PARENTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUSERNull() {
                return this.IsNull(this.tableRDGROUP.ISUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUSERNull() {
                this[this.tableRDGROUP.ISUSERColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDLINKSRSTRow : global::System.Data.DataRow {

            private RDLINKSRSTDataTable tableRDLINKSRST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDLINKSRSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDLINKSRST = ((RDLINKSRSTDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.CODEColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.IDPARENTColumn] = value;
                }
            }

            public long ISCARD {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST.ISCARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCARD\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.ISCARDColumn] = value;
                }
            }

            public global::System.DateTime DOGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDLINKSRST.DOGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOGDATE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOGDATEColumn] = value;
                }
            }

            public string DOGNUM {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.DOGNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOGNUM\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOGNUMColumn] = value;
                }
            }

            public string STATUS {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.STATUSColumn] = value;
                }
            }

            public string SENDSTT {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.SENDSTTColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOCNAMEColumn] = value;
                }
            }

            public string SENDSTTNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.SENDSTTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTNAME\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.SENDSTTNAMEColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOCNUMColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDLINKSRST.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOCDATEColumn] = value;
                }
            }

            public string GRPID {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.GRPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPID\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.GRPIDColumn] = value;
                }
            }

            public decimal DOCSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableRDLINKSRST.DOCSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCSUM\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.DOCSUMColumn] = value;
                }
            }

            public long XCHGCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.XCHGCODEColumn] = value;
                }
            }

            public string SENDDPA {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.SENDDPAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDDPA\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.SENDDPAColumn] = value;
                }
            }

            public string SENDPERSON {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.SENDPERSONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDPERSON\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.SENDPERSONColumn] = value;
                }
            }

            public string KVTSTT {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.KVTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVTSTT\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.KVTSTTColumn] = value;
                }
            }

            public string NEXTSTT {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.NEXTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEXTSTT\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.NEXTSTTColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.IDORGColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.ROUTEColumn] = value;
                }
            }

            public string SDOCTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.SDOCTYPEColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.CHARCODEColumn] = value;
                }
            }

            public short ISMAINDOC {
                get {
                    try {
                        return ((short)(this[this.tableRDLINKSRST.ISMAINDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISMAINDOC\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.ISMAINDOCColumn] = value;
                }
            }

            public string TAG {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.TAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAG\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.TAGColumn] = value;
                }
            }

            public string NOTATION {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.NOTATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTATION\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.NOTATIONColumn] = value;
                }
            }

            public string TYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.TYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPENAME\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.TYPENAMEColumn] = value;
                }
            }

            public string RDLINKSRST_RDLINKSRST_CHILD {
                get {
                    try {
                        return ((string)(this[this.tableRDLINKSRST.RDLINKSRST_RDLINKSRST_CHILDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RDLINKSRST_RDLINKSRST_CHILD\' в таблице \'RDLINKSRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST.RDLINKSRST_RDLINKSRST_CHILDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDLINKSRST.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDLINKSRST.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableRDLINKSRST.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableRDLINKSRST.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCARDNull() {
                return this.IsNull(this.tableRDLINKSRST.ISCARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCARDNull() {
                this[this.tableRDLINKSRST.ISCARDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOGDATENull() {
                return this.IsNull(this.tableRDLINKSRST.DOGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOGDATENull() {
                this[this.tableRDLINKSRST.DOGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOGNUMNull() {
                return this.IsNull(this.tableRDLINKSRST.DOGNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOGNUMNull() {
                this[this.tableRDLINKSRST.DOGNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableRDLINKSRST.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableRDLINKSRST.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableRDLINKSRST.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableRDLINKSRST.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableRDLINKSRST.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableRDLINKSRST.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNAMENull() {
                return this.IsNull(this.tableRDLINKSRST.SENDSTTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNAMENull() {
                this[this.tableRDLINKSRST.SENDSTTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableRDLINKSRST.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableRDLINKSRST.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableRDLINKSRST.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableRDLINKSRST.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPIDNull() {
                return this.IsNull(this.tableRDLINKSRST.GRPIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPIDNull() {
                this[this.tableRDLINKSRST.GRPIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCSUMNull() {
                return this.IsNull(this.tableRDLINKSRST.DOCSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCSUMNull() {
                this[this.tableRDLINKSRST.DOCSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableRDLINKSRST.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableRDLINKSRST.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDDPANull() {
                return this.IsNull(this.tableRDLINKSRST.SENDDPAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDDPANull() {
                this[this.tableRDLINKSRST.SENDDPAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDPERSONNull() {
                return this.IsNull(this.tableRDLINKSRST.SENDPERSONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDPERSONNull() {
                this[this.tableRDLINKSRST.SENDPERSONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTSTTNull() {
                return this.IsNull(this.tableRDLINKSRST.KVTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTSTTNull() {
                this[this.tableRDLINKSRST.KVTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEXTSTTNull() {
                return this.IsNull(this.tableRDLINKSRST.NEXTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEXTSTTNull() {
                this[this.tableRDLINKSRST.NEXTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableRDLINKSRST.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableRDLINKSRST.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRDLINKSRST.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRDLINKSRST.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDLINKSRST.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableRDLINKSRST.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableRDLINKSRST.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableRDLINKSRST.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISMAINDOCNull() {
                return this.IsNull(this.tableRDLINKSRST.ISMAINDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISMAINDOCNull() {
                this[this.tableRDLINKSRST.ISMAINDOCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAGNull() {
                return this.IsNull(this.tableRDLINKSRST.TAGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAGNull() {
                this[this.tableRDLINKSRST.TAGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTATIONNull() {
                return this.IsNull(this.tableRDLINKSRST.NOTATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTATIONNull() {
                this[this.tableRDLINKSRST.NOTATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPENAMENull() {
                return this.IsNull(this.tableRDLINKSRST.TYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPENAMENull() {
                this[this.tableRDLINKSRST.TYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRDLINKSRST_RDLINKSRST_CHILDNull() {
                return this.IsNull(this.tableRDLINKSRST.RDLINKSRST_RDLINKSRST_CHILDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRDLINKSRST_RDLINKSRST_CHILDNull() {
                this[this.tableRDLINKSRST.RDLINKSRST_RDLINKSRST_CHILDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDOPWAITRSTRow : global::System.Data.DataRow {

            private RDOPWAITRSTDataTable tableRDOPWAITRST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPWAITRSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDOPWAITRST = ((RDOPWAITRSTDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDOPWAITRST.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDOPWAITRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPWAITRST.CODEColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDOPWAITRST.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'RDOPWAITRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPWAITRST.CARDCODEColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDOPWAITRST.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'RDOPWAITRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPWAITRST.DOCDATEColumn] = value;
                }
            }

            public string POPEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDOPWAITRST.POPEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POPEDRPOU\' в таблице \'RDOPWAITRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPWAITRST.POPEDRPOUColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDOPWAITRST.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDOPWAITRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPWAITRST.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDOPWAITRST.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDOPWAITRST.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableRDOPWAITRST.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableRDOPWAITRST.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableRDOPWAITRST.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableRDOPWAITRST.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOPEDRPOUNull() {
                return this.IsNull(this.tableRDOPWAITRST.POPEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOPEDRPOUNull() {
                this[this.tableRDOPWAITRST.POPEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDOPWAITRST.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDOPWAITRST.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDPARTRow : global::System.Data.DataRow {

            private RDPARTDataTable tableRDPART;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPARTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDPART = ((RDPARTDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDPART.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDPART\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPART.CODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDPART.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDPART\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPART.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDPART.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDPART.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDPART.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDPART.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDPCTEVENTSRow : global::System.Data.DataRow {

            private RDPCTEVENTSDataTable tableRDPCTEVENTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPCTEVENTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDPCTEVENTS = ((RDPCTEVENTSDataTable)(this.Table));
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDPCTEVENTS.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'RDPCTEVENTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPCTEVENTS.DOCNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableRDPCTEVENTS.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableRDPCTEVENTS.DOCNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDRSTCNTRow : global::System.Data.DataRow {

            private RDRSTCNTDataTable tableRDRSTCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDRSTCNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDRSTCNT = ((RDRSTCNTDataTable)(this.Table));
            }

            public short DOCTYPECODE {
                get {
                    try {
                        return ((short)(this[this.tableRDRSTCNT.DOCTYPECODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCTYPECODE\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.DOCTYPECODEColumn] = value;
                }
            }

            public int UREADCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRSTCNT.UREADCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UREADCNT\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.UREADCNTColumn] = value;
                }
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRSTCNT.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.CNTColumn] = value;
                }
            }

            public bool IsCNTNull() {
                return this.IsNull(this.tableRDRSTCNT.CNTColumn);
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableRDRSTCNT.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.SENDSTTColumn] = value;
                }
            }

            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableRDRSTCNT.SENDSTTColumn);
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableRDRSTCNT.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.STATUSColumn] = value;
                }
            }

            public bool IsSTATUSNull() {
                return this.IsNull(this.tableRDRSTCNT.STATUSColumn);
            }

            public long PARTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDRSTCNT.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDRSTCNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRSTCNT.PARTCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCTYPECODENull() {
                return this.IsNull(this.tableRDRSTCNT.DOCTYPECODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCTYPECODENull() {
                this[this.tableRDRSTCNT.DOCTYPECODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUREADCNTNull() {
                return this.IsNull(this.tableRDRSTCNT.UREADCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUREADCNTNull() {
                this[this.tableRDRSTCNT.UREADCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDRSTCNT.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDRSTCNT.PARTCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDRSTRow : global::System.Data.DataRow {

            private RDRSTDataTable tableRDRST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDRSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDRST = ((RDRSTDataTable)(this.Table));
            }

            public string DOCTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.DOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCTYPE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DOCTYPEColumn] = value;
                }
            }

            public string NNSTAN {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.NNSTANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNSTAN\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.NNSTANColumn] = value;
                }
            }

            public string PCTTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.PCTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PCTTYPE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PCTTYPEColumn] = value;
                }
            }

            public short SDOCTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDRST.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SDOCTYPEColumn] = value;
                }
            }

            public int SENDDPA {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.SENDDPAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDDPA\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SENDDPAColumn] = value;
                }
            }

            public int SENDPERSON {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.SENDPERSONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDPERSON\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SENDPERSONColumn] = value;
                }
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SENDSTTColumn] = value;
                }
            }

            public string STAN {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.STANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STAN\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.STANColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.STATUSColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDRST.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.CARDCODEColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDRST.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DOCDATEColumn] = value;
                }
            }

            public decimal DOCSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableRDRST.DOCSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCSUM\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DOCSUMColumn] = value;
                }
            }

            public string FIRM_INN {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.FIRM_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_INN\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.FIRM_INNColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.NUMColumn] = value;
                }
            }

            public string PARTNER_INN {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.PARTNER_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNER_INN\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PARTNER_INNColumn] = value;
                }
            }

            public string PEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.PEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PEDRPOU\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PEDRPOUColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.ROUTEColumn] = value;
                }
            }

            public double SUMPDV {
                get {
                    try {
                        return ((double)(this[this.tableRDRST.SUMPDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUMPDV\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SUMPDVColumn] = value;
                }
            }

            public decimal SUMWITHOUTPDV {
                get {
                    try {
                        return ((decimal)(this[this.tableRDRST.SUMWITHOUTPDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUMWITHOUTPDV\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.SUMWITHOUTPDVColumn] = value;
                }
            }

            public long XCHGCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDRST.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.XCHGCODEColumn] = value;
                }
            }

            public int UREADCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.UREADCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UREADCNT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.UREADCNTColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DOCNAMEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDRST.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.CODEColumn] = value;
                }
            }

            public string PNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.PNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PNAME\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PNAMEColumn] = value;
                }
            }

            public long PARTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDRST.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PARTCODEColumn] = value;
                }
            }

            public int OPUREADCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.OPUREADCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPUREADCNT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.OPUREADCNTColumn] = value;
                }
            }

            public int APPUREADCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.APPUREADCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APPUREADCNT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.APPUREADCNTColumn] = value;
                }
            }

            public int NTUREADCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDRST.NTUREADCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NTUREADCNT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.NTUREADCNTColumn] = value;
                }
            }

            public string INSUMFACT {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.INSUMFACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INSUMFACT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.INSUMFACTColumn] = value;
                }
            }

            public decimal INSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableRDRST.INSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INSUM\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.INSUMColumn] = value;
                }
            }

            public string OUTSUMFACT {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.OUTSUMFACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OUTSUMFACT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.OUTSUMFACTColumn] = value;
                }
            }

            public decimal OUTSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableRDRST.OUTSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OUTSUM\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.OUTSUMColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDRST.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.MODDATEColumn] = value;
                }
            }

            public string DPARNN {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.DPARNNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DPARNN\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DPARNNColumn] = value;
                }
            }

            public string MODUSERNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.MODUSERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSERNAME\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.MODUSERNAMEColumn] = value;
                }
            }

            public global::System.DateTime DPADATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDRST.DPADATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DPADATE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DPADATEColumn] = value;
                }
            }

            public string DOGNUM {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.DOGNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOGNUM\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.DOGNUMColumn] = value;
                }
            }

            public string UREAD {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.UREADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UREAD\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.UREADColumn] = value;
                }
            }

            public global::System.DateTime LASTSNDTIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDRST.LASTSNDTIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTSNDTIME\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.LASTSNDTIMEColumn] = value;
                }
            }

            public long CODENDS {
                get {
                    try {
                        return ((long)(this[this.tableRDRST.CODENDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODENDS\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.CODENDSColumn] = value;
                }
            }

            public string OSSKL {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.OSSKLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OSSKL\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.OSSKLColumn] = value;
                }
            }

            public string FLAGS {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.FLAGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAGS\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.FLAGSColumn] = value;
                }
            }

            public string PDVSTT {
                get {
                    try {
                        return ((string)(this[this.tableRDRST.PDVSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDVSTT\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.PDVSTTColumn] = value;
                }
            }

            public global::System.DateTime NAKLDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDRST.NAKLDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLDATE\' в таблице \'RDRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDRST.NAKLDATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCTYPENull() {
                return this.IsNull(this.tableRDRST.DOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCTYPENull() {
                this[this.tableRDRST.DOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNSTANNull() {
                return this.IsNull(this.tableRDRST.NNSTANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNSTANNull() {
                this[this.tableRDRST.NNSTANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPCTTYPENull() {
                return this.IsNull(this.tableRDRST.PCTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPCTTYPENull() {
                this[this.tableRDRST.PCTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDRST.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableRDRST.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDDPANull() {
                return this.IsNull(this.tableRDRST.SENDDPAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDDPANull() {
                this[this.tableRDRST.SENDDPAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDPERSONNull() {
                return this.IsNull(this.tableRDRST.SENDPERSONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDPERSONNull() {
                this[this.tableRDRST.SENDPERSONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableRDRST.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableRDRST.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTANNull() {
                return this.IsNull(this.tableRDRST.STANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTANNull() {
                this[this.tableRDRST.STANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableRDRST.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableRDRST.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableRDRST.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableRDRST.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableRDRST.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableRDRST.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCSUMNull() {
                return this.IsNull(this.tableRDRST.DOCSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCSUMNull() {
                this[this.tableRDRST.DOCSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_INNNull() {
                return this.IsNull(this.tableRDRST.FIRM_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_INNNull() {
                this[this.tableRDRST.FIRM_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableRDRST.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableRDRST.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNER_INNNull() {
                return this.IsNull(this.tableRDRST.PARTNER_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNER_INNNull() {
                this[this.tableRDRST.PARTNER_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPEDRPOUNull() {
                return this.IsNull(this.tableRDRST.PEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPEDRPOUNull() {
                this[this.tableRDRST.PEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRDRST.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRDRST.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUMPDVNull() {
                return this.IsNull(this.tableRDRST.SUMPDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUMPDVNull() {
                this[this.tableRDRST.SUMPDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUMWITHOUTPDVNull() {
                return this.IsNull(this.tableRDRST.SUMWITHOUTPDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUMWITHOUTPDVNull() {
                this[this.tableRDRST.SUMWITHOUTPDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableRDRST.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableRDRST.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUREADCNTNull() {
                return this.IsNull(this.tableRDRST.UREADCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUREADCNTNull() {
                this[this.tableRDRST.UREADCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableRDRST.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableRDRST.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDRST.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDRST.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNAMENull() {
                return this.IsNull(this.tableRDRST.PNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNAMENull() {
                this[this.tableRDRST.PNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDRST.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDRST.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPUREADCNTNull() {
                return this.IsNull(this.tableRDRST.OPUREADCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPUREADCNTNull() {
                this[this.tableRDRST.OPUREADCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPPUREADCNTNull() {
                return this.IsNull(this.tableRDRST.APPUREADCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPPUREADCNTNull() {
                this[this.tableRDRST.APPUREADCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNTUREADCNTNull() {
                return this.IsNull(this.tableRDRST.NTUREADCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNTUREADCNTNull() {
                this[this.tableRDRST.NTUREADCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINSUMFACTNull() {
                return this.IsNull(this.tableRDRST.INSUMFACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINSUMFACTNull() {
                this[this.tableRDRST.INSUMFACTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINSUMNull() {
                return this.IsNull(this.tableRDRST.INSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINSUMNull() {
                this[this.tableRDRST.INSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOUTSUMFACTNull() {
                return this.IsNull(this.tableRDRST.OUTSUMFACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOUTSUMFACTNull() {
                this[this.tableRDRST.OUTSUMFACTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOUTSUMNull() {
                return this.IsNull(this.tableRDRST.OUTSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOUTSUMNull() {
                this[this.tableRDRST.OUTSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableRDRST.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableRDRST.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDPARNNNull() {
                return this.IsNull(this.tableRDRST.DPARNNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDPARNNNull() {
                this[this.tableRDRST.DPARNNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNAMENull() {
                return this.IsNull(this.tableRDRST.MODUSERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNAMENull() {
                this[this.tableRDRST.MODUSERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDPADATENull() {
                return this.IsNull(this.tableRDRST.DPADATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDPADATENull() {
                this[this.tableRDRST.DPADATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOGNUMNull() {
                return this.IsNull(this.tableRDRST.DOGNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOGNUMNull() {
                this[this.tableRDRST.DOGNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUREADNull() {
                return this.IsNull(this.tableRDRST.UREADColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUREADNull() {
                this[this.tableRDRST.UREADColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTSNDTIMENull() {
                return this.IsNull(this.tableRDRST.LASTSNDTIMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTSNDTIMENull() {
                this[this.tableRDRST.LASTSNDTIMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENDSNull() {
                return this.IsNull(this.tableRDRST.CODENDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENDSNull() {
                this[this.tableRDRST.CODENDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOSSKLNull() {
                return this.IsNull(this.tableRDRST.OSSKLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOSSKLNull() {
                this[this.tableRDRST.OSSKLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAGSNull() {
                return this.IsNull(this.tableRDRST.FLAGSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLAGSNull() {
                this[this.tableRDRST.FLAGSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDVSTTNull() {
                return this.IsNull(this.tableRDRST.PDVSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDVSTTNull() {
                this[this.tableRDRST.PDVSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLDATENull() {
                return this.IsNull(this.tableRDRST.NAKLDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLDATENull() {
                this[this.tableRDRST.NAKLDATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDSYSVALSRow : global::System.Data.DataRow {

            private RDSYSVALSDataTable tableRDSYSVALS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDSYSVALSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDSYSVALS = ((RDSYSVALSDataTable)(this.Table));
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableRDSYSVALS.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'RDSYSVALS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDSYSVALS.IDORGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableRDSYSVALS.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableRDSYSVALS.IDORGColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTEMPLATERow : global::System.Data.DataRow {

            private RDTEMPLATEDataTable tableRDTEMPLATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTEMPLATERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTEMPLATE = ((RDTEMPLATEDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTEMPLATE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.CODEColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.CHARCODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.NAMEColumn] = value;
                }
            }

            public bool ISUSER {
                get {
                    try {
                        return ((bool)(this[this.tableRDTEMPLATE.ISUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUSER\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.ISUSERColumn] = value;
                }
            }

            public long PARTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTEMPLATE.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.PARTCODEColumn] = value;
                }
            }

            public string CRTUSER {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.CRTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTUSER\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.CRTUSERColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDTEMPLATE.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.CRTDATEColumn] = value;
                }
            }

            public string MODUSER {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.MODUSERColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDTEMPLATE.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.MODDATEColumn] = value;
                }
            }

            public string COMMENT {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.COMMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COMMENT\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.COMMENTColumn] = value;
                }
            }

            public string STATE {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.STATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.STATEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.SDOCTYPEColumn] = value;
                }
            }

            public string PCTTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.PCTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PCTTYPE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.PCTTYPEColumn] = value;
                }
            }

            public string OPTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.OPTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPTYPE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.OPTYPEColumn] = value;
                }
            }

            public long IDGRP {
                get {
                    try {
                        return ((long)(this[this.tableRDTEMPLATE.IDGRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDGRP\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.IDGRPColumn] = value;
                }
            }

            public string GUID {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GUID\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.GUIDColumn] = value;
                }
            }

            public string OWNEREDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATE.OWNEREDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWNEREDRPOU\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.OWNEREDRPOUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDTEMPLATE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDTEMPLATE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableRDTEMPLATE.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableRDTEMPLATE.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDTEMPLATE.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDTEMPLATE.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUSERNull() {
                return this.IsNull(this.tableRDTEMPLATE.ISUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUSERNull() {
                this[this.tableRDTEMPLATE.ISUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDTEMPLATE.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDTEMPLATE.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTUSERNull() {
                return this.IsNull(this.tableRDTEMPLATE.CRTUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTUSERNull() {
                this[this.tableRDTEMPLATE.CRTUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTDATENull() {
                return this.IsNull(this.tableRDTEMPLATE.CRTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTDATENull() {
                this[this.tableRDTEMPLATE.CRTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNull() {
                return this.IsNull(this.tableRDTEMPLATE.MODUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNull() {
                this[this.tableRDTEMPLATE.MODUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableRDTEMPLATE.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableRDTEMPLATE.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOMMENTNull() {
                return this.IsNull(this.tableRDTEMPLATE.COMMENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOMMENTNull() {
                this[this.tableRDTEMPLATE.COMMENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATENull() {
                return this.IsNull(this.tableRDTEMPLATE.STATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATENull() {
                this[this.tableRDTEMPLATE.STATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDTEMPLATE.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableRDTEMPLATE.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPCTTYPENull() {
                return this.IsNull(this.tableRDTEMPLATE.PCTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPCTTYPENull() {
                this[this.tableRDTEMPLATE.PCTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPTYPENull() {
                return this.IsNull(this.tableRDTEMPLATE.OPTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPTYPENull() {
                this[this.tableRDTEMPLATE.OPTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDGRPNull() {
                return this.IsNull(this.tableRDTEMPLATE.IDGRPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDGRPNull() {
                this[this.tableRDTEMPLATE.IDGRPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGUIDNull() {
                return this.IsNull(this.tableRDTEMPLATE.GUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGUIDNull() {
                this[this.tableRDTEMPLATE.GUIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWNEREDRPOUNull() {
                return this.IsNull(this.tableRDTEMPLATE.OWNEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWNEREDRPOUNull() {
                this[this.tableRDTEMPLATE.OWNEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            public short GB_ACCESS {
                get {
                    try {
                        return ((short)(this[this.tableRDTEMPLATE.GB_ACCESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GB_ACCESS\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.GB_ACCESSColumn] = value;
                }
            }

            public bool IsGB_ACCESSNull() {
                return this.IsNull(this.tableRDTEMPLATE.GB_ACCESSColumn);
            }

            public void SetGB_ACCESSNull() {
                this[this.tableRDTEMPLATE.GB_ACCESSColumn] = global::System.Convert.DBNull;
            }

            public short FAVORITES {
                get {
                    try {
                        return ((short)(this[this.tableRDTEMPLATE.FAVORITESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FAVORITES\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.FAVORITESColumn] = value;
                }
            }

            public bool IsFAVORITESNull() {
                return this.IsNull(this.tableRDTEMPLATE.FAVORITESColumn);
            }

            public void SetFAVORITESNull() {
                this[this.tableRDTEMPLATE.FAVORITESColumn] = global::System.Convert.DBNull;
            }

            public int ARCH_VER {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.ARCH_VERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ARCH_VER\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.ARCH_VERColumn] = value;
                }
            }

            public bool IsARCH_VERNull() {
                return this.IsNull(this.tableRDTEMPLATE.ARCH_VERColumn);
            }

            public void SetARCH_VERNull() {
                this[this.tableRDTEMPLATE.ARCH_VERColumn] = global::System.Convert.DBNull;
            }

            public int PUBLISHED {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.PUBLISHEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PUBLISHED\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.PUBLISHEDColumn] = value;
                }
            }

            public bool IsPUBLISHEDNull() {
                return this.IsNull(this.tableRDTEMPLATE.PUBLISHEDColumn);
            }

            public void SetPUBLISHEDNull() {
                this[this.tableRDTEMPLATE.PUBLISHEDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AutoProcRstRow : global::System.Data.DataRow {

            private AutoProcRstDataTable tableAutoProcRst;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal AutoProcRstRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableAutoProcRst = ((AutoProcRstDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDAUTONUMRow : global::System.Data.DataRow {

            private RDAUTONUMDataTable tableRDAUTONUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAUTONUMRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDAUTONUM = ((RDAUTONUMDataTable)(this.Table));
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableRDAUTONUM.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.IDORGColumn] = value;
                }
            }

            public long SDOCCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDAUTONUM.SDOCCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCCODE\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.SDOCCODEColumn] = value;
                }
            }

            public string NMSUFFIX {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.NMSUFFIXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NMSUFFIX\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.NMSUFFIXColumn] = value;
                }
            }

            public string NMPREFIX {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.NMPREFIXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NMPREFIX\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.NMPREFIXColumn] = value;
                }
            }

            public string STARTVAL {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.STARTVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STARTVAL\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.STARTVALColumn] = value;
                }
            }

            public string PADZEROES {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.PADZEROESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PADZEROES\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PADZEROESColumn] = value;
                }
            }

            public string ENABLED {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENABLED\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.ENABLEDColumn] = value;
                }
            }

            public string SDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.SDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCNAME\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.SDOCNAMEColumn] = value;
                }
            }

            public string PERTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.PERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPE\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PERTYPEColumn] = value;
                }
            }

            public string SETONIMPORT {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.SETONIMPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SETONIMPORT\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.SETONIMPORTColumn] = value;
                }
            }

            public string PERYEAR {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.PERYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERYEAR\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PERYEARColumn] = value;
                }
            }

            public string PERMONTH {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.PERMONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERMONTH\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PERMONTHColumn] = value;
                }
            }

            public int PERTYPEYCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDAUTONUM.PERTYPEYCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPEYCNT\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PERTYPEYCNTColumn] = value;
                }
            }

            public int PERTYPEMCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDAUTONUM.PERTYPEMCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPEMCNT\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.PERTYPEMCNTColumn] = value;
                }
            }

            public string MAXNUMLEN {
                get {
                    try {
                        return ((string)(this[this.tableRDAUTONUM.MAXNUMLENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAXNUMLEN\' в таблице \'RDAUTONUM\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAUTONUM.MAXNUMLENColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableRDAUTONUM.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableRDAUTONUM.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCCODENull() {
                return this.IsNull(this.tableRDAUTONUM.SDOCCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCCODENull() {
                this[this.tableRDAUTONUM.SDOCCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNMSUFFIXNull() {
                return this.IsNull(this.tableRDAUTONUM.NMSUFFIXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNMSUFFIXNull() {
                this[this.tableRDAUTONUM.NMSUFFIXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNMPREFIXNull() {
                return this.IsNull(this.tableRDAUTONUM.NMPREFIXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNMPREFIXNull() {
                this[this.tableRDAUTONUM.NMPREFIXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTARTVALNull() {
                return this.IsNull(this.tableRDAUTONUM.STARTVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTARTVALNull() {
                this[this.tableRDAUTONUM.STARTVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPADZEROESNull() {
                return this.IsNull(this.tableRDAUTONUM.PADZEROESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPADZEROESNull() {
                this[this.tableRDAUTONUM.PADZEROESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENABLEDNull() {
                return this.IsNull(this.tableRDAUTONUM.ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENABLEDNull() {
                this[this.tableRDAUTONUM.ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCNAMENull() {
                return this.IsNull(this.tableRDAUTONUM.SDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCNAMENull() {
                this[this.tableRDAUTONUM.SDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPENull() {
                return this.IsNull(this.tableRDAUTONUM.PERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPENull() {
                this[this.tableRDAUTONUM.PERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSETONIMPORTNull() {
                return this.IsNull(this.tableRDAUTONUM.SETONIMPORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSETONIMPORTNull() {
                this[this.tableRDAUTONUM.SETONIMPORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERYEARNull() {
                return this.IsNull(this.tableRDAUTONUM.PERYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERYEARNull() {
                this[this.tableRDAUTONUM.PERYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERMONTHNull() {
                return this.IsNull(this.tableRDAUTONUM.PERMONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERMONTHNull() {
                this[this.tableRDAUTONUM.PERMONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPEYCNTNull() {
                return this.IsNull(this.tableRDAUTONUM.PERTYPEYCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPEYCNTNull() {
                this[this.tableRDAUTONUM.PERTYPEYCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPEMCNTNull() {
                return this.IsNull(this.tableRDAUTONUM.PERTYPEMCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPEMCNTNull() {
                this[this.tableRDAUTONUM.PERTYPEMCNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAXNUMLENNull() {
                return this.IsNull(this.tableRDAUTONUM.MAXNUMLENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAXNUMLENNull() {
                this[this.tableRDAUTONUM.MAXNUMLENColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDCARDRow : global::System.Data.DataRow {

            private RDCARDDataTable tableRDCARD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDCARDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDCARD = ((RDCARDDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDCARD.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.CARDCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableRDCARD.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableRDCARD.CARDCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDLINKSRST_CHILDRow : global::System.Data.DataRow {

            private RDLINKSRST_CHILDDataTable tableRDLINKSRST_CHILD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDLINKSRST_CHILDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDLINKSRST_CHILD = ((RDLINKSRST_CHILDDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST_CHILD.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDLINKSRST_CHILD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST_CHILD.CODEColumn] = value;
                }
            }

            public long ISCARD {
                get {
                    try {
                        return ((long)(this[this.tableRDLINKSRST_CHILD.ISCARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCARD\' в таблице \'RDLINKSRST_CHILD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDLINKSRST_CHILD.ISCARDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDLINKSRST_CHILD.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDLINKSRST_CHILD.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCARDNull() {
                return this.IsNull(this.tableRDLINKSRST_CHILD.ISCARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCARDNull() {
                this[this.tableRDLINKSRST_CHILD.ISCARDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class RDGROUPRowChangeEvent : global::System.EventArgs {

            private RDGROUPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDGROUPRowChangeEvent(RDGROUPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDGROUPRow Row {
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
        public class RDLINKSRSTRowChangeEvent : global::System.EventArgs {

            private RDLINKSRSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRSTRowChangeEvent(RDLINKSRSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDLINKSRSTRow Row {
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
        public class RDOPWAITRSTRowChangeEvent : global::System.EventArgs {

            private RDOPWAITRSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPWAITRSTRowChangeEvent(RDOPWAITRSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDOPWAITRSTRow Row {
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
        public class RDPARTRowChangeEvent : global::System.EventArgs {

            private RDPARTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTRowChangeEvent(RDPARTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDPARTRow Row {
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
        public class RDPCTEVENTSRowChangeEvent : global::System.EventArgs {

            private RDPCTEVENTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPCTEVENTSRowChangeEvent(RDPCTEVENTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDPCTEVENTSRow Row {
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
        public class RDRSTCNTRowChangeEvent : global::System.EventArgs {

            private RDRSTCNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTCNTRowChangeEvent(RDRSTCNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDRSTCNTRow Row {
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
        public class RDRSTRowChangeEvent : global::System.EventArgs {

            private RDRSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDRSTRowChangeEvent(RDRSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDRSTRow Row {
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
        public class RDSYSVALSRowChangeEvent : global::System.EventArgs {

            private RDSYSVALSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDSYSVALSRowChangeEvent(RDSYSVALSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDSYSVALSRow Row {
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
        public class RDTEMPLATERowChangeEvent : global::System.EventArgs {

            private RDTEMPLATERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERowChangeEvent(RDTEMPLATERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTEMPLATERow Row {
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
        public class AutoProcRstRowChangeEvent : global::System.EventArgs {

            private AutoProcRstRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AutoProcRstRowChangeEvent(AutoProcRstRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AutoProcRstRow Row {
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
        public class RDAUTONUMRowChangeEvent : global::System.EventArgs {

            private RDAUTONUMRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAUTONUMRowChangeEvent(RDAUTONUMRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDAUTONUMRow Row {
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
        public class RDCARDRowChangeEvent : global::System.EventArgs {

            private RDCARDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDRowChangeEvent(RDCARDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDCARDRow Row {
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
        public class RDLINKSRST_CHILDRowChangeEvent : global::System.EventArgs {

            private RDLINKSRST_CHILDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDLINKSRST_CHILDRowChangeEvent(RDLINKSRST_CHILDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDLINKSRST_CHILDRow Row {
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
